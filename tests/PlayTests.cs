/*
 * Plays a generated 4-second video in the running main window through Play, Pause, a seek by the
 * progress bar, a resumed play to the end, Stop, and a replay chosen from the list. Each step is
 * checked against ParamLists.Playerstatus, the player's native clock, the Play/Pause button pair
 * and the position/length time label. The steps share one window and each starts from the state
 * the previous one left, so their order matters.
 */
using System.Threading;
using System.Windows.Forms;
using daltavik.client.DVDCreater;
using daltavik.Controls;
using PublicUntility;
using Xunit;

namespace DVDCreater.Tests
{
    public class PlayTests
    {
        [Fact]
        public void PlayPauseSeekStopRunTheClockButtonsAndTimeLabel()
        {
            string video = Media.Video("play.mp4", 4);
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            Ui.Import(main, video);
            Control label = Ui.Field<Control>(main, "NowDuration_Label");
            Control play = Ui.Field<Control>(main, "Play_IB"), pause = Ui.Field<Control>(main, "Pause_IB");

            Ui.Click(main, "Play_IB_Click");
            // At one second into the 4-second video the label reads 00:00:01/00:00:04; status and
            // buttons are checked only once that is seen.
            Ui.WaitUntil(() => Ui.On(main, () => label.Text) == "00:00:01/00:00:04");
            Assert.Equal(ParamLists.PlayerStatus.Played, ParamLists.Playerstatus);
            Assert.True(Ui.On(main, () => pause.Visible && !play.Visible));

            Ui.Click(main, "Pause_IB_Click");
            Ui.WaitUntil(() => ParamLists.Playerstatus == ParamLists.PlayerStatus.Paused);
            // The native clock counts 1,000,000 per second, as the 3 s seek below reads between
            // 3000000 and 3100000; two reads 600 ms apart must match while paused.
            long paused = ffPlayer.NativeMethods.DvdMark_GetCurrentTime();
            Thread.Sleep(600);
            Assert.Equal(paused, ffPlayer.NativeMethods.DvdMark_GetCurrentTime());
            Assert.True(Ui.On(main, () => play.Visible && !pause.Visible));

            daltavik.Controls.ProgressBar bar = Ui.Field<daltavik.Controls.ProgressBar>(main, "progressBar");
            // Setting CurrentSecond and then raising and dropping IsMove acts like a drag and
            // release of the bar; the asserts expect that to move the label and the clock to 3 s.
            Ui.On(main, () => { bar.CurrentSecond = 3; bar.IsMove = true; bar.IsMove = false; return 0; });
            Assert.Equal("00:00:03/00:00:04", Ui.On(main, () => label.Text));
            Assert.InRange(ffPlayer.NativeMethods.DvdMark_GetCurrentTime(), 3000000, 3100000);

            Ui.Click(main, "Play_IB_Click");
            // Resumed at 3 s, the clock can only fall back under one second if playback passes the
            // 4-second end and starts over.
            Ui.WaitUntil(() => ffPlayer.NativeMethods.DvdMark_GetCurrentTime() < 1000000, 10);

            Ui.Click(main, "Stop_IB_Click");
            Ui.WaitUntil(() => Ui.On(main, () => label.Text) == "00:00:00/00:00:00");
            Assert.Equal(ParamLists.PlayerStatus.Stopped, ParamLists.Playerstatus);

            // Picking the video in the list after Stop is expected to play it again, which shows
            // Pause and sets fileStr to that path.
            Ui.Post(main, () => Ui.Call(main, "customMenu1_ItemMouseClick", video));
            Ui.WaitUntil(() => Ui.On(main, () => pause.Visible) && ParamLists.fileStr == video);
            Ui.Quit(main, program);
        }
    }
}
