/*
 * Runs the program's forms on the test thread by pumping its message loop until a condition holds
 * or a deadline passes. Click, Start and Close each pump briefly afterwards so handlers and timers
 * get to run. Reflection helpers read private fields and call non-public methods, while the camera
 * helpers write PNG frames to a new temp folder and publish its path in SAFETYGUARD_CAMERA.
 * Options rewrites the registry options, and Media and ClearMedia work on both MediaFile folders.
 * Test parallelism is switched off because every test shares these options, folders, the variable
 * and Application.OpenForms.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SafetyGuard.Tests
{
    // Drives the program's forms as a user would, on this thread's message loop.
    static class UI
    {
        public static void Pump(int milliseconds)
        {
            // The condition never holds, so this always waits the full time.
            PumpUntil(() => false, milliseconds);
        }

        /// <summary>
        /// Checks done before each round and returns true as soon as it holds, or false once the
        /// deadline passes; the default of 5000 ms allows roughly 500 rounds of 10 ms sleep.
        /// </summary>
        public static bool PumpUntil(Func<bool> done, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done())
            {
                if (DateTime.Now > end)
                    return false;
                // Without DoEvents, Forms timers and posted messages would never run on this
                // thread.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants; First throws if no control of that name and type exists.
            return root.Controls.Find(name, true).OfType<T>().First();
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
            Pump(50);
        }

        // Runs what opens a modal dialog of that type, answers the dialog once it shows, and hands it back.
        public static Form Answer(string dialogType, DialogResult answer, Action open, int afterMilliseconds = 300)
        {
            Form dialog = null;
            // A Forms timer ticks on this thread's message loop, which the modal dialog keeps
            // running while open() blocks.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = afterMilliseconds })
            {
                timer.Tick += (sender, e) =>
                {
                    // Looks the dialog up by type name on each tick; setting DialogResult closes a
                    // modal dialog so open() returns. If open() returns before any dialog showed,
                    // null is handed back.
                    dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == dialogType);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    dialog.DialogResult = answer;
                };
                timer.Start();
                open();
            }
            return dialog;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // NonPublic reaches protected methods such as WndProc; an overloaded name would make
            // GetMethod throw.
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        public static MainForm Start(params string[] args)
        {
            // ToList copies the list first, since disposing a form removes it from OpenForms
            // mid-loop.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                open.Dispose();
            MainForm form = new MainForm(args);
            form.Show();
            Pump(200);
            return form;
        }

        public static void Close(MainForm form)
        {
            form.Close();
            Pump(50);
        }

        public static bool Tracing(RecordingPage page)
        {
            // Tracing means the page's private CaptureTimer is enabled.
            return Field<System.Windows.Forms.Timer>(page, "CaptureTimer").Enabled;
        }

        // Points the camera stand-in at a new folder holding these frames.
        public static void Camera(params Bitmap[] frames)
        {
            // A new folder each call, so frames from earlier tests never mix in.
            string folder = Path.Combine(Path.GetTempPath(), "camera-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            // Saved as 000.png, 001.png and so on; each bitmap is disposed after saving, so
            // callers can't reuse it.
            for (int i = 0; i < frames.Length; i++)
                using (frames[i])
                    frames[i].Save(Path.Combine(folder, i.ToString("D3") + ".png"), ImageFormat.Png);
            Environment.SetEnvironmentVariable("SAFETYGUARD_CAMERA", folder);
        }

        // Frames with a white square over a quarter of them, or none, as moved says.
        public static void Camera(params bool[] moved)
        {
            Camera(moved.Select(m => Frame(m ? 0.25 : 0)).ToArray());
        }

        // A frame of random pixels: every frame differs, and its photo is large.
        public static Bitmap Noise(int seed)
        {
            // At 24 bits per pixel, each row is 640 × 3 = 1920 bytes, so Stride covers 921,600
            // bytes in all.
            Bitmap frame = new Bitmap(640, 480, PixelFormat.Format24bppRgb);
            BitmapData data = frame.LockBits(new Rectangle(0, 0, 640, 480), ImageLockMode.WriteOnly, frame.PixelFormat);
            byte[] pixels = new byte[data.Stride * 480];
            // A fixed seed gives the same pixels every time, and different seeds give different
            // frames.
            new Random(seed).NextBytes(pixels);
            System.Runtime.InteropServices.Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            frame.UnlockBits(data);
            return frame;
        }

        // A dark frame with a white square over the given share of it.
        public static Bitmap Frame(double share)
        {
            Bitmap frame = new Bitmap(320, 240);
            using (Graphics graphics = Graphics.FromImage(frame))
            {
                graphics.Clear(Color.FromArgb(40, 40, 40));
                // Side from area: share 0.25 gives √19200 ≈ 138 pixels, and share 0 gives 0, which
                // draws nothing.
                int side = (int)Math.Sqrt(share * 320 * 240);
                graphics.FillRectangle(Brushes.White, 20, 20, side, side);
            }
            return frame;
        }

        /// <summary>
        /// ref lets the edit change the options struct in place before it is saved.
        /// </summary>
        public delegate void Edit(ref RegData.OptionData data);

        public static void Options(Edit edit)
        {
            RegData regData = new RegData();
            RegData.OptionData data;
            regData.Load(out data);
            // Monitor, warning, time mark, e-mail and SMS options are switched off before the
            // edit, so only an edit turns them back on.
            data.TurnOffMonitor = data.WarningMessage = data.RecordTimeMark = 0;
            data.eMailNotify = data.EnableSmsNotify = 0;
            edit(ref data);
            regData.Save(data);
        }

        public static string[] Media(string pattern)
        {
            // Lists both folders, and Directory.GetFiles throws if either one does not exist.
            return Directory.GetFiles(MediaFile.SaveFolder, pattern).Concat(Directory.GetFiles(MediaFile.AvSaveFolder, pattern)).ToArray();
        }

        public static void ClearMedia()
        {
            foreach (string folder in new[] { MediaFile.SaveFolder, MediaFile.AvSaveFolder })
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
        }
    }
}
