using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// Defines which fields an implementation of optical media shall at least provide.
    /// </summary>
    public interface OpticalMedia
    {
        /// <summary>
        /// Gives access to the physical optical media's capacity 
        /// </summary>
        DiscCapacity Capacity { get; }

        /// <summary>
        /// Gives access to the physical optical media's used/remaining data
        /// </summary>
        LogicalCapacity LogicalCapacity { get; }

        /// <summary>
        /// Gives access to the physical optical media's logical format.
        /// </summary>
        LogicalFormatType LogicalFormatType { get; }

        /// <summary>
        /// Gives access to the physical optical media's volume label.
        /// </summary>
        string VolumeLabel { get; }

        /// <summary>
        /// Gives access to the physical optical media's appendability status.
        /// </summary>
        SessionStatus SessionStatus { get; }

        /// <summary>
        /// Gives access to the physical loaded media's type from a user's perspective.
        /// </summary>
        DiscType CurrentDiscType { get; }

        /// <summary>
        /// Gives access to the physical loaded media's type from a low level information perspective.
        /// </summary>
        MediaType CurrentMediaType { get; }

        /// <summary>
        /// Gives access to the extracted optical media's copy protection status
        /// </summary>
        CopyProtectionStatus CopyProtection { get; }

        /// <summary>
        /// Gives access to the physical optical media's current set of read speeds
        /// </summary>
        HashSet<long> CurrentReadSpeeds { get; }

        /// <summary>
        /// Gives access to the physical optical media's read speed set of read speeds
        /// </summary>
        HashSet<float> LogicalReadSpeeds { get; }

        /// <summary>
        /// Gives access to the physical optical media's current set of write speeds
        /// </summary>
        HashSet<long> CurrentWriteSpeeds { get; }

        /// <summary>
        /// Gives access to the physical optical media's  set of write speeds
        /// </summary>
        HashSet<float> LogicalWriteSpeeds { get; }

        /// <summary>
        /// Gives access to the physical optical media's disc layout.
        /// </summary>
        DiscLayout DiscLayout { get; }

        /// <summary>
        /// Gives access to the physical optical media's sessions.
        /// </summary>
        Collection<AbstractSession> Sessions { get; }

        /// <summary>
        /// Gives access to the physical optical media's tracks.
        /// </summary>
        Collection<Track> Tracks { get; }

        /// <summary>
        /// Gives access to the physical optical media's disc information data block.
        /// </summary>
        CDTextInformation CDTextDiscInformation { get; }

        /// <summary>
        /// Gives access to the physical optical media's track information data block.
        /// </summary>
        Collection<CDTextInformation> CDTextTrackInformation { get; }

        /// <summary>
        /// Indicates whether this media is rewriteable.
        /// </summary>
        bool IsEraseable { get; }
    }

    /// <summary>
    /// Represents capacity value container for physical optical media
    /// </summary>
    public struct LogicalCapacity
    {
        /// <summary>
        /// The capacity as calculated from the set of files and directories stored
        /// in a likely manner.
        /// </summary>
        public PositionOnDisc usedCapacityAsSum;

        /// <summary>
        /// The capacity as reported by the OS extracted from the set of files and
        /// directories likely stored.
        /// </summary>
        public PositionOnDisc usedCapacityFromOS;
    }
}
