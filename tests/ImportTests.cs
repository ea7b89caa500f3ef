/*
 * Imports generated videos through the main window and checks the list order, each file's
 * duration, the total duration, the thumbnail file, the total size and the capacity label. A
 * second import of a duplicate, a silent video and a missing file must end in one confirm message
 * naming each refusal, with the list left unchanged. A disc made too small for the list must
 * refuse a further import.
 */
using System.IO;
using System.Linq;
using System.Threading;
using daltavik.client.DVDCreater;
using daltavik.Controls;
using PublicUntility;
using Xunit;

namespace DVDCreater.Tests
{
    public class ImportTests
    {
        [Fact]
        public void ImportListsVideosWithDurationAndCapacityAndRefusesWhatItCannotAdd()
        {
            string first = Media.Video("import-a.mp4", 4);
            string second = Media.Video("import-b.mp4", 3);
            string silent = Media.Video("import-silent.mp4", 2, false);
            // This path is never created, so it is the missing file.
            string gone = Path.Combine(Media.Folder, "import-gone.mp4");
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            CustomMenu list = Ui.Field<CustomMenu>(main, "customMenu1");

            Ui.Import(main, first, second);
            Assert.Equal(new[] { first, second }, Ui.On(main, () => list.ListFile));
            Assert.Equal(4, ParamLists.ListFileInfo[first].OuputTimeSecond);
            Assert.Equal(7, ParamLists.ListFileInfo.AllDurationSeconds);
            Assert.True(File.Exists(ParamLists.ListFileInfo[first].MediaItem.Info.m_Thumbnail));
            // The size is 7 seconds times BytesPerSecond.
            Assert.Equal(7 * FileItemInfoList.BytesPerSecond, ParamLists.ListFileInfo.AllSize);
            Assert.StartsWith("5.6MB / ", Ui.On(main, () => Ui.Field<CustControls.DRMLabel>(main, "capacity_label").Text));

            Ui.Import(main, first, silent, gone);
            string message = Ui.Answer("Confirm");
            Assert.Contains("File was not added.", message);
            Assert.Contains("import-silent", message);
            Assert.Contains("File with the same name", message);
            Assert.Contains("File do not exist.", message);
            // None of the three files was added.
            Assert.Equal(2, ParamLists.ListFileInfo.Count);

            // With 7 seconds listed, a disc of 5 seconds' worth is already too small for a further
            // 2.
            main.DiscSize = 5 * FileItemInfoList.BytesPerSecond;
            Ui.Import(main, Media.Video("import-c.mp4", 2));
            Assert.Contains("exceeds the capacity", Ui.Answer("Confirm"));
            Ui.Quit(main, program);
        }
    }
}
