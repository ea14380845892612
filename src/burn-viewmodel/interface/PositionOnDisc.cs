namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// 
    /// </summary>
    public struct MinutesSecondsFrames
    {
        /// <summary>
        /// 
        /// </summary>
        public int minutes;
        /// <summary>
        /// 
        /// </summary>
        public int seconds;
        /// <summary>
        /// 
        /// </summary>
        public int frames;
    }
}
