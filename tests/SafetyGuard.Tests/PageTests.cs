/*
 * These tests drive MainForm through its buttons and check which WizardPage children are visible
 * after each click. They also cover the start state: the tracing page is shown alone, one
 * background form is open and both media folders exist. The remaining tests cover exit during
 * tracing, F1 help and a session unlock. Protected handlers and private fields are reached by name
 * instead of through real key presses or session events.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using PerPixelAlphaBlend;
using Smart.Windows.Page;
using Xunit;

namespace SafetyGuard.Tests
{
    public class PageTests
    {
        /// <summary>
        /// Only direct children of the form are looked at, and the names come back in Controls
        /// order, so a test that expects one name also proves that no other page is shown.
        /// </summary>
        private static string[] VisiblePages(MainForm form)
        {
            return form.Controls.OfType<WizardPage>().Where(p => p.Visible).Select(p => p.Name).ToArray();
        }

        [Fact]
        public void StartOpensTheTracingPageAloneAndMakesTheMediaFolders()
        {
            UI.ClearMedia();
            MainForm form = UI.Start();

            Assert.Equal(new[] { "RecordingPage" }, VisiblePages(form));
            // Single also fails if a second background form is open.
            Assert.True(Application.OpenForms.OfType<PerPixelAlphaForm>().Single().Visible);
            Assert.True(Directory.Exists(MediaFile.SaveFolder));
            Assert.True(Directory.Exists(MediaFile.AvSaveFolder));
            UI.Close(form);
        }

        [Fact]
        public void EachButtonShowsItsPageAloneAndOkOrBackReturnToTracing()
        {
            MainForm form = UI.Start();

            UI.Click(form, "ScheduleButton");
            Assert.Equal(new[] { "SchedulePage" }, VisiblePages(form));
            Assert.True(UI.Find<Button>(form, "CloseButton").Visible && UI.Find<Button>(form, "BackButton").Visible);
            UI.Click(form, "BackButton");
            Assert.Equal(new[] { "RecordingPage" }, VisiblePages(form));

            UI.Click(form, "OptionButton");
            Assert.Equal(new[] { "OptionPage" }, VisiblePages(form));
            UI.Click(form, "CloseButton");
            Assert.Equal(new[] { "RecordingPage" }, VisiblePages(form));

            UI.Click(form, "PreviewButton");
            Assert.Equal(new[] { "PreviewPage" }, VisiblePages(form));
            // While the preview page shows, the schedule button is hidden.
            Assert.False(UI.Find<Button>(form, "ScheduleButton").Visible);
            UI.Click(form, "RecordButton");
            Assert.Equal(new[] { "RecordingPage" }, VisiblePages(form));
            UI.Close(form);
        }

        [Fact]
        public void ExitStopsTracingAndEndsTheProgram()
        {
            UI.ClearMedia();
            UI.Camera(false, true);
            MainForm form = UI.Start();
            RecordingPage page = UI.Find<RecordingPage>(form, "RecordingPage");
            UI.Click(form, "StartButton");
            // The test waits for a video file, so the exit below happens while tracing is running.
            Assert.True(UI.PumpUntil(() => UI.Media("*.avi").Length > 0));

            UI.Click(form, "ExitButton");

            Assert.False(UI.Tracing(page));
            Assert.False(form.Visible);
            // Exit must close the background form, not just hide it.
            Assert.Empty(Application.OpenForms.OfType<PerPixelAlphaForm>());
            UI.Close(form);
        }

        [Fact]
        public void F1OpensHelpFromTheProgramFolder()
        {
            MainForm form = UI.Start();

            // The protected handler is called directly, as pressing F1 would raise it.
            UI.Call(form, "OnHelpRequested", new HelpEventArgs(Cursor.Position));

            // Only the start info of the private field is compared, so the test does not depend on
            // the help window really opening.
            string help = UI.Field<System.Diagnostics.Process>(form, "_helpProcess").StartInfo.FileName;
            Assert.Equal(Path.Combine(Application.StartupPath, "Help.mht"), help);
            // The file must be present next to the test binaries and hold the program's name.
            Assert.Contains("Safety Guard", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.mht")));
            UI.Close(form);
        }

        [Fact]
        public void UnlockRepaintsTheBackgroundElevenTimes()
        {
            MainForm form = UI.Start();
            PerPixelAlphaForm background = Application.OpenForms.OfType<PerPixelAlphaForm>().Single();
            int paints = 0;
            // Counting starts after start-up, so only paints caused by the unlock are counted.
            background.Paint += (sender, e) => paints++;

            // The handler is called with a null sender and an unlock reason, in place of a real
            // session event.
            UI.Call(form, "SystemEvents_SessionSwitch", null, new SessionSwitchEventArgs(SessionSwitchReason.SessionUnlock));
            // The repaints are driven while SyncUITimer runs, so the test waits for the timer to
            // switch itself off.
            Assert.True(UI.PumpUntil(() => !UI.Field<Timer>(form, "SyncUITimer").Enabled, 10000));

            // At least eleven is asked for, not exactly eleven, because other causes may also
            // repaint the background.
            Assert.True(paints >= 11);
            Assert.Equal(new[] { "RecordingPage" }, VisiblePages(form));
            UI.Close(form);
        }
    }
}
