using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility
{
    public static partial class ImageUtility
    {
        public static Bitmap PrepareMaskedImage(Bitmap image, Bitmap mask) { throw new NotImplementedException(); }
        public static void ooBm(Bitmap bm) { throw new NotImplementedException(); }
        public static Bitmap Create32bppImageAndClearAlpha(Bitmap image) { throw new NotImplementedException(); }
        public static Bitmap ThumbnailAsBitmap(Image image, int width, int height) { throw new NotImplementedException(); }
    }
}
