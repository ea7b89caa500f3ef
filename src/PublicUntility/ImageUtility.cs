using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility
{
    /// <summary>
    /// Masking of menu thumbnails: a mask is a grey image the size of a video slot; where it is
    /// white the thumbnail shows, where it is black the thumbnail is cut away.
    /// </summary>
    public static partial class ImageUtility
    {
        /// <summary>
        /// A 32 bpp copy of the image whose alpha is the mask's brightness (the mask is scaled to
        /// the image when the sizes differ).
        /// </summary>
        public static Bitmap PrepareMaskedImage(Bitmap image, Bitmap mask)
        {
            Bitmap result = Create32bppImageAndClearAlpha(image);
            int[] pixels = ReadPixels(result);
            int[] maskPixels;
            if (mask.Width == image.Width && mask.Height == image.Height)
            {
                maskPixels = ReadPixels(mask);
            }
            else
            {
                using (Bitmap scaled = new Bitmap(mask, image.Width, image.Height))
                {
                    maskPixels = ReadPixels(scaled);
                }
            }
            for (int i = 0; i < pixels.Length; i++)
            {
                Color m = Color.FromArgb(maskPixels[i]);
                int alpha = (m.R + m.G + m.B) / 3;
                pixels[i] = (pixels[i] & 0x00FFFFFF) | (alpha << 24);
            }
            WritePixels(result, pixels);
            return result;
        }

        /// <summary>
        /// Makes a mask opaque in place: its transparent parts become black (hidden), so only the
        /// colour of a pixel tells how much of the thumbnail shows.
        /// </summary>
        public static void MakeMaskOpaque(Bitmap bm)
        {
            if (bm.PixelFormat != PixelFormat.Format32bppArgb)
            {
                return;
            }
            int[] pixels = ReadPixels(bm);
            for (int i = 0; i < pixels.Length; i++)
            {
                Color c = Color.FromArgb(pixels[i]);
                pixels[i] = Color.FromArgb(255, c.R * c.A / 255, c.G * c.A / 255, c.B * c.A / 255).ToArgb();
            }
            WritePixels(bm, pixels);
        }

        /// <summary>
        /// A 32 bpp ARGB copy of the image with every pixel opaque.
        /// </summary>
        public static Bitmap Create32bppImageAndClearAlpha(Bitmap image)
        {
            Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
            }
            int[] pixels = ReadPixels(result);
            for (int i = 0; i < pixels.Length; i++)
            {
                pixels[i] |= unchecked((int)0xFF000000);
            }
            WritePixels(result, pixels);
            return result;
        }

        /// <summary>
        /// The image scaled to width x height.
        /// </summary>
        public static Bitmap ThumbnailAsBitmap(Image image, int width, int height)
        {
            Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, new Rectangle(0, 0, width, height));
            }
            return result;
        }

        private static int[] ReadPixels(Bitmap bm)
        {
            BitmapData data = bm.LockBits(new Rectangle(0, 0, bm.Width, bm.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] pixels = new int[bm.Width * bm.Height];
            for (int y = 0; y < bm.Height; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * bm.Width, bm.Width);
            }
            bm.UnlockBits(data);
            return pixels;
        }

        private static void WritePixels(Bitmap bm, int[] pixels)
        {
            BitmapData data = bm.LockBits(new Rectangle(0, 0, bm.Width, bm.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < bm.Height; y++)
            {
                Marshal.Copy(pixels, y * bm.Width, data.Scan0 + y * data.Stride, bm.Width);
            }
            bm.UnlockBits(data);
        }
    }
}
