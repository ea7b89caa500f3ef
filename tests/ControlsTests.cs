/*
 * Unit tests that build the custom WinForms controls in code, without the rest of the program: the
 * seek bar, the template side bar, the picture group, the slider track and the image button. Mouse
 * input is given by calling Control's protected mouse handlers through reflection, so each
 * control's own override runs with the given coordinates. Each test wires the control's events to
 * a list, a counter or a string, then checks what was raised, in what order, and the state the
 * control shows afterwards. One test shows a real form and pumps its messages, because the event
 * it checks comes only once the control is on screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using daltavik.Controls;
using daltavik.Controls.EditControls;
using Xunit;
using ProgressBar = daltavik.Controls.ProgressBar;

namespace DVDCreater.Tests
{
    /// <summary>
    /// The tests share no fields; each one builds its own controls.
    /// </summary>
    public class ControlsTests
    {
        // Calls a protected Control.On*(MouseEventArgs) override, as a real mouse event would.
        private static void Mouse(Control control, string method, int x, int y)
        {
            // The lookup is on Control and names the one overload that takes a single
            // MouseEventArgs. Because the method is virtual, invoking it still runs the control's
            // own override, just as a real mouse message would.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>
        /// Checks that a drag moves the knob and reports a seek only when released, and that
        /// setting IsMove also reports one.
        /// </summary>
        [Fact]
        public void ProgressBarDragSeeksToTheSecondUnderTheMouse()
        {
            // 403 px bar, 15 px knob: a track of 388 px, one second per pixel.
            ProgressBar bar = new ProgressBar { Size = new Size(403, 15), BtnRect = new Rectangle(0, 0, 15, 15), VideoSecond = 388 };
            // Each entry is the reported second joined to IsMove as it was while the handler ran,
            // so the list shows whether the event came during a drag.
            List<string> seen = new List<string>();
            // The handler reads bar.IsMove when the event is raised, not when it is subscribed.
            bar.ScollLactionChange += s => seen.Add(s + ":" + bar.IsMove);

            // At one pixel per second, second 194 puts the knob's left edge at x 194.
            bar.CurrentSecond = 194;
            Assert.Equal(194, bar.BtnRect.X);

            // A press at x 50 starts the drag.
            Mouse(bar, "OnMouseDown", 50, 7);
            Assert.True(bar.IsMove);
            // The knob is centred under the mouse: 120 less half the 15 px knob (7) gives 113.
            Mouse(bar, "OnMouseMove", 120, 7);
            bar.CurrentSecond = 10;   // the player's timer must not pull the knob during the drag
            // The knob stays at 113 and does not move to second 10, so the drag keeps control of
            // it.
            Assert.Equal(113, bar.BtnRect.X);
            Mouse(bar, "OnMouseUp", 207, 7);

            // Moves raise nothing. The release at 207 raises one event for 207 − 7 = 200, and
            // IsMove is still true while that handler runs.
            Assert.Equal(new[] { "200:True" }, seen);
            Assert.False(bar.IsMove);
            Assert.Equal(200, bar.BtnRect.X);

            // Clip seeks after a marker release by setting IsMove itself.
            bar.CurrentSecond = 30;
            // Setting IsMove raises the event with the current second, here 30.
            bar.IsMove = true;
            // The earlier drag left one entry, so this new report is the second one.
            Assert.Equal("30:True", seen[1]);
        }

        /// <summary>
        /// Checks that a click on a thumbnail's picture and a click on its corner raise different
        /// events, and that the selection passes between thumbnails of different series.
        /// </summary>
        [Fact]
        public void SideBarClickSelectsThumbnailAndRaisesItemOrSettingClick()
        {
            // Both thumbnails are 86 × 68, and their paths are the values the click events carry.
            CustomSideBarSubItem first = new CustomSideBarSubItem(0, null, 86, 68, "a/thum1.jpg", 0);
            CustomSideBarSubItem second = new CustomSideBarSubItem(1, null, 86, 68, "b/thum2.jpg", 0);
            // Each series holds one thumbnail, so the two clicks below land in different series.
            CustomSideBarItem series1 = new CustomSideBarItem(0, "s1", "Series 1", 2, new List<CustomSideBarSubItem> { first }, true);
            CustomSideBarItem series2 = new CustomSideBarItem(1, "s2", "Series 2", 2, new List<CustomSideBarSubItem> { second }, true);
            // The bar is given a size before items are added, so there is room to lay out the
            // series.
            CustomSideBar bar = new CustomSideBar { Size = new Size(202, 409) };
            bar.AddSideBarItem(new[] { series1, null, series2 });   // null: a series that failed to load
            // The first series is given its thumbnail controls; the second is only expanded.
            series1.AddSubItem();
            series2.IsExpand = true;
            List<string> seen = new List<string>();
            foreach (CustomSideBarSubItem sub in new[] { first, second })
            {
                sub.ItemClick += p => seen.Add("item " + p);
                sub.SettingClick += p => seen.Add("setting " + p);
            }

            // A click at (30, 30) is on the picture and raises ItemClick with the path. It also
            // marks the thumbnail as pressed and as its series' selection.
            Mouse(first, "OnMouseClick", 30, 30);
            Assert.True(first.IsMouseDown);
            Assert.Same(first, series1.NextSelectSubItem);
            // A click 6 px in from the bottom-right corner hits the settings area and raises
            // SettingClick instead.
            Mouse(second, "OnMouseClick", 86 - 6, 68 - 6);
            // Selecting the second thumbnail clears the first one even though it is in another
            // series, so only one thumbnail on the bar is down at a time.
            Assert.False(first.IsMouseDown);
            Assert.True(second.IsMouseDown);
            // Each click raised exactly one event, in click order.
            Assert.Equal(new[] { "item a/thum1.jpg", "setting b/thum2.jpg" }, seen);
            // The null entry is skipped, so only the two real series are kept.
            Assert.Equal(2, bar.SideBarItems.Count);
            // The second series is laid out below the first, not over it.
            Assert.True(series2.Top >= series1.Bottom);
        }

        /// <summary>
        /// Checks that SideBarInit fires once and only once after the bar is shown on a form.
        /// </summary>
        [Fact]
        public void SideBarRaisesSideBarInitOnceWhenShown()
        {
            int count = 0;
            // A real form is needed so the bar gets a window handle and shown and paint messages.
            using (Form form = new Form())
            {
                CustomSideBar bar = new CustomSideBar();
                bar.SideBarInit += () => count++;
                form.Controls.Add(bar);
                form.Show();
                // Twenty rounds of message pumping let repeated layout and paint messages run; the
                // count must still be 1 afterwards.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                }
                Assert.Equal(1, count);
            }
        }

        /// <summary>
        /// Checks that the group places its items side by side and that a click selects an item and
        /// reports its type, image and mask.
        /// </summary>
        [Fact]
        public void PicGroupLaysOutItemsAndClickSelectsAndRaisesItemClick()
        {
            // Both items are 114 × 91. In the second item the image and mask paths differ, so the
            // event below shows which one it carries.
            PicGroupItem a = new PicGroupItem(null, 114, 91, "BackGround", "t\\bg1.jpg", "t\\bg1.jpg");
            PicGroupItem b = new PicGroupItem(null, 114, 91, "BackGround", "t\\bg2.jpg", "t\\mask2.jpg");
            // Two items per row fit in the 272 px width.
            PicGroup group = new PicGroup { Size = new Size(272, 378), SubItemCount = 2, ListSubItem = new List<PicGroupItem> { a, b } };
            // AddSubItem turns ListSubItem into child controls.
            group.AddSubItem();
            Assert.Equal(2, group.Controls.Count);
            // Both items are in one row: the same top, with b to the right of a.
            Assert.Equal(a.Top, b.Top);
            Assert.True(b.Left >= a.Right);

            string seen = null;
            // Only b is watched, so the click on a must leave seen null.
            b.ItemClick += (type, path, mask) => seen = type + "|" + path + "|" + mask;
            Mouse(a, "OnMouseClick", 10, 10);
            // Clicking b after a takes the pressed state away from a.
            Mouse(b, "OnMouseClick", 10, 10);
            // The event passes the type, the image path and the mask path in that order.
            Assert.Equal("BackGround|t\\bg2.jpg|t\\mask2.jpg", seen);
            Assert.False(a.IsMouseDown);
            Assert.Same(b, group.NextSelectSubItem);
        }

        /// <summary>
        /// Checks that ValueChanged fires for values set in code, that values are clamped, and that
        /// a mouse drag reports only on release.
        /// </summary>
        [Fact]
        public void PlayProgressBarRaisesValueChangedFromCodeAndMouse()
        {
            // Geometry of Edit's Transparency_Track: 125 of 255 puts the 11 px knob at 41.
            PlayProgressBar track = new PlayProgressBar { Size = new Size(95, 11), ElementOffset_X = 5, ProgressWidth = 85, MaxValue = 255, CanChangeProgressByMouse = true };
            // Counts ValueChanged events across code and mouse changes.
            int changes = 0;
            track.ValueChanged += (s, e) => changes++;
            track.Value = 125;
            Assert.Equal(41, track.ValueBtnRectangle.X);
            // 999 is above MaxValue, so the value is clamped to 255.
            track.Value = 999;
            Assert.Equal(255, track.Value);
            // Both code sets raised ValueChanged, including the clamped one.
            Assert.Equal(2, changes);

            // Without AlwayChangeValue a drag reports once, on release, and ignores code values.
            Mouse(track, "OnMouseDown", 10, 5);
            // Moving does not raise ValueChanged during the drag.
            Mouse(track, "OnMouseMove", 40, 5);
            // A value set in code during the drag is ignored and raises nothing.
            track.Value = 200;
            Assert.Equal(2, changes);
            // The release ends the drag and raises the single event for it.
            Mouse(track, "OnMouseUp", 47, 5);
            Assert.Equal(3, changes);
            // 255 × 37 / 74 is 9435 / 74, which integer division makes 127: 37 of 74 pixels, the
            // middle of the range.
            Assert.Equal(255 * 37 / 74, track.Value);
        }

        /// <summary>
        /// Checks the image swap on Selected and that a click closes the dialog with the button's
        /// result.
        /// </summary>
        [Fact]
        public void ImageButtonSetsFormDialogResultAndShowsDownImageWhileSelected()
        {
            // Two distinct bitmaps, so Assert.Same can tell which one the button shows.
            Bitmap normal = new Bitmap(4, 4), down = new Bitmap(4, 4);
            using (Form form = new Form())
            {
                ImageButton button = new ImageButton { NormalImage = normal, DownImage = down, DialogResult = DialogResult.OK };
                form.Controls.Add(button);
                // While not selected, the button shows NormalImage.
                Assert.Same(normal, button.Image);
                button.Selected = true;
                Assert.Same(down, button.Image);
                // OnClick is called directly, as a real click would be; no mouse position is
                // needed.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
                // The click sets the result on the form that holds the button, although the form
                // was never shown.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
