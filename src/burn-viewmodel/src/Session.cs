using System;
using System.Collections.ObjectModel;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// The base class for both disc and file session.
    /// </summary>
    public abstract class AbstractSession
    {
        /// <summary>
        /// The volume name represented by this framework element (Read-Only).
        /// </summary>
        public abstract String VolumeName { get; }

        /// <summary>
        /// The session index represented by this class (Read-Only).
        /// </summary>
        public abstract Int32 SessionIndex { get; }

        /// <summary>
        /// Retrieves the size of the session in bytes (Read-only).
        /// </summary>
        public abstract Int64 SizeInByte { get; }

        /// <summary>
        /// Information about the filesystem used in the session (Read-only).
        /// </summary>
        public abstract FSInfo FileSystemInfo { get; }

        /// <summary>
        /// All tracks belonging to this session (Read-Only).
        /// </summary>
        public abstract Collection<Track> Tracks { get; }
    }
}
