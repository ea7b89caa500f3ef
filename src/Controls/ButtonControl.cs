/*
 * Draws a skinned button entirely by itself. The mouse overrides keep hover and pressed flags and
 * invalidate on every change. OnPaint then picks one of eight images, chosen by the enabled,
 * pressed and hover states and by the ButtonState set, stretches it over the client area and
 * centres the caption on top. Setting ButtonState or Caption also repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Skinned button with one image per mouse state. ButtonState "Normal" uses the plain set,
    /// any other state the Changed* set. Caption is drawn centred over the image.
    /// </summary>
    public partial class ButtonControl : System.Windows.Forms.UserControl
    {
        private string buttonState = "Normal";
        private string caption = "";
        private bool isHover;
        private bool isDown;

        public ButtonControl()
        {
            // With UserPaint, AllPaintingInWmPaint and double buffering, OnPaint alone draws the
            // control, so the background is not erased separately. SupportsTransparentBackColor
            // allows a transparent BackColor.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        public string ButtonState
        {
            get { return buttonState; }
            set { buttonState = value; Invalidate(); }
        }
        public string Caption
        {
            get { return caption; }
            set { caption = value; Invalidate(); }
        }
        public bool LabHint { get; set; }
        public Image DisabledImage { get; set; }
        public Image ChangedDisabledImage { get; set; }
        public Image DownImage { get; set; }
        public Image ChangedDownImage { get; set; }
        public Image HoverImage { get; set; }
        public Image ChangedHoverImage { get; set; }
        public Image NormalImage { get; set; }
        public Image ChangedNormalImage { get; set; }

        private Image StateImage()
        {
            // Any value other than exactly "Normal" selects the Changed* set, including null or a
            // different letter case.
            bool normalSet = buttonState == "Normal";
            // The checks run in priority order: disabled beats pressed, pressed beats hover, and
            // hover beats normal. A disabled button under the mouse still shows its disabled
            // image.
            if (!Enabled)
            {
                return normalSet ? DisabledImage : ChangedDisabledImage;
            }
            if (isDown)
            {
                return normalSet ? DownImage : ChangedDownImage;
            }
            if (isHover)
            {
                return normalSet ? HoverImage : ChangedHoverImage;
            }
            return normalSet ? NormalImage : ChangedNormalImage;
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
            // The pressed flag is cleared too, so dragging off with the button held no longer
            // shows the down image.
            isDown = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only a left press shows the down image; a press with any other button clears the
            // flag.
            isDown = e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // An unset state image falls back to the plain NormalImage, even in the Changed set.
            // With neither image, only the caption is drawn.
            Image image = StateImage() ?? NormalImage;
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
            }
            if (!string.IsNullOrEmpty(caption))
            {
                TextRenderer.DrawText(e.Graphics, caption, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
