using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using daltavik.Controls;
using Engine = daltavik.Controls.ffPlayer.NativeMethods;

namespace PublicUntility
{
    public static partial class ThumbnailManager
    {
        /// <summary>
        /// Writes each item's screenshots into its ScreenshotFolder: 1.bmp, 2.bmp, ... one per menu
        /// frame (1/10 s) over the first 30 s of the kept range, as edited, and 0.bmp (the first one)
        /// for the menu's fallback. Items already done are skipped unless force.
        /// </summary>
        public static void CreateScreenshot(FileItemInfoList files, bool force)
        {
            // The import, clip and edit threads each call this; one at a time works on the folders.
            lock (Sync)
            {
                CreateScreenshots(files, force);
            }
        }

        private static readonly object Sync = new object();

        private static void CreateScreenshots(FileItemInfoList files, bool force)
        {
            for (int i = 0; i < files.Count; i++)
            {
                FileItemInfo file = files[i];
                if (file == null || (file.ScreenshotCreated && !force))
                {
                    continue;
                }
                MediaItem item = file.MediaItem;
                string folder = Engine.ToolPath(file.ScreenshotFolder);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
                Directory.CreateDirectory(folder);

                long end = item.MediaEndPos > 0 ? item.MediaEndPos : item.Info.m_Duration;
                long length = Math.Min(end - item.MediaStartPos, Engine.ScreenshotLength);
                int result = Engine.RunTool("ffmpeg", "-nostdin -y -v error -ss " + Engine.Seconds(item.MediaStartPos) + " -t " + Engine.Seconds(length)
                    + " -i " + Engine.Quote(Engine.ToolPath(item.FileName))
                    + " -filter_complex " + Engine.Quote(Engine.PictureFilter(item, 0, 240, 0, null) + ",fps=" + Engine.ScreenshotRate + "[v]")
                    + " -map [v] " + Engine.Quote(folder + "/%d.bmp"), null, null);
                if (result == 0 && File.Exists(folder + "/1.bmp"))
                {
                    File.Copy(folder + "/1.bmp", folder + "/0.bmp", true);
                    file.ScreenshotCreated = true;
                }
                else
                {
                    Trace.WriteLine("[Error] Failed to create screenshots, file=" + item.FileName + ".");
                }
            }
        }

        /// <summary>
        /// Writes the frame at position (us) as a new thumbnail under ConvertPath and returns its
        /// path ('/' separated, so GDI+ can load it), or null.
        /// </summary>
        public static string GetNewThumbnail(string fileName, long position)
        {
            string path = Engine.ToolPath(ParamLists.ConvertPath + DateTime.Now.ToString("yyyyMMddhhmmssffff") + ".bmp");
            return Engine.WriteFrame(fileName, position, path) == 0 ? path : null;
        }
    }
}
