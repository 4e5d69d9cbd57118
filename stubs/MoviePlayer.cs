// Stand-in for the ActiveX media player control that SafetyGuard.OCX wraps on Windows, which Mono on Linux
// lacks: shows in turn the frames of a Motion-JPEG AVI file (as the tracing writes them), until stopped or
// at the end.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SafetyGuard.OCX
{
    public class MoviePlayer : PictureBox
    {
        private Timer _frameTimer = new Timer();
        private List<byte[]> _frames = new List<byte[]>();
        private int _next;

        public MoviePlayer()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            _frameTimer.Tick += (sender, e) => ShowNextFrame();
        }

        public void Play(string file)
        {
            int microSecPerFrame = 200000;
            _frames.Clear();
            using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
                ReadChunks(reader, reader.BaseStream.Length, ref microSecPerFrame);
            _next = 0;
            _frameTimer.Interval = System.Math.Max(1, microSecPerFrame / 1000);
            _frameTimer.Start();
        }

        public void Stop()
        {
            _frameTimer.Stop();
        }

        private void ShowNextFrame()
        {
            if (_next >= _frames.Count)
            {
                Stop();
                return;
            }
            Image = Image.FromStream(new MemoryStream(_frames[_next++]));
        }

        // RIFF chunks: the lists are walked into, avih gives the frame rate, "##dc" chunks are the frames
        private void ReadChunks(BinaryReader reader, long end, ref int microSecPerFrame)
        {
            while (reader.BaseStream.Position + 8 <= end)
            {
                string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                int size = reader.ReadInt32();
                long next = reader.BaseStream.Position + size + size % 2;
                if (id == "RIFF" || id == "LIST")
                {
                    reader.ReadBytes(4);
                    ReadChunks(reader, System.Math.Min(next, end), ref microSecPerFrame);
                }
                else if (id == "avih")
                    microSecPerFrame = reader.ReadInt32();
                else if (id.EndsWith("dc"))
                    _frames.Add(reader.ReadBytes(size));
                reader.BaseStream.Position = next;
            }
        }
    }
}
