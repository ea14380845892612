/*
 * Holds a position or length on a disc as a count of sectors and derives a byte count and a
 * minutes:seconds:frames value from it. Bytes uses 2352 bytes per sector in audio mode and 2048
 * otherwise, unless an explicit byte value or a first-session size takes precedence. The time
 * value uses 75 sectors per second.
 */
using System;

namespace Ellemex.Framework.Burn.ViewModel
{
    public class PositionOnDisc
    {
        private const int _bytesPerSectorForData = 2048;
        private const int _bytesPerSectorForAudio = 2352;
        private const int _sectorsPerSecond = 75;

        /// <summary>
        /// Set only through Sectors, and 0 until then.
        /// </summary>
        private Int64 _sectors;
        private Int64 _bytes;
        private Boolean _useTimeFormat;
        private Boolean _normalDataModeMultiplicator;
        private Boolean _audioMode;
        private Boolean _addPregap;
        /// <summary>
        /// Like _bytes, -1 here means no value has been given.
        /// </summary>
        private Int64 _firstSessionSize;

        public PositionOnDisc(Boolean useTimeFormat)
        {
            _useTimeFormat = useTimeFormat;
            _firstSessionSize = -1;
            _bytes = -1;
            _normalDataModeMultiplicator = true;
            _addPregap = false;
            // With this constructor alone, time format also turns on audio mode. The longer
            // constructors can override that.
            _audioMode = useTimeFormat;
        }

        public PositionOnDisc(Boolean useTimeFormat, Boolean audioMode)
            : this(useTimeFormat)
        {
            _audioMode = audioMode;
        }

        public PositionOnDisc(Boolean useTimeFormat, Boolean audioMode,
            Boolean addPregap) : this(useTimeFormat, audioMode)
        {
            _addPregap = addPregap;
        }

        /// <summary>
        /// When normalDataModeMultiplicator is false, Bytes returns size instead of a value
        /// computed from sectors.
        /// </summary>
        public PositionOnDisc(Boolean useTimeFormat, Int64 size, Boolean normalDataModeMultiplicator)
        {
            _useTimeFormat = useTimeFormat;
            _firstSessionSize = size;
            _bytes = -1;
            _normalDataModeMultiplicator = normalDataModeMultiplicator;
            _audioMode = false;
            _addPregap = false;
        }

        public Int64 Sectors
        {
            get { return _sectors; }
            set { _sectors = value; }
        }

        public Int64 Bytes
        {
            get
            {
                // Order of precedence: an explicit Bytes value, then the first-session size, then
                // sectors times sector size. For example, 1000 sectors give 2,352,000 bytes in
                // audio mode and 2,048,000 otherwise.
                if (_bytes != -1)
                {
                    return _bytes;
                }
                else
                {
                    if (_firstSessionSize != -1 && !_normalDataModeMultiplicator)
                    {
                        return _firstSessionSize;
                    }
                    else
                    {
                        return _audioMode ? _sectors * _bytesPerSectorForAudio : _sectors * _bytesPerSectorForData;
                    }
                }
            }
            set
            {
                _bytes = value;
            }
        }

        public MinutesSecondsFrames MinutesSecondsFrames
        {
            get
            {
                MinutesSecondsFrames msf;
                if (_useTimeFormat)
                {
                    // For example, 4500 sectors give 60 seconds. A pregap adds 2, giving 62, so
                    // the result is 1 minute, 2 seconds and 0 frames.
                    int secondsTmp = (int)_sectors / _sectorsPerSecond;

                    if (_addPregap)
                    {
                        secondsTmp += 2;
                    }

                    msf.minutes = secondsTmp / 60;
                    msf.seconds = secondsTmp % 60;
                    msf.frames = (int)_sectors % _sectorsPerSecond;
                }
                else
                {
                    // A value of -1 in all three fields marks a position created without time
                    // format.
                    msf.minutes = -1;
                    msf.seconds = -1;
                    msf.frames = -1;
                }

                return msf;
            }
        }
    }
}
