using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace SafetyGuard.Tests
{
    public class OptionTests
    {
        /// <summary>
        /// This path must match the one the SmsGateway stub appends to, or SmsCount would read
        /// another file.
        /// </summary>
        private static readonly string Outbox = Path.Combine(Path.GetTempPath(), "SafetyGuard-sms-outbox.txt");

        /// <summary>
        /// Port 0 lets the system choose an unused port. The listener is stopped at once, so
        /// nothing is expected to accept a connection there and mail sent to it should fail.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The file is appended to across tests and runs, so callers compare this count before and
        /// after a trace rather than against a fixed number. A missing file counts as zero.
        /// </summary>
        private static int SmsCount()
        {
            return File.Exists(Outbox) ? File.ReadAllLines(Outbox).Length : 0;
        }

        // Traces two frames, the second moved, until a photo is saved; hands back the page and what it printed.
        private static string Trace(Action<MainForm> check)
        {
            UI.ClearMedia();
            UI.Camera(false, true);
            StringWriter console = new StringWriter();
            // Kept so that output after the trace goes back to the real console; the check
            // callback runs after the restore and adds nothing to the returned text.
            TextWriter standard = Console.Out;
            Console.SetOut(console);
            MainForm form = UI.Start();
            UI.Click(form, "StartButton");
            Assert.True(UI.PumpUntil(() => UI.Media("*.jpg").Length >= 2));
            Console.SetOut(standard);
            check(form);
            UI.Close(form);
            return console.ToString();
        }

        /// <summary>
        /// Enumerable.Range(4, 60) gives x from 4 to 63 on row 10, so the photo must be at least 64
        /// pixels wide. One pixel with red above 150 and blue below 120 is enough to count as
        /// marked.
        /// </summary>
        private static bool TimeMarked(string photo)
        {
            using (Bitmap picture = new Bitmap(photo))
                return Enumerable.Range(4, 60).Any(x => picture.GetPixel(x, 10).B < 120 && picture.GetPixel(x, 10).R > 150);
        }

        [Fact]
        public void TheCheckedOptionsMarkWarnSwitchOffAndNotifyOnce()
        {
            using (SmtpSink server = new SmtpSink())
            {
                UI.Options((ref RegData.OptionData data) =>
                {
                    data.RecordTimeMark = data.TurnOffMonitor = data.WarningMessage = 1;
                    data.eMailNotify = 1;
                    data.Sender = "guard@example.com";
                    data.Receiver = "owner@example.com";
                    data.SmtpServer = "127.0.0.1";
                    data.Port = server.Port.ToString();
                    data.RequireSSL = data.LogonSmtpServer = 0;
                    data.EnableSmsNotify = 1;
                    data.SmsAccount = "account";
                    data.SmsPassword = "secret";
                    data.PhoneNumber = "0912345678";
                });
                // This is the baseline for the exactly-one-more check below.
                int sms = SmsCount();

                string printed = Trace(form => Assert.True(UI.Find<Label>(form, "WarningLabel").Visible));

                Assert.Contains("monitor switched off", printed);
                // Single fails on zero mails and also on two or more, which is how the test proves
                // the notice is sent once.
                string mail = server.Mails.Single();
                Assert.Contains("RCPT TO:<owner@example.com>", mail);
                // The attachment must be the photo that comes first by name.
                Assert.Contains("filename=" + Path.GetFileName(UI.Media("*.jpg").OrderBy(f => f).First()), mail);
                Assert.Equal(sms + 1, SmsCount());
                Assert.Contains("0912345678", File.ReadAllLines(Outbox).Last());
                Assert.All(UI.Media("*.jpg"), photo => Assert.True(TimeMarked(photo)));
            }
        }

        [Fact]
        public void WithTheChecksClearedNoneOfThemHappens()
        {
            // No field is set in the callback, so none of the checked options of the first test
            // are switched on here.
            UI.Options((ref RegData.OptionData data) => { });
            int sms = SmsCount();

            string printed = Trace(form => Assert.False(UI.Find<Label>(form, "WarningLabel").Visible));

            Assert.DoesNotContain("monitor", printed);
            Assert.Equal(sms, SmsCount());
            // Only the first photo listed is checked for the absence of the mark.
            Assert.False(TimeMarked(UI.Media("*.jpg").First()));
        }

        [Fact]
        public void AFailedMailOrSmsIsShownAndTracingGoesOn()
        {
            UI.Options((ref RegData.OptionData data) =>
            {
                data.eMailNotify = 1;
                data.Sender = "guard@example.com";
                data.Receiver = "owner@example.com";
                data.SmtpServer = "127.0.0.1";
                // A port that nothing listens on makes the mail fail.
                data.Port = FreePort().ToString();
            });
            Trace(form =>
            {
                Assert.StartsWith("The notification e-mail could not be sent:", UI.Find<Label>(form, "StatusLabel").Text);
                // The failure only changes the status text; tracing is still on.
                Assert.True(UI.Tracing(UI.Find<RecordingPage>(form, "RecordingPage")));
            });

            // An empty account makes the SmsGateway stub's Send return false.
            UI.Options((ref RegData.OptionData data) => { data.EnableSmsNotify = 1; data.SmsAccount = ""; });
            Trace(form => Assert.Equal("The notification SMS could not be sent.", UI.Find<Label>(form, "StatusLabel").Text));
        }
    }
}
