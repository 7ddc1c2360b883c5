using System;
using System.Diagnostics;
using System.IO;

namespace BRARITOR.DB
{
    public class bratalinTraceListener : TraceListener
    {
        public override void Write(string message)
        {
            File.AppendAllText("G:\\devlog\\1.txt",message);
        }

        public override void WriteLine(string message)
        {
            File.AppendAllText("G:\\devlog\\1.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss    ")+ message + Environment.NewLine);
        }
    }
}
