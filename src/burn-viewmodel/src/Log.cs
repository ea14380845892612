/*
 * Routes internal log messages by severity to Toolkit.Logger, with the namespace string passed
 * through unchanged. The private constructor leaves the class with static members only.
 */
namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// Global logging facility for internals.
    /// </summary>
    sealed class Log
    {
        private Log()
        {
        }

        public static void Trace(string nameSpace, string description)
        {
            Toolkit.Logger.Debug(nameSpace, description);
        }

        /// <summary>
        /// Info is sent to Debug, so it is logged exactly like Trace.
        /// </summary>
        public static void Info(string nameSpace, string description)
        {
            Toolkit.Logger.Debug(nameSpace, description);
        }

        public static void Warn(string nameSpace, string description)
        {
            Toolkit.Logger.Warn(nameSpace, description);
        }

        public static void Error(string nameSpace, string description)
        {
            Toolkit.Logger.Error(nameSpace, description);
        }

        /// <summary>
        /// Fatal is sent through the same Error call that Error uses.
        /// </summary>
        public static void Fatal(string nameSpace, string description)
        {
            Toolkit.Logger.Error(nameSpace, description);
        }
    }
}//namespace
