/*
 * Keeps the imported videos as an ordered list of CustomMenuItem controls and mirrors that order
 * in a scrolling panel. Items call back into their CustomMenu (SelectItem, RemoveItem,
 * OnItemClick, OnClip, OnEffect, OnAudioStreamChanged). The menu updates the selection and raises
 * the matching event with the item's Caption, which is the file path. Each list operation here
 * ends in setEnble, so the up, down and delete buttons follow the current item. AddRange,
 * SetItemAudioStreams, SelectItem and FileDuration marshal to the UI thread through Invoke when
 * they are called from another thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// The main window's list of imported videos: an add button, the items in disc order, and the
    /// move up / move down / delete buttons for the selected item.
    /// </summary>
    public class CustomMenu : UserControl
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

        /// <summary>
        /// Raised with the CustomMenuItem whose track changed as the sender, not this control.
        /// </summary>
        public event EventHandler AudioStreamChanged;
        public event PlayStopDel PlayStop;
        public event PlayEffectionClick PlayEffection;
        public event _ChangeVideoNumDel ChangeVideoNum;
        public event _ItemMouseClick ItemMouseClick;
        /// <summary>
        /// Hides Control.MouseClick with an event that takes a path. It is raised for clicks on an
        /// item's background or name; a thumbnail click raises ItemMouseClick instead.
        /// </summary>
        public new event _MouseClick MouseClick;
        public event _AddFile AddFile;
        public event _ClearFile ClearFile;
        public event _MoveUp MoveUp;
        public event _MoveDown MoveDown;

        private readonly Panel _itemPanel = new Panel();
        private readonly Button _addButton = new Button();
        private readonly Button _upButton = new Button();
        private readonly Button _downButton = new Button();
        private readonly Button _deleteButton = new Button();
        private readonly List<CustomMenuItem> _items = new List<CustomMenuItem>();
        private bool _isError;

        public CustomMenu()
        {
            _itemPanel.AutoScroll = true;
            _itemPanel.Dock = DockStyle.Fill;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 28;
            foreach (Button button in new Button[] { _addButton, _upButton, _downButton, _deleteButton })
            {
                button.Size = new Size(36, 22);
                button.FlatStyle = FlatStyle.Flat;
                buttons.Controls.Add(button);
            }
            _addButton.Text = "+";
            _upButton.Text = "Up";
            _downButton.Text = "Dn";
            _deleteButton.Text = "-";
            _addButton.Click += delegate { if (AddFile != null) AddFile(); };
            _upButton.Click += ItemMoveUp_Btn_Click;
            _downButton.Click += ItemMoveDown_Btn_Click;
            _deleteButton.Click += ClearFile_Btn_Click;
            Controls.Add(_itemPanel);
            Controls.Add(buttons);
            // Nothing is selected yet, so this starts with up, down and delete disabled.
            setEnble();
        }

        public CustomMenuItem CurrMenuItem { get; set; }
        public long FileLength { get; set; }
        public Color ItemFontColor { get; set; }

        /// <summary>
        /// Set while the list is larger than the disc; the list is then drawn with a red frame.
        /// </summary>
        public bool IsError
        {
            get { return _isError; }
            set { _isError = value; Invalidate(); }
        }

        /// <summary>
        /// The number of items; it follows the items, so a value set is not kept.
        /// </summary>
        public int ItemCount
        {
            get { return _items.Count; }
            set { }
        }

        public List<string> ListFile
        {
            // Returns the Captions, which are full paths, in disc order, as a new list on each
            // call.
            get { return _items.Select(item => item.Caption).ToList(); }
        }

        public bool isMoveUpEnble
        {
            // IndexOf gives -1 for an item no longer in the list, so a stale CurrMenuItem also
            // disables moving up, as does the first position.
            get { return CurrMenuItem != null && _items.IndexOf(CurrMenuItem) > 0; }
        }

        public bool isMoveDownEnble
        {
            // With three items, index 2 is the last one and moving down is disabled; index 0 or 1
            // enables it.
            get { return CurrMenuItem != null && _items.IndexOf(CurrMenuItem) >= 0 && _items.IndexOf(CurrMenuItem) < _items.Count - 1; }
        }

        /// <summary>
        /// Adds an item for the file. The import calls this from its worker thread, so the item is
        /// made on the list's own thread.
        /// </summary>
        public object AddRange(string fileName, string thumbnailPath, long durationSeconds)
        {
            if (InvokeRequired)
            {
                // Invoke waits for the UI thread, so the calling thread still gets the new item
                // back as an object.
                return Invoke(new Func<string, string, long, object>(AddRange), fileName, thumbnailPath, durationSeconds);
            }
            CustomMenuItem item = new CustomMenuItem(this, fileName, thumbnailPath, durationSeconds);
            // The colour is read only when the item is made; changing ItemFontColor later does not
            // recolour existing items.
            item.ForeColor = ItemFontColor;
            _items.Add(item);
            // The new item is shown but not selected.
            Layout_Items();
            return item;
        }

        /// <summary>
        /// item must be a CustomMenuItem from AddRange. A nonzero AudioDisable passes -1, which
        /// selects the last entry of the item's track list.
        /// </summary>
        public void SetItemAudioStreams(object item, MediaItem mediaItem, bool isVideo)
        {
            if (InvokeRequired)
            {
                // Synchronous, like AddRange, so the combo box is filled before the worker
                // continues.
                Invoke(new Action<object, MediaItem, bool>(SetItemAudioStreams), item, mediaItem, isVideo);
                return;
            }
            ((CustomMenuItem)item).SetAudioStreams(mediaItem.Info.m_AudioStreamCount, mediaItem.AudioDisable != 0 ? -1 : mediaItem.AudioStreamIndex, isVideo);
        }

        public CustomMenuItem GetSelectMenuItem(string fileName)
        {
            // Matches the exact path and returns null when no item has it. With duplicate paths,
            // the earliest item wins.
            return _items.FirstOrDefault(item => item.Caption == fileName);
        }

        public void ClearAll()
        {
            _items.Clear();
            // ClearAll raises neither ClearFile nor MoveUp, unlike RemoveItem.
            CurrMenuItem = null;
            Layout_Items();
        }

        /// <summary>
        /// Removes the selected item; the next one (or the one before, at the end) is selected.
        /// </summary>
        public void ClearFile_Btn_Click(object sender, EventArgs e)
        {
            // With nothing selected, RemoveItem finds index -1 and does nothing.
            RemoveItem(CurrMenuItem);
        }

        public void ItemMoveUp_Btn_Click(object sender, EventArgs e)
        {
            // MoveUp is raised only when the item actually moved; at the top nothing happens.
            if (MoveSelected(-1) && MoveUp != null)
            {
                MoveUp();
            }
        }

        public void ItemMoveDown_Btn_Click(object sender, EventArgs e)
        {
            if (MoveSelected(1) && MoveDown != null)
            {
                MoveDown();
            }
        }

        public void SetDeleteButtonEnabled(bool enabled)
        {
            _deleteButton.Enabled = enabled;
        }

        /// <summary>
        /// The number of items left in the list.
        /// </summary>
        public long getCaptionLength()
        {
            return _items.Count;
        }

        public void setEnble()
        {
            _upButton.Enabled = isMoveUpEnble;
            _downButton.Enabled = isMoveDownEnble;
            _deleteButton.Enabled = CurrMenuItem != null;
        }

        internal void SelectItem(CustomMenuItem selected)
        {
            // Selecting null unhighlights every item and disables up, down and delete.
            if (InvokeRequired)
            {
                Invoke(new Action<CustomMenuItem>(SelectItem), selected);
                return;
            }
            CurrMenuItem = selected;
            foreach (CustomMenuItem item in _items)
            {
                // SetSelected sets both the background and Panelstate, so exactly one item, or
                // none, is marked 2.
                item.SetSelected(item == selected);
            }
            setEnble();
            // The owner refreshes its move commands on MoveUp, as after a move.
            if (MoveUp != null)
            {
                MoveUp();
            }
        }

        internal void RemoveItem(CustomMenuItem item)
        {
            int index = _items.IndexOf(item);
            if (index < 0)
            {
                return;
            }
            _items.RemoveAt(index);
            // Example: removing B from [A, B, C] leaves [A, C], and Math.Min(1, 1) selects C.
            // Removing C at index 2 gives Math.Min(2, 1) = 1 and selects B. An emptied list
            // selects nothing.
            CustomMenuItem next = _items.Count == 0 ? null : _items[Math.Min(index, _items.Count - 1)];
            // The selection changes first, so the MoveUp raised by SelectItem comes before
            // ClearFile. When ClearFile handlers run, CurrMenuItem already holds the replacement.
            SelectItem(next);
            Layout_Items();
            if (ClearFile != null)
            {
                // Passes the removed path and the newly selected path, which is null when the list
                // is now empty.
                ClearFile(item.Caption, next == null ? null : next.Caption);
            }
        }

        internal void OnItemClick(CustomMenuItem item, bool play)
        {
            // The selection and its MoveUp come before the click events.
            SelectItem(item);
            if (play && ItemMouseClick != null)
            {
                ItemMouseClick(item.Caption);
            }
            if (!play && MouseClick != null)
            {
                MouseClick(item.Caption);
            }
        }

        internal void OnClip(CustomMenuItem item)
        {
            SelectItem(item);
            if (PlayStop != null)
            {
                // This path always passes true.
                PlayStop(item.Caption, true);
            }
        }

        internal void OnEffect(CustomMenuItem item)
        {
            SelectItem(item);
            if (PlayEffection != null)
            {
                PlayEffection(item.Caption, true);
            }
        }

        internal void OnAudioStreamChanged(CustomMenuItem item)
        {
            if (AudioStreamChanged != null)
            {
                AudioStreamChanged(item, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_isError)
            {
                // Drawing to Width - 1 and Height - 1 keeps the one-pixel frame inside the client
                // area.
                e.Graphics.DrawRectangle(Pens.Red, 0, 0, Width - 1, Height - 1);
            }
        }

        /// <summary>
        /// step is -1 or 1. Example: with [A, B, C] and B selected, step 1 removes index 1 to give
        /// [A, C], then inserts at 2 to give [A, C, B]. With index 0 and step -1, the bounds check
        /// returns false and nothing changes.
        /// </summary>
        private bool MoveSelected(int step)
        {
            int index = _items.IndexOf(CurrMenuItem);
            if (index < 0 || index + step < 0 || index + step >= _items.Count)
            {
                return false;
            }
            _items.RemoveAt(index);
            _items.Insert(index + step, CurrMenuItem);
            Layout_Items();
            setEnble();
            if (ChangeVideoNum != null)
            {
                // ChangeVideoNum follows the reorder and comes before MoveUp or MoveDown.
                ChangeVideoNum();
            }
            return true;
        }

        private void Layout_Items()
        {
            _itemPanel.SuspendLayout();
            // Every item is re-added in list order, so the panel's child order always matches
            // _items.
            _itemPanel.Controls.Clear();
            for (int i = 0; i < _items.Count; i++)
            {
                // AutoScrollPosition.Y is zero or negative while scrolled, so adding it keeps rows
                // aligned with the current scroll offset. Row i sits at i * 64 from the top of the
                // content.
                _items[i].Location = new Point(0, i * CustomMenuItem.ItemHeight + _itemPanel.AutoScrollPosition.Y);
                _items[i].Width = _itemPanel.ClientSize.Width;
                _itemPanel.Controls.Add(_items[i]);
            }
            _itemPanel.ResumeLayout();
            setEnble();
        }
    }

    /// <summary>
    /// One video of the list: thumbnail (a click plays it), name, kept duration, the audio track
    /// choice, and the clip, effect and delete buttons. Caption is the file's full path.
    /// </summary>
    public class CustomMenuItem : UserControl
    {
        /// <summary>
        /// The row stride that Layout_Items uses; each item is this tall.
        /// </summary>
        public const int ItemHeight = 64;

        private readonly CustomMenu _menu;
        private readonly PictureBox _thumbnail = new PictureBox();
        private readonly Label _name = new Label();
        private readonly Label _duration = new Label();
        private readonly ComboBox _audio = new ComboBox();
        private long _fileDuration;
        private int _panelstate;
        private bool _noAudioChoice;

        internal CustomMenuItem(CustomMenu menu, string fileName, string thumbnailPath, long durationSeconds)
        {
            _menu = menu;
            Caption = fileName;
            Height = ItemHeight;
            _thumbnail.SetBounds(2, 2, 76, 60);
            _thumbnail.SizeMode = PictureBoxSizeMode.Zoom;
            // A missing thumbnail file leaves the picture box empty.
            if (File.Exists(thumbnailPath))
            {
                // Image.FromFile keeps the file open while the image lives. Copying it into a new
                // Bitmap and disposing the original releases the file.
                using (Image image = Image.FromFile(thumbnailPath.Replace('\\', '/')))
                {
                    _thumbnail.Image = new Bitmap(image);
                }
            }
            _name.SetBounds(82, 2, 76, 16);
            _name.Text = Path.GetFileName(fileName);
            _duration.SetBounds(82, 20, 60, 16);
            _audio.SetBounds(82, 40, 60, 20);
            _audio.DropDownStyle = ComboBoxStyle.DropDownList;
            // This also fires when SetAudioStreams fills and selects the list, so setting up the
            // list raises AudioStreamChanged too.
            _audio.SelectedIndexChanged += delegate { _menu.OnAudioStreamChanged(this); };
            Button clip = MakeButton("Clip", 142, 18);
            Button effect = MakeButton("Edit", 142, 40);
            Button delete = MakeButton("x", 160, 0);
            clip.Click += delegate { _menu.OnClip(this); };
            effect.Click += delegate { _menu.OnEffect(this); };
            // Deletes this row whether or not it is selected; RemoveItem then selects the
            // replacement.
            delete.Click += delegate { _menu.RemoveItem(this); };
            _thumbnail.Click += delegate { _menu.OnItemClick(this, true); };
            // Clicks on the background and on the name select without playing; only the thumbnail
            // click plays.
            Click += delegate { _menu.OnItemClick(this, false); };
            _name.Click += delegate { _menu.OnItemClick(this, false); };
            Controls.AddRange(new Control[] { _thumbnail, _name, _duration, _audio });
            FileDuration = durationSeconds;
        }

        public string Caption { get; set; }

        /// <summary>
        /// The chosen audio stream, or -1 for none.
        /// </summary>
        public int AudioStreamIndex
        {
            // For a video, the extra last entry means no audio. Example: two streams give Audio 1,
            // Audio 2, No audio, and index 2 returns -1. With nothing selected, SelectedIndex is
            // already -1.
            get { return _noAudioChoice && _audio.SelectedIndex == _audio.Items.Count - 1 ? -1 : _audio.SelectedIndex; }
        }

        /// <summary>
        /// The kept duration in seconds, shown as hh:mm:ss.
        /// </summary>
        public long FileDuration
        {
            get { return _fileDuration; }
            set
            {
                if (InvokeRequired)
                {
                    // Re-enters this setter on the UI thread.
                    Invoke(new Action(() => FileDuration = value));
                    return;
                }
                _fileDuration = value;
                // The value is cast to int before it is formatted.
                _duration.Text = PublicUntility.ParamLists.returnFullTimes((int)value);
            }
        }

        /// <summary>
        /// 2 marks the item as the selected one.
        /// </summary>
        public int Panelstate
        {
            get { return _panelstate; }
            set
            {
                // Setting 2 goes through the menu so every other item is cleared; any other value
                // is only stored and does not change the background.
                if (value == 2)
                {
                    _menu.SelectItem(this);
                }
                else
                {
                    _panelstate = value;
                }
            }
        }

        internal void SetSelected(bool selected)
        {
            _panelstate = selected ? 2 : 0;
            BackColor = selected ? SystemColors.Highlight : Color.Transparent;
        }

        internal void SetAudioStreams(int count, int selected, bool isVideo)
        {
            _audio.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                _audio.Items.Add("Audio " + (i + 1));
            }
            _noAudioChoice = isVideo;
            if (isVideo)
            {
                _audio.Items.Add("No audio");
            }
            if (_audio.Items.Count > 0)
            {
                // A negative index picks the last entry: "No audio" for a video, otherwise the
                // last stream. Too-large indexes clamp to the last entry. Example: two streams, a
                // video and selected 5 give Math.Min(5, 2) = 2, which is "No audio".
                _audio.SelectedIndex = selected < 0 ? _audio.Items.Count - 1 : Math.Min(selected, _audio.Items.Count - 1);
            }
        }

        private Button MakeButton(string text, int x, int y)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(x, y, 36, 20);
            button.FlatStyle = FlatStyle.Flat;
            Controls.Add(button);
            return button;
        }
    }
}
