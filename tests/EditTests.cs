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
    public class EditTests
    {
        [Fact]
        public void EditStoresCropRotationVolumeAndTextWatermarkAppliesItToAllAndShowsItAgain()
        {
            string first = Media.Video("edit-a.mp4", 3);
            string second = Media.Video("edit-b.mp4", 2, true, "640x480");
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            Ui.Import(main, first, second);

            Edit edit = Open(main, first);
            Ui.On(edit, () => Ui.Field<NumericUpDown>(edit, "LeftNum").Value = 40);
            Ui.Click(edit, "ClockwiseVideoBtn_Click");
            Ui.Click(edit, "btn_addVol_Click");
            Ui.Click(edit, "TabWatermarkBtn_Click");
            Panel crop = Ui.Field<Panel>(edit, "TabCropPanel"), watermark = Ui.Field<Panel>(edit, "TabWatermarkPanel");
            Assert.True(Ui.On(edit, () => watermark.Visible && !crop.Visible && watermark.Location == crop.Location));
            Ui.On(edit, () =>
            {
                Ui.Field<RadioButton>(edit, "rbTextType").Checked = true;
                Ui.Call(edit, "rbNone_Click", Ui.Field<RadioButton>(edit, "rbTextType"), EventArgs.Empty);
                Ui.Field<TextBox>(edit, "WaterText").Text = "Hello";
                // The player reports the watermark's place and size (x 100, y 50, 80 x 20).
                Message moved = Message.Create(edit.Handle, 0x07EC, (IntPtr)((100 << 16) | 50), (IntPtr)((80 << 16) | 20));
                return Ui.Call(edit, "DefWndProc", moved);
            });
            Ui.Click(edit, "ApplytoallBtn_Click");
            Ui.Click(edit, "OkBtn_Click");
            Ui.WaitUntil(() => !edit.Visible && !Ui.OpenForms().OfType<FrmProcess>().Any());

            MediaItem a = ParamLists.ListFileInfo[first].MediaItem;
            Assert.Equal(new[] { 40, 280, 240 }, new[] { a.CropX, a.CropW, a.CropH });
            Assert.Equal(RotateAngles.Angle_270, a.RotateAngle);
            Assert.Equal(1.1f, a.Volume, 3);
            Assert.Equal(ffPlayer.Water_Type.Text, a.WaterMarkInfo.watermartType);
            Assert.Equal("Hello", a.WaterMarkInfo.waterText);
            Assert.Equal(2, ParamLists.ListFileInfo[first].WatermarkSelect);
            // The second item (640 x 480, not cropped) gets the mark scaled from the first one's crop.
            ffPlayer.WatermarkInfo b = ParamLists.ListFileInfo[second].MediaItem.WaterMarkInfo;
            Assert.Equal("Hello", b.waterText);
            Assert.Equal(new[] { 640 * 80 / 280, 480 * 20 / 240, 640 * (100 - 40) / 280, 480 * 50 / 240 }, new[] { b.water_W, b.water_H, b.water_X, b.water_Y });
            Assert.Equal(2, ParamLists.ListFileInfo[second].WatermarkSelect);
            Assert.Equal(1f, ParamLists.ListFileInfo[second].MediaItem.Volume);

            edit = Open(main, first);
            object[] shown = Ui.On(edit, () => new object[]
            {
                Ui.Field<NumericUpDown>(edit, "LeftNum").Value, Ui.Field<PlayProgressBar>(edit, "Volume_Track").Value,
                Ui.Field<RadioButton>(edit, "rbTextType").Checked, Ui.Field<TextBox>(edit, "WaterText").Text
            });
            Assert.Equal(new object[] { 40m, 110L, true, "Hello" }, shown);
            Ui.Click(edit, "ExitBtn_Click");
            Ui.WaitUntil(() => !edit.Visible);
            Ui.Quit(main, program);
        }

        private static Edit Open(MainForm main, string video)
        {
            Ui.Post(main, () => Ui.Call(main, "customMenu1_PlayEffection", video, true));
            return Ui.WaitForLoaded<Edit>("TitleLab");
        }
    }
}
