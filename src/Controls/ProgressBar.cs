/*
 * Draws a skinnable seek bar and turns mouse drags into seek requests. The knob's pixel position
 * and the second it stands for are converted both ways through TrackRange, the width left for the
 * knob to travel: UpdateKnob goes from seconds to pixels, MoveKnobTo from pixels to seconds.
 * isDragging, true from a left press to its release, stops code-driven updates from moving the
 * knob under the user's hand, and RaiseScoll is the one place the event is raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Seek bar of the players. The knob BtnRect sits at
    /// CurrentSecond * (Width - BtnRect.Width) / VideoSecond, the same formula Clip uses for its
    /// markers. Pressing the bar puts IsMove true and the knob follows the mouse; on release
    /// ScollLactionChange is raised with the second under the mouse while IsMove is still true,
    /// then IsMove goes back to false. Code setting IsMove to true raises ScollLactionChange with
    /// CurrentSecond (Clip's marker release seeks that way). Code setting CurrentSecond moves the
    /// knob only, and not while the user drags it.
    /// </summary>
    public partial class ProgressBar : System.Windows.Forms.UserControl
    {
        public delegate void _ScollLactionChange(int currentValue);
        public event _ScollLactionChange ScollLactionChange;

        /// <summary>
        /// Default 15x15 knob at the left end; the code changes only its X, and Y stays as given
        /// through BtnRect.
        /// </summary>
        private Rectangle btnRect = new Rectangle(0, 0, 15, 15);
        private int currentSecond;
        private int videoSecond;
        private bool isMove;
        /// <summary>
        /// True only between a left press, made while a duration is known, and its release; isMove
        /// is also true over that span and during each RaiseScoll call.
        /// </summary>
        private bool isDragging;
        private bool isHover;

        public ProgressBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public Rectangle BtnRect
        {
            get { return btnRect; }
            // A new knob size changes TrackRange, so the position is worked out again.
            set { btnRect = value; UpdateKnob(); }
        }
        public int CurrentSecond
        {
            get { return currentSecond; }
            set
            {
                currentSecond = value;
                if (!isDragging)
                {
                    UpdateKnob();
                }
            }
        }
        public int VideoSecond
        {
            get { return videoSecond; }
            set { videoSecond = value; UpdateKnob(); }
        }
        public bool IsMove
        {
            get { return isMove; }
            set
            {
                // Seeks only on a false-to-true change made by code: setting true twice in a row,
                // or during a drag, raises nothing.
                bool seek = value && !isMove && !isDragging;
                isMove = value;
                if (seek)
                {
                    // RaiseScoll ends by putting isMove back to false, so IsMove reads false again
                    // right after this set.
                    RaiseScoll(currentSecond);
                }
            }
        }
        public Bitmap PlanBtnDown { get; set; }
        public Bitmap PlanBtnNol { get; set; }
        public Bitmap PlanBtnOn { get; set; }
        public Bitmap PlanLeft { get; set; }
        public Bitmap PlanMid { get; set; }
        public Bitmap PlanMidOn { get; set; }
        public Bitmap PlanRight { get; set; }

        private int TrackRange
        {
            // Clamped at 0 so a bar narrower than the knob gives no negative range.
            get { return Math.Max(0, Width - btnRect.Width); }
        }

        private void UpdateKnob()
        {
            // Seconds to pixels: Width 215 with a 15 px knob gives range 200, and second 30 of 120
            // gives x = 30 * 200 / 120 = 50. The long product avoids int overflow on long videos;
            // with no duration the knob stays at 0.
            int x = videoSecond > 0 ? (int)((long)currentSecond * TrackRange / videoSecond) : 0;
            // Keeps negative seconds, or seconds past VideoSecond, on the track.
            btnRect.X = Math.Max(0, Math.Min(TrackRange, x));
            Invalidate();
        }

        /// <summary>
        /// Centres the knob under the mouse and returns the second it now stands for.
        /// </summary>
        private int MoveKnobTo(int mouseX)
        {
            // Centres the knob on the mouse within the track: the mouse at 107 with a 15 px knob
            // gives X = 100.
            btnRect.X = Math.Max(0, Math.Min(TrackRange, mouseX - btnRect.Width / 2));
            Invalidate();
            // Pixels back to seconds: X 100 on a range of 200 with 120 s gives 60; with no range
            // the result is 0.
            return TrackRange > 0 ? (int)((long)btnRect.X * videoSecond / TrackRange) : 0;
        }

        private void RaiseScoll(int second)
        {
            // isMove stays true while the handlers run, so they can tell a seek from a plain
            // position update.
            isMove = true;
            if (ScollLactionChange != null)
            {
                ScollLactionChange(second);
            }
            isMove = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Without a duration there is nothing to seek to, so the press is ignored.
            if (e.Button == MouseButtons.Left && videoSecond > 0)
            {
                isDragging = true;
                // Set through the field, so the IsMove setter raises no seek on the press; the
                // seek comes on release.
                isMove = true;
                MoveKnobTo(e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (isDragging)
            {
                MoveKnobTo(e.X);
            }
            else if (isHover != btnRect.Contains(e.Location))
            {
                isHover = !isHover;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (isDragging)
            {
                isDragging = false;
                // Written to the field, so the knob stays where MoveKnobTo put it instead of being
                // worked out again from the second.
                currentSecond = MoveKnobTo(e.X);
                RaiseScoll(currentSecond);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isHover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // During a drag the knob follows the mouse, so a resize leaves it alone.
            if (!isDragging)
            {
                UpdateKnob();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int played = btnRect.X + btnRect.Width / 2;
            if (PlanMid != null)
            {
                int h = PlanMid.Height;
                int y = (Height - h) / 2;
                int left = PlanLeft != null ? PlanLeft.Width : 0;
                int right = PlanRight != null ? PlanRight.Width : 0;
                if (PlanLeft != null)
                {
                    g.DrawImage(PlanLeft, 0, y, left, h);
                }
                // PlanMid is stretched between the end caps; PlanMidOn then covers it from the
                // left cap up to the knob's centre.
                g.DrawImage(PlanMid, left, y, Width - left - right, h);
                if (PlanMidOn != null && played > left)
                {
                    g.DrawImage(PlanMidOn, left, y, played - left, h);
                }
                if (PlanRight != null)
                {
                    g.DrawImage(PlanRight, Width - right, y, right, h);
                }
            }
            else
            {
                // Without skin bitmaps the bar is two 4 px strips, centred vertically, in system
                // colours.
                int y = Height / 2 - 2;
                g.FillRectangle(SystemBrushes.ControlDark, 0, y, Width, 4);
                g.FillRectangle(SystemBrushes.Highlight, 0, y, played, 4);
            }

            // PlanBtnDown while dragging and PlanBtnOn on hover; PlanBtnNol otherwise, or when
            // that state's bitmap is missing.
            Bitmap knob = (isDragging ? PlanBtnDown : (isHover ? PlanBtnOn : null)) ?? PlanBtnNol;
            if (knob != null)
            {
                g.DrawImage(knob, btnRect);
            }
            else if (Enabled)
            {
                // With no knob bitmap at all, a disabled bar draws no knob; an enabled one draws
                // an ellipse inset 2 px.
                g.FillEllipse(SystemBrushes.ControlDarkDark, btnRect.X + 2, btnRect.Y + 2, btnRect.Width - 4, btnRect.Height - 4);
            }
        }
    }
}
