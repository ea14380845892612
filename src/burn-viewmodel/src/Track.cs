using System;
using System.Windows;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// 
    /// </summary>
    public class Track
    {
        private PositionOnDisc _readableLength;
        private PositionOnDisc _overallLength;
        private PositionOnDisc _startSector;
        private TrackType _trackType;
        private int _trackIndex;

        /// <summary>
        /// All three positions share useTimeFormat. Only TrackType.AudioMode uses 2352 bytes per
        /// sector; every other type uses 2048.
        /// </summary>
        public Track(Int32 startSector, Int64 readableLengthInSectors, Int64 overallLengthInSectors, TrackType type,
            Int32 trackIndex, Boolean useTimeFormat)
        {
            _trackIndex              = trackIndex;
            _trackType               = type;

            Boolean audioMode = false;

            if (type == TrackType.AudioMode)
            {
                audioMode = true;
            }

            // The object initializer assigns Sectors after the constructor has set the mode flags.
            _readableLength = new PositionOnDisc(useTimeFormat, audioMode)
            {
                Sectors          = readableLengthInSectors
            };

            _overallLength = new PositionOnDisc(useTimeFormat, audioMode)
            {
                Sectors          = overallLengthInSectors
            };

            // Only the start position adds the two-second pregap to its time display. For example,
            // start sector 0 shows 0:02:00, while the lengths show no offset.
            _startSector = new PositionOnDisc(useTimeFormat, audioMode, true)
            {
                Sectors          = startSector
            };
        }

        /// <summary>
        /// Get the track index between 1 and 99.
        /// </summary>
        public Int32 TrackIndex
        {
            // Returned exactly as passed in; the constructor does not check the 1 to 99 range.
            get { return _trackIndex; }
            private set { _trackIndex = value; }
        }

        /// <summary>
        /// Get the track type (Data or AudioMode mode).
        /// </summary>
        public TrackType Type
        {
            get { return _trackType;  }
            private set { _trackType = value;  }
        }
        
        /// <summary>
        /// Length of the readable part of the track.
        /// </summary>
        public PositionOnDisc ReadableLength
        {
            get { return _readableLength; }
        }
        
        /// <summary>
        /// Full length of the track in sectors, including pregap, data and
        /// postgap.
        /// </summary>
        public PositionOnDisc OverallLength
        {
            get { return _overallLength; }
        }
        
        /// <summary>
        /// Start sector of the track on the medium.
        /// </summary>
        public PositionOnDisc StartSector
        {
            get { return _startSector; }
        }
    }
}
