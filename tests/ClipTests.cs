/*
 * Drives the clip dialog of a running program: a generated six-second video is imported, its start
 * and end markers are dragged through the dialog's own mouse handlers, and the shown times, stored
 * positions, list totals, capacity label and regenerated thumbnail are checked. The video is then
 * reopened to confirm that Cancel throws away a new drag, and a half-second video checks where the
 * markers start. Open posts the list's play/stop call onto the main form's thread and waits for
 * the dialog to load.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using daltavik.client.DVDCreater;
using daltavik.Controls;
using PublicUntility;
using Xunit;
using ProgressBar = daltavik.Controls.ProgressBar;

namespace DVDCreater.Tests
{
    public class ClipTests
    {
        [Fact]
        public void ClipKeepsTheChosenPartAndTheListShowsItsDurationAndCancelKeepsIt()
        {
            string video = Media.Video("clip-a.mp4", 6);
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            CustomMenu list = Ui.Field<CustomMenu>(main, "customMenu1");
            Ui.Import(main, video);

            Clip clip = Open(main, video);
            Ui.Click(clip, "Pause_IB_Click");
            string[] shown = Ui.On(clip, () =>
            {
                ProgressBar bar = Ui.Field<ProgressBar>(clip, "progressBar");
                Control left = Ui.Field<Control>(clip, "LeftButtom_IB");
                Control right = Ui.Field<Control>(clip, "RightButtom_IB");
                // Pixels the thumb can travel, so n seconds of six sit at n*track/6; the +5 makes
                // the division round up, e.g. track 601 gives (1202+5)/6 = 201 for 2 s.
                int track = bar.Width - bar.BtnRect.Width;
                // The markers are dragged to 2 s and 5 s of the 6 s video (the right one sits a
                // marker and a thumb further right and counts one second more).
                Drag(clip, "LeftButtom_IB", (2 * track + 5) / 6 - left.Left);
                Drag(clip, "RightButtom_IB", left.Width + bar.BtnRect.Width + (4 * track + 5) / 6 - right.Left);
                return new[] { "StartMsg_Label", "EndMsg_Label", "DurationMsg_Label" }.Select(n => Ui.Field<Control>(clip, n).Text).ToArray();
            });
            Assert.Equal(new[] { "00:00:02", "00:00:05", "00:00:03" }, shown);
            string thumbnail = ParamLists.ListFileInfo[video].MediaItem.Info.m_Thumbnail;
            Ui.Click(clip, "OK_IB_Click");
            CustomMenuItem item = Ui.On(main, () => list.CurrMenuItem);
            // The list item's duration label updates later, so it is polled rather than read once.
            Ui.WaitUntil(() => Ui.On(main, () => Ui.Field<Label>(item, "_duration").Text) == "00:00:03");
            MediaItem kept = ParamLists.ListFileInfo[video].MediaItem;
            // Positions are in millionths of a second, so 2 s and 5 s are stored as 2000000 and
            // 5000000.
            Assert.Equal(new[] { 2000000L, 5000000L }, new[] { kept.MediaStartPos, kept.MediaEndPos });
            Assert.Equal(3, ParamLists.ListFileInfo.AllDurationSeconds);
            // The total size is the kept three seconds times the list's fixed per-second rate.
            Assert.Equal(3 * FileItemInfoList.BytesPerSecond, ParamLists.ListFileInfo.AllSize);
            Assert.StartsWith("2.4MB / ", Ui.On(main, () => Ui.Field<CustControls.DRMLabel>(main, "capacity_label").Text));
            // Progress forms are waited out so the thumbnail comparison runs after their work is
            // done.
            Ui.WaitUntil(() => !Ui.OpenForms().OfType<FrmProcess>().Any());
            Assert.NotEqual(thumbnail, ParamLists.ListFileInfo[video].MediaItem.Info.m_Thumbnail);

            clip = Open(main, video);
            Assert.Equal("00:00:03", Ui.On(clip, () => Ui.Field<Control>(clip, "DurationMsg_Label").Text));
            // A drag of 1000 pixels to the left goes past the start; Cancel must still leave the
            // start at 2 s.
            Ui.On(clip, () => Drag(clip, "LeftButtom_IB", -1000));
            Ui.Click(clip, "Cancel_IB_Click");
            Ui.WaitUntil(() => !clip.Visible);
            Assert.Equal(2000000L, ParamLists.ListFileInfo[video].MediaItem.MediaStartPos);
            Assert.Equal(3, ParamLists.ListFileInfo.AllDurationSeconds);

            // A video under one second opens with both markers at the start.
            string brief = System.IO.Path.Combine(Media.Folder, "clip-brief.mp4");
            // The lavfi sources make a 0.5 s test picture and tone, and -shortest ends the file
            // with the shorter stream.
            Media.Run("ffmpeg", "-y -v error -f lavfi -i testsrc=duration=0.5:size=320x240:rate=25 -f lavfi -i sine=duration=0.5 -shortest -pix_fmt yuv420p \"" + brief + "\"");
            Ui.Import(main, brief);
            clip = Open(main, brief);
            Assert.Equal(0, Ui.On(clip, () => Ui.Field<Control>(clip, "LeftButtom_IB").Left));
            Ui.Click(clip, "Cancel_IB_Click");
            Ui.WaitUntil(() => !clip.Visible);
            Ui.Quit(main, program);
        }

        private static Clip Open(MainForm main, string video)
        {
            Ui.Post(main, () => Ui.Call(main, "customMenu1_PlayStop", video, true));
            return Ui.WaitForLoaded<Clip>("Profile_Lab");
        }

        /// <summary>
        /// Drags a marker by dx pixels through the dialog's mouse handlers.
        /// </summary>
        private static object Drag(Clip clip, string marker, int dx)
        {
            // Down at x 0, move and up at x dx, so the handlers see a dx-pixel drag with the left
            // button.
            Ui.Call(clip, marker + "_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Ui.Call(clip, marker + "_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, dx, 0, 0));
            Ui.Call(clip, marker + "_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, dx, 0, 0));
            // Returns a value so Drag can serve as the function Ui.On runs.
            return null;
        }
    }
}
