using System;
using System.IO;
using Xunit;
using ZrLog4Net;

namespace Enterprise.Tests
{
    public class ZrLog4NetTests
    {
        [Fact]
        public void WritesTheLogFileAtEachLevel()
        {
            // log4Net.config is copied beside the program; the log goes to Log/ under it.
            string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            ZrLog4Net.File.InitLog4Net(dir);
            string mark = Guid.NewGuid().ToString("N");
            ZrLog4Net.File.WriteLine("info " + mark);
            ZrLog4Net.File.WriteLine("warn " + mark, Level.Warn);
            ZrLog4Net.File.WriteLine("error " + mark, Level.Error);

            string log = System.IO.File.ReadAllText(Path.Combine(dir, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
            Assert.Contains("INFO  info " + mark, log);
            Assert.Contains("WARN  warn " + mark, log);
            Assert.Contains("ERROR error " + mark, log);
        }
    }
}
