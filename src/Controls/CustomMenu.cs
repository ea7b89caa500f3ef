using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace daltavik.Controls
{
    public partial class CustomMenu : System.Windows.Forms.UserControl
    {
        public delegate void PlayStopDel(string filePath, bool type);
        public delegate void PlayEffectionClick(string filePath, bool type);
        public delegate void _ChangeVideoNumDel();
        public delegate void _ItemMouseClick(string filePath);
        public delegate void _MouseClick(string filePath);
        public delegate void _AddFile();
        public delegate void _ClearFile(string filePath, string newFilePath);
        public delegate void _MoveUp();
        public delegate void _MoveDown();
        public event EventHandler AudioStreamChanged;
        public event PlayStopDel PlayStop;
        public event PlayEffectionClick PlayEffection;
        public event _ChangeVideoNumDel ChangeVideoNum;
        public event _ItemMouseClick ItemMouseClick;
        public new event _MouseClick MouseClick;
        public event _AddFile AddFile;
        public event _ClearFile ClearFile;
        public event _MoveUp MoveUp;
        public event _MoveDown MoveDown;
        public CustomMenuItem CurrMenuItem { get; set; }
        public long FileLength { get; set; }
        public bool IsError { get; set; }
        public int ItemCount { get; set; }
        public Color ItemFontColor { get; set; }
        public List<string> ListFile { get { throw new NotImplementedException(); } }
        public bool isMoveUpEnble { get { throw new NotImplementedException(); } }
        public bool isMoveDownEnble { get { throw new NotImplementedException(); } }
        public object AddRange(string fileName, string thumbnailPath, long durationSeconds) { throw new NotImplementedException(); }
        public void SetItemAudioStreams(object item, MediaItem mediaItem, bool isVideo) { throw new NotImplementedException(); }
        public CustomMenuItem GetSelectMenuItem(string fileName) { throw new NotImplementedException(); }
        public void ClearAll() { throw new NotImplementedException(); }
        public void ClearFile_Btn_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void ItemMoveUp_Btn_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void ItemMoveDown_Btn_Click(object sender, EventArgs e) { throw new NotImplementedException(); }
        public void SetDeleteButtonEnabled(bool enabled) { throw new NotImplementedException(); }
        public long getCaptionLength() { throw new NotImplementedException(); }
        public void setEnble() { throw new NotImplementedException(); }
    }

    public partial class CustomMenuItem : System.Windows.Forms.UserControl
    {
        public string Caption { get; set; }
        public int AudioStreamIndex { get; set; }
        public long FileDuration { get; set; }
        public int Panelstate { get; set; }
    }
}
