/*
 * One test walks through editing the list in the main window: selecting a row, Move Down, Remove,
 * the audio choice, the disc size, a capacity refusal, D9, and Clear All. After each step it
 * checks that ParamLists.ListFileInfo and the CustomMenu's ListFile are in the same order, that
 * changes set CheckSaveProject, and that the capacity label, the error state and the buttons
 * follow.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using daltavik.client.DVDCreater;
using daltavik.Controls;
using PublicUntility;
using Xunit;

namespace DVDCreater.Tests
{
    public class ListTests
    {
        [Fact]
        public void MoveRemoveAudioChoiceDiscSizeAndClearAllKeepListBuildOrderAndCapacityTogether()
        {
            string a = Media.Video("list-a.mp4", 3), b = Media.Video("list-b.mp4", 2), c = Media.Video("list-c.mp4", 2);
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            CustomMenu list = Ui.Field<CustomMenu>(main, "customMenu1");
            Ui.Import(main, a, b, c);

            // The first row's name is clicked: the Edit menu's Move Up / Move Down follow it.
            Ui.On(main, () => Ui.Call(Ui.Field<Label>(list.GetSelectMenuItem(a), "_name"), "OnClick", EventArgs.Empty));
            ToolStripItem up = Ui.Field<ToolStripItem>(main, "moveUpToolStripMenuItem"), down = Ui.Field<ToolStripItem>(main, "moveDownToolStripMenuItem");
            // The first row is selected, so it cannot move up but can move down.
            Assert.False(Ui.On(main, () => up.Enabled));
            Assert.True(Ui.On(main, () => down.Enabled));
            // After a save, Move Down and Remove each leave a change that Exit offers to save.
            ParamLists.CheckSaveProject = false;
            Ui.Click(main, "moveDownToolStripMenuItem_Click");
            // The move is done once a sits at index 1.
            Ui.WaitUntil(() => ParamLists.ListFileInfo.IndexOf(a) == 1);
            Assert.True(ParamLists.CheckSaveProject);
            Assert.Equal(new[] { b, a, c }, Ui.On(main, () => list.ListFile));

            // The row for a is given Panelstate 2 before Remove, and a is the row that Remove
            // takes out.
            Ui.On(main, () => list.GetSelectMenuItem(a).Panelstate = 2);
            Ui.Click(main, "removeToolStripMenuItem_Click");
            Ui.WaitUntil(() => ParamLists.ListFileInfo.Count == 2);
            Assert.True(ParamLists.CheckSaveProject);
            Assert.Equal(new[] { b, c }, ParamLists.ListFileInfo.GetData().Select(f => f.FileName));
            Assert.Equal(new[] { b, c }, Ui.On(main, () => list.ListFile));
            // 2 + 2 seconds are left, so the size is 4 seconds' worth.
            Assert.Equal(4 * FileItemInfoList.BytesPerSecond, ParamLists.ListFileInfo.AllSize);

            ComboBox audio = Ui.Field<ComboBox>(list.GetSelectMenuItem(c), "_audio");
            // The last audio choice turns the audio off.
            Ui.On(main, () => audio.SelectedIndex = audio.Items.Count - 1);
            Assert.Equal(1, ParamLists.ListFileInfo[c].MediaItem.AudioDisable);
            // The first choice turns audio back on with stream 0.
            Ui.On(main, () => audio.SelectedIndex = 0);
            Assert.Equal(0, ParamLists.ListFileInfo[c].MediaItem.AudioDisable);
            Assert.Equal(0, ParamLists.ListFileInfo[c].MediaItem.AudioStreamIndex);

            // A disc of 3 seconds' worth, while the list holds 4.
            Ui.On(main, () => main.DiscSize = 3 * FileItemInfoList.BytesPerSecond);
            Assert.StartsWith("3.2MB / 2.4MB", Ui.On(main, () => Ui.Field<CustControls.DRMLabel>(main, "capacity_label").Text));
            // Opening a template's settings with the list over capacity is refused with a message.
            Ui.Post(main, () => Ui.Call(main, "subItem_SettingClick", ParamLists.listMenuinfo[0].thumImage));
            Assert.Contains("exceeds the capacity", Ui.Answer("Confirm"));
            // D9 sets the disc size to DVD_CAPACITY_D9, which is large enough again, and clears
            // the error.
            Ui.Click(main, "d985GToolStripMenuItem_Click");
            Ui.WaitUntil(() => Ui.On(main, () => main.DiscSize) == MainForm.DVD_CAPACITY_D9);
            Assert.False(Ui.On(main, () => list.IsError));
            Assert.StartsWith("D9 ", Ui.On(main, () => Ui.Field<Control>(main, "DvdType_Lable").Text));

            // A disc too small for the list sets the error (as a Clip's OK does); Clear All lifts it.
            Ui.On(main, () => { main.DiscSize = FileItemInfoList.BytesPerSecond; list.IsError = true; return Ui.Call(main, "setControlEnble"); });
            Ui.Click(main, "clearAllToolStripMenuItem_Click");
            Ui.WaitUntil(() => ParamLists.ListFileInfo.Count == 0);
            // Clear All lifts the error and makes file selection available again.
            Assert.True(Ui.On(main, () => !list.IsError && Ui.Field<ToolStripItem>(main, "selectFileToolStripMenuItem").Enabled));
            Assert.Empty(Ui.On(main, () => list.ListFile));
            // With no files, Burn and Preview are disabled.
            Assert.False(Ui.On(main, () => Ui.Field<Control>(main, "Burn_IB").Enabled));
            Assert.False(Ui.On(main, () => Ui.Field<Control>(main, "Preview_IB").Enabled));
            Ui.Quit(main, program);
        }
    }
}
