/*
 * Checks start and exit of the program and that a second copy cannot run beside the first. The
 * first test goes from the registration dialog to Free Trial, waits for three template series and
 * a disabled DVD project menu item, then quits through Exit and expects ConvertPath gone. The
 * second runs two separate processes under mono and uses a marker file in the shared Convert
 * folder to show the second copy left that folder alone.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using daltavik.client.DVDCreater;
using daltavik.Controls;
using Xunit;

namespace DVDCreater.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsRegistrationThenMainWindowWithTheTemplateSeriesAndExitQuits()
        {
            Thread program = Ui.Start();
            Regist regist = Ui.WaitFor<Regist>();
            MainForm main = Ui.WaitFor<MainForm>();
            Assert.EndsWith("- Unregistered", Ui.On(main, () => Ui.Field<CustControls.DRMLabel>(main, "Profile_Lab").Text));
            Ui.Click(regist, "FreeTrail_Btn_Click");
            Ui.WaitUntil(() => !regist.Visible);
            CustomSideBar sideBar = Ui.Field<CustomSideBar>(main, "customSideBar1");
            // The side bar fills after the main window shows, so the test waits until three
            // non-null series are present.
            Ui.WaitUntil(() => Ui.On(main, () => sideBar.SideBarItems != null && sideBar.SideBarItems.Count(i => i != null) == 3));
            Assert.Equal(1, PublicUntility.ParamLists.IsRegist);
            Ui.WaitUntil(() => !Ui.On(main, () => Ui.Field<System.Windows.Forms.ToolStripMenuItem>(main, "dVDProjectToolStripMenuItem").Enabled));

            Ui.Click(main, "exitToolStripMenuItem_Click");
            // Exit asks to confirm; Yes must end the program thread within 30 seconds.
            Assert.Contains("quit", Ui.Answer("Yes"));
            Assert.True(program.Join(30000));
            // Quitting removes the ConvertPath work folder.
            Assert.False(System.IO.Directory.Exists(PublicUntility.ParamLists.ConvertPath));
        }

        [Fact]
        public void ASecondCopyIsRefusedWhileOneRunsAndLeavesItsWorkFolders()
        {
            // The Convert folder under application data, by company and product name, is the one
            // both copies would use.
            string convert = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProjectInfoManager.ReleaseInfo.CompanyName, ProjectInfoManager.ReleaseInfo.ProductName, "Convert");
            // Starting without it means FramPic appearing proves the first copy made it.
            if (Directory.Exists(convert))
            {
                Directory.Delete(convert, true);
            }
            Process first = Process.Start(new ProcessStartInfo("mono", "DVDCreater.exe") { UseShellExecute = false });
            Process second = null;
            try
            {
                // FramPic appearing shows the first copy has set up its work folders.
                Ui.WaitUntil(() => Directory.Exists(Path.Combine(convert, "FramPic")));
                string marker = Path.Combine(convert, "first.bmp");
                File.WriteAllText(marker, "");
                second = Process.Start(new ProcessStartInfo("mono", "DVDCreater.exe") { UseShellExecute = false });
                // The second copy stops at its "is running" message; one that went on would empty Convert.
                Thread.Sleep(15000);
                Assert.True(File.Exists(marker));
                // After 15 seconds the second copy is still waiting at its message and the marker
                // survives, so it did not clear Convert.
                Assert.False(second.HasExited);
            }
            finally
            {
                // Both processes are killed even when an assert fails, so none outlives the test.
                first.Kill();
                if (second != null && !second.HasExited)
                {
                    second.Kill();
                }
            }
        }
    }
}
