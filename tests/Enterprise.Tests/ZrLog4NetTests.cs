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

            // A message carries the reflection prefix ("guid:") once one is set.
            string log = System.IO.File.ReadAllText(Path.Combine(dir, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
            Assert.Matches("INFO  (\\S+:)?info " + mark, log);
            Assert.Matches("WARN  (\\S+:)?warn " + mark, log);
            Assert.Matches("ERROR (\\S+:)?error " + mark, log);
        }
    }
}
