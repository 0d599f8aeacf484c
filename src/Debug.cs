using System.Diagnostics;

namespace OBTEDOR
{
    /// <summary>
    /// Log lines of the program, written through Trace.
    /// </summary>
    static class Debug
    {
        public static void i(string message)
        {
            Trace.WriteLine("[I] " + message);
        }

        public static void e(string message)
        {
            Trace.WriteLine("[E] " + message);
        }

        public static void Write(string message)
        {
            Trace.Write(message);
        }
    }
}
