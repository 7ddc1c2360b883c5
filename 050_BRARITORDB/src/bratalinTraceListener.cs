/*
 * Writes trace output to a fixed log file. Write appends text as is, and WriteLine adds a local
 * timestamp and a newline. I/O and permission errors are swallowed so that these failures do not
 * reach the traced code.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace BRARITOR.DB
{
    public class bratalinTraceListener : TraceListener
    {
        public override void Write(string message)
        {
            try
            {
                File.AppendAllText("G:\\devlog\\1.txt",message);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        public override void WriteLine(string message)
        {
            try
            {
                File.AppendAllText("G:\\devlog\\1.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss    ")+ message + Environment.NewLine);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}
