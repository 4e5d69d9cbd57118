// Stand-in for SmartImage's webcam capture (avicap32 on Windows), which Mono on Linux lacks: the camera's
// frames are the image files (.bmp .gif .jpg .jpeg .png) of the folder named by the environment variable
// SAFETYGUARD_CAMERA, taken in name order and round again. No folder or no image: no camera.
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace SmartImage
{
    public class ImageCapture
    {
        private static readonly string[] _imageTypes = { ".bmp", ".gif", ".jpg", ".jpeg", ".png" };
        private static string[] _frames = new string[0];
        private int _next;

        /// <summary>
        /// Looks for the camera: lists the frame files.
        /// </summary>
        public static void PreInitial()
        {
            string folder = Environment.GetEnvironmentVariable("SAFETYGUARD_CAMERA");
            _frames = Directory.Exists(folder)
                ? Directory.GetFiles(folder).Where(f => _imageTypes.Contains(Path.GetExtension(f).ToLowerInvariant()))
                      .OrderBy(f => f, StringComparer.Ordinal).ToArray()
                : new string[0];
        }

        /// <summary>
        /// Connects to the camera; false when there is none.
        /// </summary>
        public bool Connect()
        {
            PreInitial();
            _next = 0;
            return _frames.Length > 0;
        }

        public Bitmap GrabFrame()
        {
            string file = _frames[_next++ % _frames.Length];
            using (Image image = Image.FromFile(file))
                return new Bitmap(image);
        }
    }
}
