using System;

namespace VesyWebServerNamespace
{
    /// <summary>
    /// Writes each entry to the current console as a line.
    /// </summary>
    public static class Logger
    {
        public static void Debug(string str)
        {
            Console.WriteLine(str);
        }

        /// <summary>
        /// Writes the additional information, where it is not empty, then the exception.
        /// </summary>
        public static void Debug(Exception ex, string additionalInformation)
        {
            if (!string.IsNullOrEmpty(additionalInformation))
            {
                Console.WriteLine(additionalInformation);
            }
            Console.WriteLine(ex.ToString());
        }
    }
}
