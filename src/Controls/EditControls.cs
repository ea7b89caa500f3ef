/*
 * Custom-drawn WinForms controls for the Edit window: a slider, a combo box that can paint an
 * image beside each item, a radio button drawn from per-state images, and a double-buffered panel.
 * The slider and the radio button keep hover and press flags in private fields, set them in their
 * mouse overrides and read them back when painting. Every slider value change, whether from code
 * or from the mouse, goes through SetValue, which clamps the value, moves the knob and may raise
 * ValueChanged. The mouse handlers decide whether that happens during a drag or only at release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls.EditControls
{
    /// <summary>
    /// Slider of the Edit window. The track starts at ElementOffset_X and is ProgressWidth wide;
    /// the knob ValueBtnRectangle sits at
    /// ElementOffset_X + Value * (ProgressWidth - knob width) / MaxValue. Value is kept within
    /// 0..MaxValue and every change raises ValueChanged, as does every value set by code, even an
    /// unchanged one (Edit's fill relies on it to write the fade labels). With
    /// CanChangeProgressByMouse the knob follows a press and drag; with AlwayChangeValue ValueChanged is raised all along the drag,
    /// otherwise once, on release, and values set by code during the drag are ignored (the
    /// player's position updates do not pull the knob from under the mouse).
    /// </summary>
    public partial class PlayProgressBar : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised from three places: SetValue on an actual change when asked to raise, the Value
        /// setter when a set leaves the value unchanged, and OnMouseUp at the end of a drag when
        /// AlwayChangeValue is off.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Only SetValue writes this, and it clamps into 0..maxValue. maxValue starts at 100, so a
        /// fresh slider spans 0..100.
        /// </summary>
        private long currentValue;
        private long maxValue = 100;
        private int elementOffsetX;
        private int progressWidth;
        /// <summary>
        /// Only X is recomputed from the value. Y, Width and Height stay as last assigned, and
        /// Width also shortens the knob's travel (KnobRange).
        /// </summary>
        private Rectangle valueBtnRectangle = new Rectangle(0, 0, 11, 11);
        /// <summary>
        /// True from a left press, taken only with CanChangeProgressByMouse, until the next
        /// mouse-up. While true the knob is shown in its down state.
        /// </summary>
        private bool isDragging;
        private bool isHover;

        public PlayProgressBar()
        {
            // UserPaint with AllPaintingInWmPaint and double buffering lets OnPaint draw the whole
            // control without flicker. ResizeRedraw repaints on resize, so the vertically centred
            // track follows the new Height.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public long Value
        {
            get { return currentValue; }
            set
            {
                // During a drag a code-set value is discarded, not queued, so after release the
                // knob stays where the user dropped it until the next set.
                if (!isDragging || AlwayChangeValue)
                {
                    // SetValue returns without raising when the clamped value equals the current
                    // one, so this check raises exactly once for such a set; a changed value
                    // raises inside SetValue instead. An out-of-range value that clamps to the
                    // current one also takes this path, e.g. 150 with max 100 and value 100.
                    long old = currentValue;
                    SetValue(value, true);
                    if (currentValue == old && ValueChanged != null)
                    {
                        ValueChanged(this, EventArgs.Empty);
                    }
                }
            }
        }
        public long MaxValue
        {
            get { return maxValue; }
            // SetValue clamps the current value into the new range, raising ValueChanged if it
            // drops. UpdateKnob then repositions the knob even when the value stayed put, because
            // the ratio changed. Example: value 80 with max lowered from 100 to 50 becomes 50;
            // with max raised to 200, it stays 80 and the knob moves to 40 % of its travel.
            set { maxValue = value; SetValue(currentValue, true); UpdateKnob(); }
        }
        public bool AlwayChangeValue { get; set; }
        public bool AlwayShowProgressBtn { get; set; }
        public bool CanChangeProgressByMouse { get; set; }
        /// <summary>
        /// This setter, like those of ProgressWidth and ValueBtnRectangle, calls UpdateKnob so the
        /// knob X is recomputed from the new geometry. Any X given in an assigned ValueBtnRectangle
        /// is therefore overwritten.
        /// </summary>
        public int ElementOffset_X
        {
            get { return elementOffsetX; }
            set { elementOffsetX = value; UpdateKnob(); }
        }
        public Image ForeImage { get; set; }
        public Image ProgressBackImage { get; set; }
        public int ProgressHeight { get; set; }
        public int ProgressWidth
        {
            get { return progressWidth; }
            set { progressWidth = value; UpdateKnob(); }
        }
        public Color ValueBtnColor { get; set; }
        public Image ValueBtnImage { get; set; }
        public Rectangle ValueBtnRectangle
        {
            get { return valueBtnRectangle; }
            set { valueBtnRectangle = value; UpdateKnob(); }
        }
        public Image ValueImageBtnDefault { get; set; }
        public Image ValueImageBtnDisabled { get; set; }
        public Image ValueImageBtnDown { get; set; }
        public Image ValueImageBtnOn { get; set; }

        /// <summary>
        /// Pixels the knob's left edge can travel, with the knob width taken off so the knob ends
        /// flush with the track end. Example: width 211 and knob 11 give 200; a track narrower than
        /// the knob gives 0 and pins the knob at the start.
        /// </summary>
        private int KnobRange
        {
            get { return Math.Max(0, progressWidth - valueBtnRectangle.Width); }
        }

        private void SetValue(long newValue, bool raise)
        {
            // Both mouse and code values land in 0..maxValue; with maxValue 0 or less the result
            // is 0.
            newValue = Math.Max(0, Math.Min(maxValue, newValue));
            // An unchanged value ends here without repainting or raising. Callers that need an
            // event for it raise one themselves.
            if (newValue == currentValue)
            {
                return;
            }
            currentValue = newValue;
            UpdateKnob();
            if (raise && ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        private void UpdateKnob()
        {
            // Multiplying before dividing keeps precision in long arithmetic, and the quotient
            // truncates. Example: offset 10, KnobRange 200, value 25 of 100 gives X = 10 +
            // 25*200/100 = 60. A maxValue of 0 is guarded so nothing divides by zero.
            valueBtnRectangle.X = elementOffsetX + (maxValue > 0 ? (int)(currentValue * KnobRange / maxValue) : 0);
            Invalidate();
        }

        private long ValueAt(int mouseX)
        {
            // Subtracting half the knob width centres the knob under the pointer. Clamping maps a
            // pointer left or right of the track to 0 or MaxValue.
            int x = Math.Max(0, Math.Min(KnobRange, mouseX - elementOffsetX - valueBtnRectangle.Width / 2));
            // The inverse of UpdateKnob, truncating. Example: offset 10, knob 11, KnobRange 200,
            // max 100, pointer at 70 gives x = 70-10-5 = 55 and value 55*100/200 = 27.
            return KnobRange > 0 ? x * maxValue / KnobRange : 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CanChangeProgressByMouse && e.Button == MouseButtons.Left)
            {
                isDragging = true;
                // The press itself jumps the knob to the pointer, before any move. It raises only
                // with AlwayChangeValue.
                SetValue(ValueAt(e.X), AlwayChangeValue);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (isDragging)
            {
                // Each move re-maps the pointer, so the knob follows it and stops at the track
                // ends.
                SetValue(ValueAt(e.X), AlwayChangeValue);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (isDragging)
            {
                // Cleared before the final SetValue, so code-set values are accepted again as soon
                // as the release is handled, including those set from the ValueChanged handler
                // below.
                isDragging = false;
                SetValue(ValueAt(e.X), AlwayChangeValue);
                // Without AlwayChangeValue the drag was silent, so one event is raised here even
                // if the released value equals the value before the press.
                if (!AlwayChangeValue && ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
                // Repaints so the down-state knob gives way to the hover or normal one, or is
                // hidden when neither hover nor AlwayShowProgressBtn keeps it.
                Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Hover only decides whether and how the knob is drawn; the repaint shows or hides it
            // as the pointer enters or leaves.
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

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // A ProgressHeight of 0 or less still draws a 1-pixel track.
            int height = Math.Max(1, ProgressHeight);
            // The track is centred vertically: Height 20 and ProgressHeight 4 give Y 8.
            Rectangle track = new Rectangle(elementOffsetX, (Height - height) / 2, progressWidth, height);
            // The filled part ends at the knob centre, so at value 0 it is half a knob wide.
            // Example: knob X 60, width 11, offset 10 gives 60+5-10 = 55 pixels.
            Rectangle done = new Rectangle(track.X, track.Y, valueBtnRectangle.X + valueBtnRectangle.Width / 2 - track.X, height);
            if (ProgressBackImage != null)
            {
                g.DrawImage(ProgressBackImage, track);
            }
            else
            {
                g.FillRectangle(SystemBrushes.ControlDark, track);
            }
            if (ForeImage != null)
            {
                g.DrawImage(ForeImage, done);
            }
            else
            {
                g.FillRectangle(SystemBrushes.Highlight, done);
            }

            // Unless forced on, hovered or dragged, the knob is hidden and the filled track alone
            // shows the value.
            if (!(AlwayShowProgressBtn || isHover || isDragging))
            {
                return;
            }
            // Disabled wins over dragging, and dragging over hover. A state with no image, and the
            // normal state, fall back to ValueImageBtnDefault, then ValueBtnImage.
            Image knob = !Enabled ? ValueImageBtnDisabled : (isDragging ? ValueImageBtnDown : (isHover ? ValueImageBtnOn : null));
            knob = knob ?? ValueImageBtnDefault ?? ValueBtnImage;
            if (knob != null)
            {
                g.DrawImage(knob, valueBtnRectangle);
            }
            else
            {
                // With no image at all the knob is an ellipse in ValueBtnColor, or grey when
                // disabled. The brush is disposed after each paint.
                using (SolidBrush brush = new SolidBrush(Enabled ? ValueBtnColor : SystemColors.GrayText))
                {
                    g.FillEllipse(brush, valueBtnRectangle);
                }
            }
        }
    }

    /// <summary>
    /// Owner-drawn combo box. With ShowImage, an item's NewComboboxItem.Image is drawn before
    /// its text; the selected row is filled with SelectedItemColor and the box edge drawn in
    /// HeaderBorderColor.
    /// </summary>
    public partial class NewCombobox : System.Windows.Forms.ComboBox
    {
        public Color HeaderBorderColor { get; set; }
        public Color SelectedItemColor { get; set; }
        public bool ShowImage { get; set; }
        public Image None { get; set; }
        public Image Redblue { get; set; }
        public Image Greenred { get; set; }
        public Image Yellowblue { get; set; }

        /// <summary>
        /// The images in Effects_3D order: None, Redblue, Greenred, Yellowblue.
        /// </summary>
        public Image[] imageArr
        {
            // A new array on each read, indexed by the Effects_3D values 0..3. Changing an element
            // of the returned array leaves the properties untouched.
            get { return new[] { None, Redblue, Greenred, Yellowblue }; }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // Items are at least 4 pixels taller than the font, and never shorter than ItemHeight.
            e.ItemHeight = Math.Max(ItemHeight, Font.Height + 4);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // Index is -1 when there is no item to draw, such as an empty edit portion;
            // base.OnDrawItem has already raised DrawItem by then.
            if (e.Index < 0)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            // An unset (empty) SelectedItemColor falls back to BackColor even on the selected row.
            using (SolidBrush back = new SolidBrush(selected && !SelectedItemColor.IsEmpty ? SelectedItemColor : BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            object item = Items[e.Index];
            Rectangle textRect = e.Bounds;
            NewComboboxItem comboItem = item as NewComboboxItem;
            // Items that are not NewComboboxItem, or have no image, are drawn as text only,
            // through GetItemText.
            if (ShowImage && comboItem != null && comboItem.Image != null)
            {
                // The image is a square inset one pixel in the row, and the text starts 3 pixels
                // after it. Example: row height 18 gives side 16, the image at X+1..X+16 and the
                // text from X+20.
                int side = e.Bounds.Height - 2;
                e.Graphics.DrawImage(comboItem.Image, e.Bounds.X + 1, e.Bounds.Y + 1, side, side);
                textRect = new Rectangle(e.Bounds.X + side + 4, e.Bounds.Y, e.Bounds.Width - side - 4, e.Bounds.Height);
            }
            TextRenderer.DrawText(e.Graphics, GetItemText(item), Font, textRect, selected ? SystemColors.HighlightText : ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            // The border goes only around the edit portion of the closed box, and only when
            // HeaderBorderColor is set. Width-1 and Height-1 keep the pen's right and bottom lines
            // inside the bounds.
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit && !HeaderBorderColor.IsEmpty)
            {
                using (Pen pen = new Pen(HeaderBorderColor))
                {
                    e.Graphics.DrawRectangle(pen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                }
            }
        }
    }

    /// <summary>
    /// Item bound into NewCombobox (DisplayMember "Text", ValueMember "Value").
    /// </summary>
    public partial class NewComboboxItem
    {
        public int Value { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>
    /// Radio button whose glyph comes from images: the YesBtn* set when checked, the NoBtn* set
    /// when not, by state (disabled, pressed, hovered, normal), falling back to checkRadioBtn /
    /// UnCheckRadioBtn. Without an image it is drawn as a plain radio button.
    /// </summary>
    public partial class NewRadioButton : System.Windows.Forms.RadioButton
    {
        /// <summary>
        /// Read only by GlyphImage. isDown is set by a left press and cleared on release or when
        /// the pointer leaves.
        /// </summary>
        private bool isHover;
        private bool isDown;

        public Image checkRadioBtn { get; set; }
        public Image UnCheckRadioBtn { get; set; }
        public Image NoBtnDisabled { get; set; }
        public Image NoBtnMouseDown { get; set; }
        public Image NoBtnMouseOn { get; set; }
        public Image NoBtnNormal { get; set; }
        public Image YesBtnDisabled { get; set; }
        public Image YesBtnMouseDown { get; set; }
        public Image YesBtnMouseOn { get; set; }
        public Image YesBtnNormal { get; set; }

        private Image GlyphImage()
        {
            Image image;
            if (Checked)
            {
                // Disabled beats pressed and pressed beats hovered. A missing state image falls
                // back to the normal image of the same set, then to checkRadioBtn, or
                // UnCheckRadioBtn below.
                image = !Enabled ? YesBtnDisabled : (isDown ? YesBtnMouseDown : (isHover ? YesBtnMouseOn : YesBtnNormal));
                return image ?? YesBtnNormal ?? checkRadioBtn;
            }
            image = !Enabled ? NoBtnDisabled : (isDown ? NoBtnMouseDown : (isHover ? NoBtnMouseOn : NoBtnNormal));
            return image ?? NoBtnNormal ?? UnCheckRadioBtn;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isHover = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isHover = false;
            isDown = false;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            isDown = e.Button == MouseButtons.Left;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isDown = false;
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Image glyph = GlyphImage();
            // With no image for the current state, the standard radio button painting is used.
            if (glyph == null)
            {
                base.OnPaint(pevent);
                return;
            }
            // The background is painted here because base.OnPaint is skipped on this path.
            OnPaintBackground(pevent);
            // The glyph is drawn at its own size at the left, vertically centred: Height 24 and a
            // 16-pixel glyph give y 4. The text starts 3 pixels to its right.
            int y = (Height - glyph.Height) / 2;
            pevent.Graphics.DrawImage(glyph, 0, y, glyph.Width, glyph.Height);
            Rectangle textRect = new Rectangle(glyph.Width + 3, 0, Width - glyph.Width - 3, Height);
            TextRenderer.DrawText(pevent.Graphics, Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>
    /// Panel painted through a back buffer, so the preview does not flicker.
    /// </summary>
    public partial class DoubleBufferedPanel : System.Windows.Forms.Panel
    {
        public DoubleBufferedPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
