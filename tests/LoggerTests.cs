/*
 * Checks that HttpLogger, used through ILogger, writes each entry to the console. It captures
 * Console.Out in a StringWriter and compares the exact text.
 */
using System;
using System.IO;
using VesyWebServerNamespace;
using Xunit;

namespace VesyWebServer.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void HttpLoggerWritesEntriesToTheConsole()
        {
            ILogger logger = new HttpLogger();
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Console.Out is process-wide, so the finally block must restore it even when an
            // assertion fails.
            Console.SetOut(output);
            try
            {
                Exception ex = new InvalidOperationException("scale offline");
                logger.Log(ex, "while weighing");
                logger.Log("plain entry");
                logger.Log(ex);
                // The expected text shows that the message comes first, then the exception, and
                // that Log(ex) writes only the exception.
                string expected = "while weighing" + Environment.NewLine + ex + Environment.NewLine
                    + "plain entry" + Environment.NewLine + ex + Environment.NewLine;
                Assert.Equal(expected, output.ToString());
                Assert.Contains("scale offline", output.ToString());
            }
            finally
            {
                Console.SetOut(console);
            }
        }
    }
}
