/*
 * Starts a relay on a free port, connects two SocketHelper clients to it over loopback and signs
 * each in under its own user code. It then sends a message addressed to user u2 and checks that it
 * opens a box titled ZrSocket. The connections, sign-ins and the box all arrive asynchronously, so
 * every check polls through waitFor, which keeps the Windows Forms message loop running. Closing
 * both clients must leave the relay with no users.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZrApplicationMap;
using ZrSocket;
using ZrSocketServer;

namespace Enterprise.Tests
{
    /// <summary>
    /// 036_ZrSocket: two clients of the message socket on loopback, through the server stand-in.
    /// </summary>
    public class ZrSocketTests
    {
        /// <summary>
        /// Polls up to 250 times with a 20 ms sleep, about five seconds in all. Each pass pumps
        /// pending events so socket and form callbacks can run on this thread. The final Assert
        /// turns a timeout into a test failure instead of a hang.
        /// </summary>
        private static void waitFor(Func<bool> done)
        {
            for (int i = 0; i < 250 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        [Fact]
        public void AMessageSentToAUserIsShownOnItsClient()
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            using (var server = new SocketRelay(0))
            {
                server.Start();
                ApplicationData.CurrentUserCode = "admin";
                var mine = Instance.SocketHelper = new SocketHelper(IPAddress.Loopback, server.Port);
                var other = new SocketHelper(IPAddress.Loopback, server.Port);
                waitFor(() => mine.IsConnected && other.IsConnected);
                mine.SendMessage("admin:Login");
                other.SendMessage("u2:Login");
                waitFor(() => server.Users.OrderBy(u => u).SequenceEqual(new[] { "admin", "u2" }));

                // Message type 0 is shown in a box titled ZrSocket; with no data the sample ID is sent.
                Assert.Null(Helper.Send(false, 0, "ZR01", "S001", "u2", null));
                Form box = null;
                waitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "ZrSocket")) != null);
                // The drawn box keeps its text in the private msgbox_text field rather than in a
                // label, so the field is read by reflection.
                Assert.Equal("S001", box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                box.Invoke((Action)(() => box.DialogResult = DialogResult.OK));

                mine.Close();
                other.Close();
                Instance.SocketHelper = null;
                waitFor(() => server.Users.Length == 0);
            }
        }
    }
}
