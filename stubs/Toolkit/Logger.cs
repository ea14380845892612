// Stands in for the toolkit's logger (Toolkit.Logger), which is neither in the project nor served
// by a registry: the three calls that the library makes, written through System.Diagnostics.Trace.
using System.Diagnostics;

namespace Toolkit
{
    /// <summary>
    /// Writes the library's log messages to the trace listeners.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// Writes a debug message as a trace line in the category <paramref name="nameSpace"/>.
        /// </summary>
        public static void Debug(string nameSpace, string description)
        {
            Trace.WriteLine(description, nameSpace);
        }

        /// <summary>
        /// Writes a warning message that names <paramref name="nameSpace"/>.
        /// </summary>
        public static void Warn(string nameSpace, string description)
        {
            Trace.TraceWarning("{0}: {1}", nameSpace, description);
        }

        /// <summary>
        /// Writes an error message that names <paramref name="nameSpace"/>.
        /// </summary>
        public static void Error(string nameSpace, string description)
        {
            Trace.TraceError("{0}: {1}", nameSpace, description);
        }
    }
}
