/*
 * Keeps a PictureBox's Image in step with a button state made of the Enabled, Selected, hover and
 * press flags. Each flag change and each image-property set on the button calls UpdateImage, which
 * asks StateImage for the image and assigns it only when it differs. Two image sources are merged
 * there: the button's own properties first, then the ImageType held in BackControlImage. A click
 * can also hand DialogResult to the parent form before Click is raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Picture-box button that shows one image per state: disabled, pressed (or Selected, like a
    /// tab), hovered, and normal. An image left null falls back to the normal one; with no images
    /// at all it still raises Click. Text, when set, is drawn centred over the image.
    /// </summary>
    public partial class ImageButton : System.Windows.Forms.PictureBox
    {
        public partial class ImageType
        {
            /// <summary>
            /// Second-choice images, read only when the matching property of the button is null;
            /// DisableImage pairs with DisabledImage. Changing these members does not refresh the
            /// shown image until the next state change or property set on the button.
            /// </summary>
            public Image DisableImage { get; set; }
            public Image DownImage { get; set; }
            public Image HoverImage { get; set; }
            public Image NormalImage { get; set; }
            public Image UpImage { get; set; }
        }

        private ImageType backControlImage = new ImageType();
        private Image disabledImage;
        private Image downImage;
        private Image hoverImage;
        private Image normalImage;
        private Image upImage;
        /// <summary>
        /// Kept apart from isDown so it survives mouse-up and mouse-leave, which clear only isDown.
        /// </summary>
        private bool selected;
        private bool isHover;
        private bool isDown;

        public ImageType BackControlImage
        {
            get { return backControlImage; }
            set { backControlImage = value; UpdateImage(); }
        }
        public string ButtonState { get; set; }
        public DialogResult DialogResult { get; set; }
        public Image DisabledImage
        {
            get { return disabledImage; }
            set { disabledImage = value; UpdateImage(); }
        }
        public Image DownImage
        {
            get { return downImage; }
            set { downImage = value; UpdateImage(); }
        }
        public Image HoverImage
        {
            get { return hoverImage; }
            set { hoverImage = value; UpdateImage(); }
        }
        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; UpdateImage(); }
        }
        public Image UpImage
        {
            get { return upImage; }
            set { upImage = value; UpdateImage(); }
        }
        public bool Selected
        {
            get { return selected; }
            set { selected = value; UpdateImage(); }
        }

        /// <summary>
        /// The image for the current state; the direct properties win over BackControlImage.
        /// </summary>
        private Image StateImage()
        {
            // Normal fallback order: NormalImage, BackControlImage.NormalImage, UpImage,
            // BackControlImage.UpImage. Every other state ends in this value, so the result may be
            // null.
            Image normal = normalImage ?? backControlImage.NormalImage ?? upImage ?? backControlImage.UpImage;
            // Checked in order disabled, pressed or selected, hovered. Example: a disabled,
            // selected button with no disabled image shows the normal image, not the down one.
            if (!Enabled)
            {
                return disabledImage ?? backControlImage.DisableImage ?? normal;
            }
            if (isDown || selected)
            {
                return downImage ?? backControlImage.DownImage ?? normal;
            }
            if (isHover)
            {
                return hoverImage ?? backControlImage.HoverImage ?? normal;
            }
            return normal;
        }

        private void UpdateImage()
        {
            Image image = StateImage();
            // Assigning only on a real change avoids resetting the PictureBox image on every mouse
            // event.
            if (Image != image)
            {
                Image = image;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isHover = true;
            UpdateImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isHover = false;
            // Leaving while pressed drops the down image. Re-entering with the button still held
            // shows the hover image, not the down one.
            isDown = false;
            UpdateImage();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button shows the pressed image, while a release of any button clears
            // it.
            if (e.Button == MouseButtons.Left)
            {
                isDown = true;
                UpdateImage();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isDown = false;
            UpdateImage();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            UpdateImage();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Like a Button: a DialogResult other than None is handed to the form before Click runs.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // The form is looked up on each click. With no form, or with DialogResult None, only
            // Click is raised.
            Form form = FindForm();
            if (DialogResult != DialogResult.None && form != null)
            {
                form.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Text is drawn in OnPaint over the image, so a text change needs a repaint.
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (!string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
