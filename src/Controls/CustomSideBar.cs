/*
 * Shows template series as collapsible groups stacked in a scrolling bar. CustomSideBar places
 * each CustomSideBarItem below the previous one by its current height. Clicking a group's header
 * toggles IsExpand, which lays out the thumbnails in a grid inside innerPanel, resizes the group
 * and asks the bar to restack. Each CustomSideBarSubItem knows its group through Owner, which the
 * group's constructor sets. On a click, a thumbnail clears the highlight of the other thumbnails
 * in the bar (or only in its group when that group is not on a bar) before raising ItemClick or
 * SettingClick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Scrolling side bar of template series, stacked top to bottom. SideBarInit is raised once,
    /// after the control is loaded, through BeginInvoke so that the handler (which waits for the
    /// template list) runs from the message loop and not inside the form's construction.
    /// </summary>
    public partial class CustomSideBar : System.Windows.Forms.UserControl
    {
        public delegate void _SideBarInit();
        public event _SideBarInit SideBarInit;

        /// <summary>
        /// The groups in display order; LayoutItems stacks exactly these.
        /// </summary>
        private readonly List<CustomSideBarItem> sideBarItems = new List<CustomSideBarItem>();
        private bool initRaised;

        public CustomSideBar()
        {
            AutoScroll = true;
        }

        public List<CustomSideBarItem> ListItem { get; set; }
        public List<CustomSideBarItem> SideBarItems
        {
            get { return sideBarItems; }
        }

        /// <summary>
        /// Adds the series groups (null entries, series that failed to load, are skipped).
        /// </summary>
        public void AddSideBarItem(CustomSideBarItem[] items)
        {
            foreach (CustomSideBarItem item in items)
            {
                if (item != null)
                {
                    sideBarItems.Add(item);
                    Controls.Add(item);
                }
            }
            // Restacks all groups, including the ones added earlier.
            LayoutItems();
        }

        internal void LayoutItems()
        {
            // y adds up the heights. Example: groups of height 26 and 120 are placed at 0 and 26,
            // and a third one at 146.
            int y = 0;
            foreach (CustomSideBarItem item in sideBarItems)
            {
                // AutoScrollPosition is zero or negative while scrolled, so adding it places
                // groups in scrolled coordinates. Each group spans the full client width.
                item.Bounds = new Rectangle(AutoScrollPosition.X, y + AutoScrollPosition.Y, ClientSize.Width, item.Height);
                y += item.Height;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The flag keeps the event to a single raise even if OnLoad runs again.
            if (!initRaised)
            {
                initRaised = true;
                // The event field is read only when the queued call runs, so handlers attached
                // after OnLoad but before that are still called.
                BeginInvoke(new MethodInvoker(delegate
                {
                    if (SideBarInit != null)
                    {
                        SideBarInit();
                    }
                }));
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Groups are refitted to the new width and restacked.
            LayoutItems();
        }
    }

    /// <summary>
    /// One series: a caption header and, when expanded, its thumbnails in innerPanel, laid out
    /// in the given number of columns. Clicking the header expands or collapses it. Sub items are
    /// put into innerPanel by AddSubItem (expanding does that too).
    /// </summary>
    public partial class CustomSideBarItem : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The clickable header strip, and also the height of a collapsed group.
        /// </summary>
        private const int HeaderHeight = 26;
        private const int Gap = 6;

        private readonly string caption;
        private readonly int columns;
        private bool isExpand;
        private bool subItemsAdded;

        public CustomSideBarItem(int index, string name, string caption, int columns, List<CustomSideBarSubItem> subItems, bool isExpand)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            this.Name = name;
            this.caption = caption;
            // Columns below 1 are treated as 1, which keeps the cell-width division in AddSubItem
            // from dividing by zero.
            this.columns = Math.Max(1, columns);
            this.ListSubItem = subItems;
            // Only stored here: innerPanel stays hidden and the height stays at the header until
            // AddSubItem runs.
            this.isExpand = isExpand;
            foreach (CustomSideBarSubItem subItem in subItems)
            {
                subItem.Owner = this;
            }
            innerPanel = new Panel();
            innerPanel.Location = new Point(0, HeaderHeight);
            innerPanel.Visible = false;
            Controls.Add(innerPanel);
            Height = HeaderHeight;
        }

        public List<CustomSideBarSubItem> ListSubItem { get; set; }
        public CustomSideBarSubItem NextSelectSubItem { get; set; }
        public bool IsExpand
        {
            get { return isExpand; }
            set
            {
                isExpand = value;
                if (value)
                {
                    // Each expand rebuilds the whole grid at the current width.
                    AddSubItem();
                }
                else
                {
                    UpdateHeight();
                }
            }
        }
        public Panel innerPanel;

        /// <summary>
        /// Puts the sub items into innerPanel, columns per row, each centred in its cell.
        /// </summary>
        public void AddSubItem()
        {
            innerPanel.SuspendLayout();
            innerPanel.Controls.Clear();
            // Example: Width 200 and 3 columns give 66-pixel cells, so a 60-pixel thumbnail in
            // column 1 lands at 66 + 3 = 69.
            int cellWidth = Width / columns;
            int y = Gap;
            for (int i = 0; i < ListSubItem.Count; i++)
            {
                CustomSideBarSubItem subItem = ListSubItem[i];
                int column = i % columns;
                if (column == 0 && i > 0)
                {
                    // A new row starts below the previous item's height plus Gap, so the row
                    // height comes from the last item of the row above.
                    y += ListSubItem[i - 1].Height + Gap;
                }
                subItem.Location = new Point(column * cellWidth + Math.Max(0, (cellWidth - subItem.Width) / 2), y);
                innerPanel.Controls.Add(subItem);
            }
            if (ListSubItem.Count > 0)
            {
                // Adds the last row's height and a bottom gap; an empty list gives a panel height
                // of just Gap (6).
                y += ListSubItem[ListSubItem.Count - 1].Height + Gap;
            }
            innerPanel.Size = new Size(Width, y);
            innerPanel.ResumeLayout();
            subItemsAdded = true;
            UpdateHeight();
        }

        private void UpdateHeight()
        {
            // The group counts as open only when it is expanded and has been laid out at least
            // once.
            bool open = isExpand && subItemsAdded;
            innerPanel.Visible = open;
            Height = HeaderHeight + (open ? innerPanel.Height : 0);
            CustomSideBar bar = Parent as CustomSideBar;
            if (bar != null)
            {
                // The bar restacks so the groups below follow the new height.
                bar.LayoutItems();
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Only the panel's width follows; cell positions are not recomputed until AddSubItem
            // runs again.
            innerPanel.Width = Width;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Only the header toggles; clicks below it land on innerPanel and its thumbnails.
            if (e.Button == MouseButtons.Left && e.Y < HeaderHeight)
            {
                // Toggles the visible state rather than the stored flag. A group made with
                // isExpand true but never laid out looks closed, so the first click expands it.
                IsExpand = !(isExpand && subItemsAdded);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, header);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
            int mid = HeaderHeight / 2;
            // A down-pointing arrow when open, a right-pointing one when closed.
            Point[] arrow = isExpand && subItemsAdded
                ? new[] { new Point(8, mid - 2), new Point(16, mid - 2), new Point(12, mid + 3) }
                : new[] { new Point(10, mid - 4), new Point(15, mid), new Point(10, mid + 4) };
            e.Graphics.FillPolygon(SystemBrushes.ControlText, arrow);
            TextRenderer.DrawText(e.Graphics, caption, Font, new Rectangle(22, 0, Width - 22, HeaderHeight), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>
    /// One template thumbnail. A click selects it (every other thumbnail of the side bar is
    /// unselected) and raises ItemClick with ThumbnailName; a click on the small settings box in
    /// the bottom right corner raises SettingClick instead.
    /// </summary>
    public partial class CustomSideBarSubItem : System.Windows.Forms.UserControl
    {
        public delegate void _ItemClick(string filePath);
        public delegate void _SettingClick(string filePath);
        public event _ItemClick ItemClick;
        public event _SettingClick SettingClick;

        private readonly Image thumbnail;
        private bool isMouseDown;
        private bool isHover;

        internal CustomSideBarItem Owner;

        public CustomSideBarSubItem(int index, Image thumbnail, int width, int height, string thumbnailName, int state)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.thumbnail = thumbnail;
            this.ThumbnailName = thumbnailName;
            this.Size = new Size(width, height);
            this.Cursor = Cursors.Hand;
        }

        public string ThumbnailName { get; set; }
        public bool IsMouseDown
        {
            get { return isMouseDown; }
            set { isMouseDown = value; Invalidate(); }
        }

        private Rectangle SettingRect
        {
            // A 16-pixel square 2 pixels in from the bottom-right corner; for a 100 x 80 thumbnail
            // it starts at (82, 62).
            get { return new Rectangle(Width - 18, Height - 18, 16, 16); }
        }

        private void SelectThis()
        {
            // Falls back to only its own group when that group is not placed on a CustomSideBar.
            CustomSideBar bar = Owner != null ? Owner.Parent as CustomSideBar : null;
            IEnumerable<CustomSideBarItem> groups = bar != null ? bar.SideBarItems : new List<CustomSideBarItem> { Owner };
            foreach (CustomSideBarItem group in groups)
            {
                foreach (CustomSideBarSubItem subItem in group.ListSubItem)
                {
                    if (subItem != this)
                    {
                        // Setting IsMouseDown repaints each cleared thumbnail, so its frame
                        // disappears at once.
                        subItem.IsMouseDown = false;
                    }
                }
            }
            // Records the last clicked thumbnail for this group only; other groups keep their
            // value.
            Owner.NextSelectSubItem = this;
            IsMouseDown = true;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isHover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isHover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Selection comes first, so a click on the settings box also selects the thumbnail.
            SelectThis();
            // The hit test does not depend on hover, so the box's area raises SettingClick even
            // when it is not drawn.
            if (SettingRect.Contains(e.Location))
            {
                if (SettingClick != null)
                {
                    SettingClick(ThumbnailName);
                }
            }
            else if (ItemClick != null)
            {
                ItemClick(ThumbnailName);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (thumbnail != null)
            {
                g.DrawImage(thumbnail, 3, 3, Width - 6, Height - 6);
            }
            if (isMouseDown || isHover)
            {
                // A selected thumbnail gets the highlight colour, a hovered one a dark frame; the
                // pen is 2 pixels wide.
                using (Pen pen = new Pen(isMouseDown ? SystemColors.Highlight : SystemColors.ControlDark, 2))
                {
                    g.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
                }
                Rectangle box = SettingRect;
                g.FillRectangle(SystemBrushes.Highlight, box);
                for (int i = 0; i < 3; i++)
                {
                    // Draws three 2 x 2 dots at x + 3, + 7 and + 11, centred vertically in the
                    // box.
                    g.FillRectangle(SystemBrushes.HighlightText, box.X + 3 + i * 4, box.Y + 7, 2, 2);
                }
            }
        }
    }
}
