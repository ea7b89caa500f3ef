/*
 * End-to-end test of the Edit dialog against the whole program, started by Ui.StartTrial, whose
 * thread is returned for Ui.Quit. It imports two generated videos of different frame sizes and
 * opens the dialog on the first. It then sets a 3D effect, crop, rotation, volume and a text
 * watermark through the dialog's fields and handlers, applies the watermark to all items, and
 * checks the values stored on both items' MediaItem. It then reopens the dialog to see the stored
 * values shown again, and checks that the shared player is restarted at the end of playback only
 * while the dialog is open.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using daltavik.client.DVDCreater;
using daltavik.Controls;
using daltavik.Controls.EditControls;
using PublicUntility;
using Xunit;

namespace DVDCreater.Tests
{
    /// <summary>
    /// Every control is reached through the Ui helpers by field or handler name.
    /// </summary>
    public class EditTests
    {
        /// <summary>
        /// One long test, because each step relies on the program state the one before left.
        /// </summary>
        [Fact]
        public void EditStoresCropRotationVolumeAndTextWatermarkAppliesItToAllAndShowsItAgain()
        {
            string first = Media.Video("edit-a.mp4", 3);
            // The second video is 640 × 480 against the default 320 × 240 of the first, so the
            // watermark has to be rescaled for it.
            string second = Media.Video("edit-b.mp4", 2, true, "640x480");
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            Ui.Import(main, first, second);

            // Open returns the dialog once it has loaded for the first video.
            Edit edit = Open(main, first);
            // Each choice once, under its name; the fade labels show the fresh item's 0 s.
            string[] zoom = Ui.On(edit, () => ((NewComboboxItem[])Ui.Field<ComboBox>(edit, "ViewTypesBox").DataSource).Select(i => i.Text).ToArray());
            // Each zoom choice appears once, in this order.
            Assert.Equal(new[] { "Original", "4:3", "16:9" }, zoom);
            Assert.Equal("None Gray", Ui.On(edit, () => string.Join(" ", ((NewComboboxItem[])Ui.Field<ComboBox>(edit, "EffectBox").DataSource).Take(2).Select(i => i.Text))));
            Assert.Equal("0s", Ui.On(edit, () => Ui.Field<Control>(edit, "ShowFadeInLab").Text));
            // Red/blue 3D: the depth passes the slider's middle (depth 0) on its way to 250 (depth 5).
            PlayProgressBar depth = Ui.Field<PlayProgressBar>(edit, "EffectDepth_Track");
            // The 3D effect is chosen before its depth is set, so the depth belongs to the
            // red/blue effect.
            Ui.On(edit, () => Ui.Field<NewCombobox>(edit, "EffectBox_3d").SelectedValue = (int)Effects_3D.Redblue);
            Ui.On(edit, () => depth.Value = 200);
            Ui.On(edit, () => depth.Value = 250);
            // A left crop of 40 on the 320 × 240 video leaves 280 × 240.
            Ui.On(edit, () => Ui.Field<NumericUpDown>(edit, "LeftNum").Value = 40);
            // One clockwise turn is stored as Angle_270, as asserted below.
            Ui.Click(edit, "ClockwiseVideoBtn_Click");
            // One volume step takes the volume from 1.0 to 1.1.
            Ui.Click(edit, "btn_addVol_Click");
            Ui.Click(edit, "TabWatermarkBtn_Click");
            Panel crop = Ui.Field<Panel>(edit, "TabCropPanel"), watermark = Ui.Field<Panel>(edit, "TabWatermarkPanel");
            // The watermark panel takes the crop panel's place: shown at the same location while
            // the crop panel is hidden.
            Assert.True(Ui.On(edit, () => watermark.Visible && !crop.Visible && watermark.Location == crop.Location));
            Ui.On(edit, () =>
            {
                Ui.Field<RadioButton>(edit, "rbTextType").Checked = true;
                // Setting Checked in code does not raise Click, so the click handler is called by
                // hand to switch to text.
                Ui.Call(edit, "rbNone_Click", Ui.Field<RadioButton>(edit, "rbTextType"), EventArgs.Empty);
                Ui.Field<TextBox>(edit, "WaterText").Text = "Hello";
                // The player reports the watermark's place and size (x 100, y 50, 80 x 20).
                Message moved = Message.Create(edit.Handle, 0x07EC, (IntPtr)((100 << 16) | 50), (IntPtr)((80 << 16) | 20));
                // The message is handed to DefWndProc directly rather than sent, and the result is
                // returned so Ui.On has a value.
                return Ui.Call(edit, "DefWndProc", moved);
            });
            // Apply to all copies the watermark to the second item; OK then saves and closes the
            // dialog.
            Ui.Click(edit, "ApplytoallBtn_Click");
            Ui.Click(edit, "OkBtn_Click");
            // Saving may show FrmProcess, so the wait also covers that form closing.
            Ui.WaitUntil(() => !edit.Visible && !Ui.OpenForms().OfType<FrmProcess>().Any());

            MediaItem a = ParamLists.ListFileInfo[first].MediaItem;
            // CropX 40, width 320 − 40 = 280, and the full height of 240.
            Assert.Equal(new[] { 40, 280, 240 }, new[] { a.CropX, a.CropW, a.CropH });
            Assert.Equal(RotateAngles.Angle_270, a.RotateAngle);
            Assert.Equal(1.1f, a.Volume, 3);
            // The depth of 250 is stored as argument 5.
            Assert.Equal(new[] { (int)Effects_3D.Redblue, 5 }, new[] { (int)a.EffectID_3d, a.PEffectArgs_3D.arg1 });
            Assert.Equal(ffPlayer.Water_Type.Text, a.WaterMarkInfo.watermartType);
            Assert.Equal("Hello", a.WaterMarkInfo.waterText);
            Assert.Equal(2, ParamLists.ListFileInfo[first].WatermarkSelect);
            // The second item (640 x 480, not cropped) gets the mark scaled from the first one's crop.
            ffPlayer.WatermarkInfo b = ParamLists.ListFileInfo[second].MediaItem.WaterMarkInfo;
            Assert.Equal("Hello", b.waterText);
            Assert.Equal(new[] { 640 * 80 / 280, 480 * 20 / 240, 640 * (100 - 40) / 280, 480 * 50 / 240 }, new[] { b.water_W, b.water_H, b.water_X, b.water_Y });
            Assert.Equal(2, ParamLists.ListFileInfo[second].WatermarkSelect);
            // Apply to all does not carry the volume, so the second item keeps 1.
            Assert.Equal(1f, ParamLists.ListFileInfo[second].MediaItem.Volume);

            // Reopening on the first video loads its stored values back into the controls.
            edit = Open(main, first);
            object[] shown = Ui.On(edit, () => new object[]
            {
                Ui.Field<NumericUpDown>(edit, "LeftNum").Value, Ui.Field<PlayProgressBar>(edit, "Volume_Track").Value,
                Ui.Field<RadioButton>(edit, "rbTextType").Checked, Ui.Field<TextBox>(edit, "WaterText").Text, Ui.Field<PlayProgressBar>(edit, "EffectDepth_Track").Value
            });
            // Equal on object[] also compares the boxed types, so each value must be given as
            // decimal, long, bool or string to match the control.
            Assert.Equal(new object[] { 40m, 110L, true, "Hello", 250L }, shown);
            // The open dialog restarts the shared player when its playback ends; once closed, it does not.
            Ui.On(edit, () => VideoPlay.VideoPlayer.PlayState = ParamLists.PlayerStatus.Over);
            Assert.Equal(ParamLists.PlayerStatus.Start, VideoPlay.VideoPlayer.PlayState);
            Ui.Click(edit, "ExitBtn_Click");
            Ui.WaitUntil(() => !edit.Visible);
            // After closing, the same end-of-play state is set from the main window and is not
            // turned back to Start.
            Ui.On(main, () => VideoPlay.VideoPlayer.PlayState = ParamLists.PlayerStatus.Over);
            Assert.Equal(ParamLists.PlayerStatus.Over, VideoPlay.VideoPlayer.PlayState);
            Ui.Quit(main, program);
        }

        /// <summary>
        /// The menu handler is posted with the video, and the dialog is returned once its TitleLab
        /// has loaded.
        /// </summary>
        private static Edit Open(MainForm main, string video)
        {
            Ui.Post(main, () => Ui.Call(main, "customMenu1_PlayEffection", video, true));
            return Ui.WaitForLoaded<Edit>("TitleLab");
        }
    }
}
