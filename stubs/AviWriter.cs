// Stand-in for the AVIFile API (avifil32) that writes the tracing's video on Windows, which Mono on Linux
// lacks: writes the frames as JPEG pictures into a Motion-JPEG AVI file (one video stream, with an index).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace AVI
{
    public class AviWriter
    {
        private BinaryWriter _writer;
        private List<int[]> _index = new List<int[]>();   // offset, size
        private long _moviStart;

        public AviWriter(string file, int width, int height, int framesPerSecond)
        {
            _writer = new BinaryWriter(File.Create(file));
            Chunk("RIFF", 0); Fourcc("AVI ");
            Chunk("LIST", 192); Fourcc("hdrl");
            Chunk("avih", 56);
            Write(1000000 / framesPerSecond, 0, 0, 0x10, 0, 0, 1, width * height * 3, width, height, 0, 0, 0, 0);
            Chunk("LIST", 116); Fourcc("strl");
            Chunk("strh", 56); Fourcc("vids"); Fourcc("MJPG");
            Write(0, 0, 0, 1, framesPerSecond, 0, 0, width * height * 3, -1, 0);
            _writer.Write((short)0); _writer.Write((short)0); _writer.Write((short)width); _writer.Write((short)height);
            Chunk("strf", 40);
            Write(40, width, height);
            _writer.Write((short)1); _writer.Write((short)24); Fourcc("MJPG");
            Write(width * height * 3, 0, 0, 0, 0);
            Chunk("LIST", 0); _moviStart = _writer.BaseStream.Position; Fourcc("movi");
        }

        /// <summary>
        /// Adds a frame; returns the bytes written.
        /// </summary>
        public int AddFrame(Bitmap frame)
        {
            byte[] jpeg;
            using (MemoryStream stream = new MemoryStream())
            {
                frame.Save(stream, ImageFormat.Jpeg);
                jpeg = stream.ToArray();
            }
            _index.Add(new[] { (int)(_writer.BaseStream.Position - _moviStart), jpeg.Length });
            Chunk("00dc", jpeg.Length);
            _writer.Write(jpeg);
            if (jpeg.Length % 2 == 1)
                _writer.Write((byte)0);
            _writer.Flush();
            return 8 + jpeg.Length + jpeg.Length % 2;
        }

        public void Close()
        {
            long moviEnd = _writer.BaseStream.Position;
            Chunk("idx1", _index.Count * 16);
            foreach (int[] entry in _index)
            {
                Fourcc("00dc");
                Write(0x10, entry[0], entry[1]);
            }
            Patch(4, (int)_writer.BaseStream.Position - 8);
            Patch(_moviStart - 4, (int)(moviEnd - _moviStart));
            Patch(48, _index.Count);    // avih dwTotalFrames
            Patch(140, _index.Count);   // strh dwLength
            _writer.Close();
        }

        private void Chunk(string id, int size)
        {
            Fourcc(id);
            _writer.Write(size);
        }

        private void Fourcc(string code)
        {
            _writer.Write(Encoding.ASCII.GetBytes(code));
        }

        private void Write(params int[] values)
        {
            foreach (int value in values)
                _writer.Write(value);
        }

        private void Patch(long position, int value)
        {
            _writer.Seek((int)position, SeekOrigin.Begin);
            _writer.Write(value);
            _writer.Seek(0, SeekOrigin.End);
        }
    }
}
