/*
 * Checks project files: a project saved with a reordered list, a trim, a text watermark, a
 * template, music and a title must come back intact when its path is passed at start. Open must
 * refuse files that hold no project and report videos that no longer exist, and New must offer to
 * save before emptying the list. Starting with a project argument makes the main window load it
 * before the registration dialog, so TakeTrial gets past that dialog only after the load has
 * begun. Every program a test starts is closed with Ui.Quit before the next one starts.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using daltavik.client.DVDCreater;
using daltavik.Controls;
using PublicUntility;
using Xunit;

namespace DVDCreater.Tests
{
    public class ProjectTests
    {
        /// <summary>
        /// All project files of these tests live here; tests create it before writing into it.
        /// </summary>
        private static readonly string Folder = Path.Combine(Media.Folder, "projects");

        /// <summary>
        /// Answers the program's message box and waits until it has closed.
        /// </summary>
        private static string Answer(string button)
        {
            // The message text is returned so callers can assert on it.
            string text = Ui.Answer(button);
            Ui.WaitUntil(() => !Ui.OpenForms().OfType<ShowMessage>().Any(f => f.Visible));
            return text;
        }

        /// <summary>
        /// After a start with a project file as argument (the main window opens it as it loads,
        /// before the registration dialog): takes the Free Trial and waits for the list.
        /// </summary>
        private static MainForm TakeTrial(int items)
        {
            Regist regist = Ui.WaitFor<Regist>();
            Ui.Click(regist, "FreeTrail_Btn_Click");
            MainForm main = Ui.WaitFor<MainForm>();
            // The list is complete only when it holds the expected count and no progress window is
            // still showing; loading may take up to 120.
            Ui.WaitUntil(() => ParamLists.ListFileInfo.Count == items && !Ui.OpenForms().OfType<FrmProcess>().Any(f => f.Visible), 120);
            return main;
        }

        /// <summary>
        /// Imports the videos and saves them as a project, as Save does after its dialog.
        /// </summary>
        private static void SaveProject(string project, params string[] videos)
        {
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            Ui.Import(main, videos);
            ParamLists.ProjectFilePath = project;
            Ui.Click(main, "SaveProject_toolItem_Click");
            // All three conditions are awaited so the save has finished before the program is
            // quit.
            Ui.WaitUntil(() => File.Exists(project) && !ParamLists.CheckSaveProject && !Ui.OpenForms().OfType<FrmProcess>().Any(f => f.Visible));
            Ui.Quit(main, program);
        }

        [Fact]
        public void SavedProjectOpensFromTheCommandLineWithItsTrimWatermarkAndTemplate()
        {
            string first = Media.Video("project-a.mp4", 6);
            string second = Media.Video("project-b.mp4", 3);
            string project = Path.Combine(Folder, "two videos.dvdMarkProj");
            Directory.CreateDirectory(Folder);
            // Removing an earlier copy keeps the File.Exists check below from passing on a stale
            // file.
            File.Delete(project);
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            Ui.Import(main, first, second);
            CustomMenu list = Ui.Field<CustomMenu>(main, "customMenu1");
            // Panelstate 2 on the second video is what Move Up acts on here; the wait below
            // confirms it moved to index 0.
            Ui.On(main, () => list.GetSelectMenuItem(second).Panelstate = 2);
            Ui.Click(main, "moveUpToolStripMenuItem_Click");
            Ui.WaitUntil(() => ParamLists.ListFileInfo.IndexOf(second) == 0);
            CustomSideBar sideBar = Ui.Field<CustomSideBar>(main, "customSideBar1");
            // The first template of the second side-bar series is used, so restoring it can be
            // told apart from the first series' default.
            string template = Ui.On(main, () => sideBar.SideBarItems[1].ListSubItem[0].ThumbnailName);
            Font font = new Font("Arial", 18, FontStyle.Bold);
            Ui.On(main, () =>
            {
                // The edits are made on locals and then assigned back through MediaItem and
                // WaterMarkInfo before saving.
                FileItemInfo clipped = ParamLists.ListFileInfo[first];
                MediaItem range = clipped.MediaItem;
                // Clock units are 1,000,000 per second, so the 6-second first video is cut to 1 s
                // through 4 s, that is 3 s.
                range.MediaStartPos = 1000000;
                range.MediaEndPos = 4000000;
                clipped.MediaItem = range;
                FileItemInfo edited = ParamLists.ListFileInfo[second];
                MediaItem marked = edited.MediaItem;
                ffPlayer.WatermarkInfo mark = marked.WaterMarkInfo;
                mark.watermartType = ffPlayer.Water_Type.Text;
                mark.waterText = "Holiday";
                marked.WaterMarkInfo = mark;
                edited.MediaItem = marked;
                Ui.Call(main, "subItem_ItemClick", template);
                ParamLists.textInfo[0] = new UtilityHelper.TextInfo { Text = "Summer", TextColor = Color.Gold, TextFont = font, TextPoint = new Point(40, 50) };
                ParamLists.musicPath = second;
                ParamLists.ProjectFilePath = project;
                // SaveProjectByString writes straight to ProjectFilePath without a save dialog;
                // the lambda returns its result because Ui.On needs a value.
                return Ui.Call(main, "SaveProjectByString");
            });
            Assert.True(File.Exists(project));
            Ui.Quit(main, program);

            // The saved path is passed as the start argument, which loads the project as the main
            // window opens.
            program = Ui.Start(project);
            main = TakeTrial(2);
            // The order second, first shows the Move Up was saved.
            Assert.Equal(new[] { second, first }, Ui.On(main, () => Ui.Field<CustomMenu>(main, "customMenu1").ListFile));
            Assert.Equal(1000000, ParamLists.ListFileInfo[first].MediaItem.MediaStartPos);
            Assert.Equal(4000000, ParamLists.ListFileInfo[first].MediaItem.MediaEndPos);
            // 3 trimmed seconds of the first video plus 3 of the second give 6, and the size is 6
            // times BytesPerSecond.
            Assert.Equal(6, ParamLists.ListFileInfo.AllDurationSeconds);
            Assert.Equal(6 * FileItemInfoList.BytesPerSecond, ParamLists.ListFileInfo.AllSize);
            Assert.Equal("Holiday", ParamLists.ListFileInfo[second].MediaItem.WaterMarkInfo.waterText);
            Assert.Equal(ffPlayer.Water_Type.Text, ParamLists.ListFileInfo[second].MediaItem.WaterMarkInfo.watermartType);
            Assert.True(File.Exists(ParamLists.ListFileInfo[second].MediaItem.Info.m_Thumbnail));
            // The template is checked in the menu info, in ClickThumi and in which side-bar item
            // is drawn pressed.
            Assert.Equal(template, ParamLists.MenuInfo[0].thumImage);
            Assert.Equal(second, ParamLists.musicPath);
            UtilityHelper.TextInfo title = ParamLists.textInfo[0];
            Assert.Equal(new object[] { "Summer", Color.Gold.ToArgb(), font.Name, 18f, FontStyle.Bold, new Point(40, 50) }, new object[] { title.Text, title.TextColor.ToArgb(), title.TextFont.Name, title.TextFont.Size, title.TextFont.Style, title.TextPoint });
            Assert.Equal(template, Ui.Field<string>(main, "ClickThumi"));
            sideBar = Ui.Field<CustomSideBar>(main, "customSideBar1");
            Assert.True(Ui.On(main, () => sideBar.SideBarItems[1].ListSubItem[0].IsMouseDown && !sideBar.SideBarItems[0].ListSubItem[0].IsMouseDown));

            // After New, a video of the project comes in fresh.
            Ui.Click(main, "NewProject_toolItem_Click");
            // No discards the loaded project, so re-importing the first video must show no trim.
            Answer("No");
            Ui.Import(main, first);
            Assert.Equal(0, ParamLists.ListFileInfo[first].MediaItem.MediaStartPos);
            Ui.Quit(main, program);
        }

        [Fact]
        public void OpenRefusesWhatIsNotAProjectAndReportsVideosThatAreGone()
        {
            Directory.CreateDirectory(Folder);
            string junk = Path.Combine(Folder, "junk.dvdMarkProj");
            // Plain text, a serialized string and a serialized ArrayList are three files that are
            // not projects, each refused differently below.
            File.WriteAllText(junk, "not a project");
            string other = Path.Combine(Folder, "other.dvdMarkProj");
            using (FileStream stream = File.Create(other))
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, "a string");
            }
            string list = Path.Combine(Folder, "list.dvdMarkProj");
            using (FileStream stream = File.Create(list))
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new System.Collections.ArrayList { "a string" });
            }
            string kept = Media.Video("project-kept.mp4", 2);
            string gone = Path.Combine(Folder, "project-gone.mp4");
            // The video is copied under its own name so deleting the copy leaves project-c.mp4 in
            // place.
            File.Copy(Media.Video("project-c.mp4", 2), gone, true);
            string project = Path.Combine(Folder, "gone.dvdMarkProj");
            SaveProject(project, kept, gone);
            // The project still lists this video, which is now missing when it is opened.
            File.Delete(gone);

            Thread program;
            MainForm main = Ui.StartTrial(out program);
            Ui.Post(main, () => Ui.Call(main, "OpenProject", junk));
            Assert.Equal("\n\r\n\r\n\rImport error", Answer("Confirm"));
            Ui.Post(main, () => Ui.Call(main, "OpenProject", other));
            Assert.Contains("The project file is corrupted.", Answer("Confirm"));
            // A file holding a type no project holds is refused before that type is made.
            Ui.Post(main, () => Ui.Call(main, "OpenProject", list));
            Assert.Equal("\n\r\n\r\n\rImport error", Answer("Confirm"));
            // None of the three refused files may leave items in the list.
            Assert.Equal(0, ParamLists.ListFileInfo.Count);
            Ui.Quit(main, program);

            program = Ui.Start(project);
            // The missing-file message comes before the registration dialog, since the project
            // loads first.
            string message = Answer("Confirm");
            Assert.Contains("File do not exist.", message);
            Assert.Contains("project-gone", message);
            main = TakeTrial(1);
            // Only the video that still exists is loaded.
            Assert.Equal(new[] { kept }, ParamLists.ListFileInfo.GetData().Select(item => item.FileName));
            Ui.Quit(main, program);
        }

        [Fact]
        public void NewAsksToSaveChangesThenEmptiesTheProject()
        {
            string video = Media.Video("project-new.mp4", 2);
            string project = Path.Combine(Folder, "new.dvdMarkProj");
            Directory.CreateDirectory(Folder);
            File.Delete(project);
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            Ui.Import(main, video);
            CustomMenu list = Ui.Field<CustomMenu>(main, "customMenu1");

            Ui.Click(main, "NewProject_toolItem_Click");
            // Cancel leaves the project as it was, so the imported video stays.
            Assert.Contains("Save the changes on the project?", Answer("Cancel"));
            Assert.Equal(1, ParamLists.ListFileInfo.Count);

            // With a path already set, Yes saves there without asking for one.
            ParamLists.ProjectFilePath = project;
            Ui.Click(main, "NewProject_toolItem_Click");
            Answer("Yes");
            Ui.WaitUntil(() => ParamLists.ListFileInfo.Count == 0);
            Assert.True(File.Exists(project));
            Assert.Empty(Ui.On(main, () => list.ListFile));
            // After New the project has no path, so a later save starts fresh.
            Assert.Equal("", ParamLists.ProjectFilePath);
            Ui.Quit(main, program);
        }
    }
}
