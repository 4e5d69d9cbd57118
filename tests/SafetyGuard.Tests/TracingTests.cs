/*
 * Drives MainForm through the UI helpers and checks when tracing runs, what it writes and when it
 * stops. Each test saves options with notifications turned off, writes frames to a new folder
 * named in SAFETYGUARD_CAMERA, and starts the form with or without command-line arguments. In
 * these tests those arguments are a start time, two limit values and a sensitivity. Tracing counts
 * as running while the page's CaptureTimer is enabled. The tests share registry options, media
 * folders and that environment variable, so they depend on parallel runs being switched off in
 * UI.cs.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace SafetyGuard.Tests
{
    public class TracingTests
    {
        /// <summary>
        /// Minute precision, the same format the schedule message below sends.
        /// </summary>
        private static string Now()
        {
            return DateTime.Now.ToString("yyyy/MM/dd HH:mm");
        }

        private static void NoOptions()
        {
            // An empty edit still saves options, with UI.Options having zeroed the notification
            // and monitor switches.
            UI.Options((ref RegData.OptionData data) => { });
        }

        [Fact]
        public void StartShowsFramesAndRecordsOnlyAChangedFrameUntilStop()
        {
            UI.ClearMedia();
            NoOptions();
            // Two identical frames, so the first run should record nothing.
            UI.Camera(false, false);
            MainForm form = UI.Start();
            RecordingPage page = UI.Find<RecordingPage>(form, "RecordingPage");
            PictureBox camera = UI.Find<PictureBox>(form, "CameraPicture");

            UI.Click(form, "StartButton");
            Assert.True(UI.PumpUntil(() => camera.Image != null));
            UI.Pump(800);
            // Schedule.XML can sit in the media folder without any recording, so it is left out.
            Assert.Empty(UI.Media("*.*").Where(f => !f.EndsWith("Schedule.XML")));
            UI.Click(form, "StopButton");

            // The second frame now has a 138-pixel white square, a change between frames.
            UI.Camera(false, true);
            UI.Click(form, "StartButton");
            Assert.True(UI.PumpUntil(() => UI.Media("*.jpg").Length >= 2));
            UI.Click(form, "StopButton");

            Assert.False(UI.Tracing(page));
            string video = UI.Media("*.avi").Single();
            // "idx1" is the AVI index chunk, taken here as the sign of a completed video file.
            Assert.Contains("idx1", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(video)));
            UI.Click(form, "StopButton");
            UI.Close(form);
        }

        [Fact]
        public void WithoutACameraThePageSaysSoAndDoesNotTrace()
        {
            // A fresh GUID path names a folder that does not exist, so no frames can be found.
            Environment.SetEnvironmentVariable("SAFETYGUARD_CAMERA", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            MainForm form = UI.Start();

            UI.Click(form, "StartButton");

            Assert.False(UI.Tracing(UI.Find<RecordingPage>(form, "RecordingPage")));
            Assert.Equal("No camera was found: tracing can't start.", UI.Find<Label>(form, "StatusLabel").Text);
            UI.Close(form);
        }

        [Fact]
        public void TheCommandLineTracesAtOnceAndStopsOnceTheSpaceLimitIsWritten()
        {
            UI.ClearMedia();
            NoOptions();
            // Two noise frames differ everywhere and make large photos, so the space limit is
            // reached quickly.
            UI.Camera(UI.Noise(1), UI.Noise(2));
            MainForm form = UI.Start(Now(), "2", "1", "0");
            RecordingPage page = UI.Find<RecordingPage>(form, "RecordingPage");
            Assert.True(UI.Tracing(page));

            Assert.True(UI.PumpUntil(() => !UI.Tracing(page), 20000));

            long written = UI.Media("*.*").Sum(f => new FileInfo(f).Length);
            // Between 1,048,576 and 2,097,152 bytes across both media folders.
            Assert.InRange(written, 1024 * 1024, 2 * 1024 * 1024);
            UI.Close(form);
        }

        [Fact]
        public void TheCommandLineSensitivityDecidesWhetherASmallChangeIsRecorded()
        {
            NoOptions();
            foreach (string sensitive in new[] { "0", "1" })
            {
                UI.ClearMedia();
                // A 48-pixel square (3% of 320 by 240): recorded only when sensitivity is "1".
                UI.Camera(UI.Frame(0), UI.Frame(0.03));
                MainForm form = UI.Start(Now(), "0", "0", sensitive);
                UI.Pump(1000);
                Assert.True(UI.Tracing(UI.Find<RecordingPage>(form, "RecordingPage")));
                // The Exists check avoids listing a save folder that ClearMedia deleted and
                // nothing recreated.
                Assert.Equal(sensitive == "1", Directory.Exists(MediaFile.SaveFolder) && UI.Media("*.jpg").Length > 0);
                UI.Close(form);
            }
        }

        [Fact]
        public void TheMotionThresholdIsLowerAtHighSensitivity()
        {
            // Identical frames never count; the 3% change counts only at sensitivity 1; an
            // 87-pixel square (10%) counts even at 0.
            Assert.False(RecordingPage.IsMotion(UI.Frame(0), UI.Frame(0), 1));
            Assert.False(RecordingPage.IsMotion(UI.Frame(0), UI.Frame(0.03), 0));
            Assert.True(RecordingPage.IsMotion(UI.Frame(0), UI.Frame(0.03), 1));
            Assert.True(RecordingPage.IsMotion(UI.Frame(0), UI.Frame(0.1), 0));
        }

        [Fact]
        public void ATimeLimitStopsTracingWhenItsMinutesHavePassed()
        {
            NoOptions();
            UI.Camera(false);
            // With "1" and "0" as the limit values, the test expects tracing to end within 2
            // seconds.
            MainForm form = UI.Start(Now(), "1", "0", "0");

            Assert.True(UI.PumpUntil(() => !UI.Tracing(UI.Find<RecordingPage>(form, "RecordingPage")), 2000));
            UI.Close(form);
        }

        [Fact]
        public void ASentScheduleIsPromptedWithACountdownAndRestartsTracingOnOk()
        {
            NoOptions();
            UI.Camera(false, false);
            // Deleting the file lets the single-item check below count only what this test adds.
            string xmlFile = Path.Combine(MediaFile.SaveFolder, "Schedule.XML");
            File.Delete(xmlFile);
            MainForm form = UI.Start();
            RecordingPage page = UI.Find<RecordingPage>(form, "RecordingPage");
            UI.Click(form, "StartButton");
            XML xml = new XML();
            xml.Open(xmlFile);
            // Due three days ahead, so this entry cannot become due during the test.
            xml.Insert("<Schedule><Date>" + DateTime.Today.AddDays(3).ToShortDateString() + " 09:00:00</Date><Sensitive>0</Sensitive><LimitMode>None</LimitMode><LimitValue>0</LimitValue></Schedule>");

            // Start time now, then 0,0,1; the last field shows up as Sensitive = 1 below.
            byte[] text = System.Text.Encoding.ASCII.GetBytes(DateTime.Now.ToString("yyyy/MM/dd HH:mm") + ",0,0,1");
            // The text is copied into unmanaged memory, and the structure holding its pointer and
            // length is marshalled in turn so lParam can point to it.
            AVI.API.COPYDATASTRUCT data = new AVI.API.COPYDATASTRUCT { cbData = text.Length, lpData = Marshal.AllocHGlobal(text.Length) };
            Marshal.Copy(text, 0, data.lpData, text.Length);
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(data));
            Marshal.StructureToPtr(data, lParam, false);
            // WndProc is called by reflection with the copied data; the prompt it opens is modal,
            // so Answer's timer sets OK after 2.5 seconds and lets the call return.
            Form prompt = UI.Answer("MessageForm", DialogResult.OK,
                () => UI.Call(form, "WndProc", Message.Create(form.Handle, 0x004A, IntPtr.Zero, lParam)), 2500);

            Assert.Equal("A scheduled tracing is due.\nStart tracing now?", ((MessageForm)prompt).PromptText);
            // Read about 2.5 seconds after the prompt opened, the count is expected to be between
            // 26 and 29.
            Assert.InRange(int.Parse(UI.Find<Label>(prompt, "CountLabel").Text), 26, 29);
            Assert.True(UI.Tracing(page));
            Assert.Equal(1, UI.Field<RecordSchedule>(page, "_schedule").Sensitive);
            Assert.Single(UI.Find<ListView>(form, "ScheduleList").Items);
            UI.Close(form);
        }

        [Fact]
        public void ThePromptAnswersOkWhenTheCountReachesZero()
        {
            MessageForm prompt = new MessageForm();
            // Nothing answers this dialog, so ShowDialog returns only if the count reaching zero
            // closes it with OK.
            prompt.SetCountSecond(1);

            Assert.Equal(DialogResult.OK, prompt.ShowDialog());
        }
    }
}
