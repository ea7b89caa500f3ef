using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace daltavik.Controls
{
    public partial class PicGroup : System.Windows.Forms.UserControl
    {
        public List<PicGroupItem> ListSubItem { get; set; }
        public PicGroupItem NextSelectSubItem { get; set; }
        public int SubItemCount { get; set; }
        public void AddSubItem() { throw new NotImplementedException(); }
        public void ChangeLocation() { throw new NotImplementedException(); }
    }

    public partial class PicGroupItem : System.Windows.Forms.UserControl
    {
        public delegate void _ItemClick(string itemType, string imagePath, string imageMask);
        public event _ItemClick ItemClick;
        public PicGroupItem(Image image, int width, int height, string itemType, string imagePath, string imageMask) { }
        public string ImagePath { get; set; }
        public bool IsMouseDown { get; set; }
    }
}
