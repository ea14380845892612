using System;

namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// 
    /// </summary>
    public struct DiscLayout
    {
        /// <summary>
        /// Number of sessions in the disc layout.
        /// </summary>
        public Int32 numSessions;
        /// <summary>
        /// Number of tracks in the disc layout.
        /// </summary>
        public Int32 numTracks;
    }
}
