/*
 * Shows a set of thumbnail items in a scrolling grid and keeps one of them selected. The caller
 * fills ListSubItem and SubItemCount, then calls AddSubItem, which makes the items the group's
 * child controls and places them; every resize places them again through ChangeLocation. On a left
 * click an item finds its group through Parent, unmarks the item held in the group's
 * NextSelectSubItem, records itself there and then raises its own ItemClick, so the group and its
 * items share that one selection field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Scrolling grid of PicGroupItem thumbnails, SubItemCount per row. Its Controls hold only
    /// the items, so callers can enumerate them as PicGroupItem.
    /// </summary>
    public partial class PicGroup : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Pixels above the first row and between rows; columns get no gap beyond the centring
        /// inside their cell.
        /// </summary>
        private const int Gap = 6;

        public List<PicGroupItem> ListSubItem { get; set; }
        /// <summary>
        /// Set by the items themselves when clicked; the group only stores it.
        /// </summary>
        public PicGroupItem NextSelectSubItem { get; set; }
        /// <summary>
        /// Items per row; zero or a negative value is treated as one column by ChangeLocation.
        /// </summary>
        public int SubItemCount { get; set; }

        /// <summary>
        /// Puts the items of ListSubItem in as child controls and lays them out.
        /// </summary>
        public void AddSubItem()
        {
            SuspendLayout();
            // Clearing first makes a second call replace the earlier items instead of adding to
            // them.
            Controls.Clear();
            // ListSubItem must be set before this call; a null list makes the foreach throw.
            foreach (PicGroupItem item in ListSubItem)
            {
                Controls.Add(item);
            }
            ChangeLocation();
            ResumeLayout();
        }

        /// <summary>
        /// Lays out the visible items again, row by row; hidden items take no cell.
        /// </summary>
        public void ChangeLocation()
        {
            int columns = Math.Max(1, SubItemCount);
            // Each column gets an equal share of the client width, e.g. 300 px with 3 columns
            // gives 100 px cells; any remainder is left unused at the right.
            int cellWidth = ClientSize.Width / columns;
            int y = Gap;
            int rowHeight = 0;
            int column = 0;
            foreach (Control item in Controls)
            {
                // Hidden items take no column and add nothing to the row height, so the visible
                // ones close up.
                if (!item.Visible)
                {
                    continue;
                }
                // Centres the item in its cell: an 80 px item in column 1 of 100 px cells lands at
                // 100 + 10 = 110; an item wider than its cell gets offset 0 and overhangs to the
                // right.
                int x = column * cellWidth + Math.Max(0, (cellWidth - item.Width) / 2);
                // AutoScrollPosition is negative once scrolled, so adding it places items relative
                // to the scrolled content rather than the visible top left.
                item.Location = new Point(x + AutoScrollPosition.X, y + AutoScrollPosition.Y);
                // A row is as tall as its tallest item, so items of mixed heights don't overlap
                // the next row.
                rowHeight = Math.Max(rowHeight, item.Height);
                if (++column == columns)
                {
                    column = 0;
                    y += rowHeight + Gap;
                    rowHeight = 0;
                }
            }
        }

        /// <summary>
        /// Cell width depends on ClientSize.Width, so each resize lays the grid out again.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ChangeLocation();
        }
    }

    /// <summary>
    /// One selectable thumbnail of a PicGroup. A click selects it (the group's previous selection
    /// is cleared) and raises ItemClick with its type, path and mask.
    /// </summary>
    public partial class PicGroupItem : System.Windows.Forms.UserControl
    {
        public delegate void _ItemClick(string itemType, string imagePath, string imageMask);
        public event _ItemClick ItemClick;

        private Image image;
        private string itemType;
        private string imageMask;
        private bool isMouseDown;
        private bool isHover;

        public PicGroupItem(Image image, int width, int height, string itemType, string imagePath, string imageMask)
        {
            // User painting with double buffering, so border changes on hover and click redraw
            // without flicker.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.image = image;
            this.itemType = itemType;
            this.ImagePath = imagePath;
            this.imageMask = imageMask;
            this.Size = new Size(width, height);
            this.Cursor = Cursors.Hand;
        }

        public string ImagePath { get; set; }
        public bool IsMouseDown
        {
            get { return isMouseDown; }
            // Invalidate makes the selection border appear or vanish as soon as the group or a
            // click changes the flag.
            set { isMouseDown = value; Invalidate(); }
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
            // An item outside a PicGroup still marks itself selected but unmarks no other item.
            PicGroup group = Parent as PicGroup;
            if (group != null)
            {
                // Skipping itself keeps the border when the same item is clicked twice.
                if (group.NextSelectSubItem != null && group.NextSelectSubItem != this)
                {
                    group.NextSelectSubItem.IsMouseDown = false;
                }
                group.NextSelectSubItem = this;
            }
            // Selection is updated before ItemClick, so handlers already see this item as
            // selected.
            IsMouseDown = true;
            if (ItemClick != null)
            {
                ItemClick(itemType, ImagePath, imageMask);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null)
            {
                // The picture is inset 3 px on every side, leaving room for the 2 px border drawn
                // at 1 px.
                e.Graphics.DrawImage(image, 3, 3, Width - 6, Height - 6);
            }
            if (isMouseDown || isHover)
            {
                // Selection wins over hover: a selected item keeps the highlight colour even under
                // the mouse.
                using (Pen pen = new Pen(isMouseDown ? SystemColors.Highlight : SystemColors.ControlDark, 2))
                {
                    e.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
                }
            }
        }
    }
}
