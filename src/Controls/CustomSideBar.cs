using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace daltavik.Controls
{
    public partial class CustomSideBar : System.Windows.Forms.UserControl
    {
        public delegate void _SideBarInit();
        public event _SideBarInit SideBarInit;
        public List<CustomSideBarItem> ListItem { get; set; }
        public List<CustomSideBarItem> SideBarItems { get { throw new NotImplementedException(); } }
        public void AddSideBarItem(CustomSideBarItem[] items) { throw new NotImplementedException(); }
    }

    public partial class CustomSideBarItem : System.Windows.Forms.UserControl
    {
        public CustomSideBarItem(int index, string name, string caption, int columns, List<CustomSideBarSubItem> subItems, bool isExpand) { }
        public List<CustomSideBarSubItem> ListSubItem { get; set; }
        public CustomSideBarSubItem NextSelectSubItem { get; set; }
        public bool IsExpand { get; set; }
        public Panel innerPanel;
        public void AddSubItem() { throw new NotImplementedException(); }
    }

    public partial class CustomSideBarSubItem : System.Windows.Forms.UserControl
    {
        public delegate void _ItemClick(string filePath);
        public delegate void _SettingClick(string filePath);
        public event _ItemClick ItemClick;
        public event _SettingClick SettingClick;
        public CustomSideBarSubItem(int index, Image thumbnail, int width, int height, string thumbnailName, int state) { }
        public string ThumbnailName { get; set; }
        public bool IsMouseDown { get; set; }
    }
}
