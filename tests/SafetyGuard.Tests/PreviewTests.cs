/*
 * The tests trace until there are photos and a video, then check how the preview page lists and
 * shows them. They also check an empty list when both media folders are empty. The last test
 * writes an AVI with AviWriter and plays it back in MoviePlayer, so the two stubs are tested
 * against each other.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SafetyGuard.OCX;
using Xunit;

namespace SafetyGuard.Tests
{
    public class PreviewTests
    {
        /// <summary>
        /// The stub's timer runs from Play until Stop, or until the tick that finds no frame left.
        /// </summary>
        private static bool Playing(MoviePlayer player)
        {
            return UI.Field<Timer>(player, "_frameTimer").Enabled;
        }

        [Fact]
        public void RecordsAreListedNewestFirstAPhotoShowsAndAVideoPlaysUntilStop()
        {
            UI.ClearMedia();
            UI.Options((ref RegData.OptionData data) => { });
            UI.Camera(false, true);
            MainForm form = UI.Start();
            UI.Click(form, "StartButton");
            Assert.True(UI.PumpUntil(() => UI.Media("*.jpg").Length >= 3));
            UI.Click(form, "StopButton");
            string video = UI.Media("*.avi").Single();
            // The video's time is moved a minute later so it is surely the newest record and must
            // come first in the list.
            File.SetLastWriteTime(video, File.GetLastWriteTime(video).AddMinutes(1));

            UI.Click(form, "PreviewButton");
            ListView list = UI.Find<ListView>(form, "RecordList");
            // The list holds every photo plus the single video.
            Assert.Equal(UI.Media("*.jpg").Length + 1, list.Items.Count);
            Assert.Equal(video, list.Items[0].Tag);

            // Item 0 is the video, so item 1 must be a photo.
            list.Items[1].Selected = true;
            UI.Pump(50);
            PictureBox photo = UI.Find<PictureBox>(form, "PhotoPicture");
            Assert.True(photo.Visible);
            Assert.Equal(new Size(320, 240), photo.Image.Size);

            // The photo is deselected first so that only the video is selected.
            list.Items[1].Selected = false;
            list.Items[0].Selected = true;
            MoviePlayer player = UI.Find<MoviePlayer>(form, "Player");
            Assert.True(player.Visible && Playing(player));
            // The first frame only shows after the first timer tick.
            Assert.True(UI.PumpUntil(() => player.Image != null));
            // The stop button is looked up inside PreviewPage, because the form also has the
            // tracing StopButton clicked earlier.
            UI.Click(UI.Find<PreviewPage>(form, "PreviewPage"), "StopButton");
            Assert.False(Playing(player));
            UI.Close(form);
        }

        [Fact]
        public void EmptyFoldersGiveAnEmptyList()
        {
            UI.ClearMedia();
            MainForm form = UI.Start();

            UI.Click(form, "PreviewButton");

            Assert.Empty(UI.Find<ListView>(form, "RecordList").Items);
            UI.Close(form);
        }

        [Fact]
        public void ThePlayerShowsTheFramesTheVideoWriterWrote()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".avi");
            // At 20 frames a second the header stores 1000000 / 20 = 50000 microseconds per frame,
            // which Play turns into a timer interval of 50000 / 1000 = 50.
            AVI.AviWriter writer = new AVI.AviWriter(file, 320, 240, 20);
            writer.AddFrame(UI.Frame(0));
            writer.AddFrame(UI.Frame(0.25));
            writer.Close();
            MoviePlayer player = new MoviePlayer();

            player.Play(file);
            Assert.True(UI.PumpUntil(() => !Playing(player)));

            // ShowNextFrame stops without changing Image once the frames run out, so the image
            // left is the second frame written.
            Bitmap last = (Bitmap)player.Image;
            Assert.Equal(new Size(320, 240), last.Size);
            Assert.True(last.GetPixel(40, 40).R > 200);
            Assert.True(last.GetPixel(300, 220).R < 80);
        }
    }
}
