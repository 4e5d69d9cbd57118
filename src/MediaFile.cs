/*
 * Holds the two fixed save locations: a Safety Guard folder under the user's Pictures folder for
 * photos, and one under Videos for recordings.
 */
using System;
using System.IO;

namespace SafetyGuard
{
    /// <summary>
    /// 照片与录像的保存位置
    /// </summary>
    public static class MediaFile
    {
        public static readonly string SaveFolder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Safety Guard");

        public static readonly string AvSaveFolder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyVideos), "Safety Guard");
    }
}
