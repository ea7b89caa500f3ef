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
            Ui.WaitUntil(() => Ui.On(main, () => sideBar.SideBarItems != null && sideBar.SideBarItems.Count(i => i != null) == 3));
            Assert.Equal(1, PublicUntility.ParamLists.IsRegist);

            Ui.Click(main, "exitToolStripMenuItem_Click");
            Assert.Contains("quit", Ui.Answer("Yes"));
            Assert.True(program.Join(30000));
            Assert.False(System.IO.Directory.Exists(PublicUntility.ParamLists.ConvertPath));
        }

        [Fact]
        public void ReturnFullTimesFormatsHoursMinutesSeconds()
        {
            Assert.Equal("01:01:05", PublicUntility.ParamLists.returnFullTimes(3665));
        }
    }
}
