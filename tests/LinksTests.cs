/*
 * Checks that the program's links, and the Open button on a message, start the expected program
 * with the expected argument. Each click is confirmed by waiting for the exact line in hosts.log,
 * and the log is cleared before a click whose line is already in it. A LinkID of "t15" is written
 * to the registry before the program starts and removed afterwards, and ReleaseInfo.LinkID is put
 * back, so other tests see neither.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using daltavik.client.DVDCreater;
using Microsoft.Win32;
using ProjectInfoManager;
using PublicUntility;
using Xunit;

namespace DVDCreater.Tests
{
    /// <summary>
    /// The links hand their address to the stand-in browser (Iexplore.exe) and a shown path to the
    /// stand-in file manager (explorer.exe); both record it in hosts.log beside the program.
    /// </summary>
    public class LinksTests
    {
        /// <summary>
        /// The registry key under the current user from which the program reads LinkID.
        /// </summary>
        private const string LinkKey = @"Software\daltavik\DVD Maker\information";
        /// <summary>
        /// The log lives in the test binaries' folder.
        /// </summary>
        private static readonly string Log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hosts.log");

        /// <summary>
        /// Clicks the handler, then waits until the log holds exactly that line; a line with other
        /// text does not count.
        /// </summary>
        private static void Opens(Control form, string handler, string line)
        {
            Ui.Click(form, handler);
            Ui.WaitUntil(() => File.Exists(Log) && Array.IndexOf(File.ReadAllLines(Log), line) >= 0, 30);
        }

        [Fact]
        public void LinksOpenTheBrowserOnTheirAddressWithTheRegistryLinkIDAndAboutShowsTheVersion()
        {
            // The log is deleted so lines from earlier runs cannot satisfy the waits.
            File.Delete(Log);
            // The current LinkID is kept to be restored in finally.
            string linkID = ReleaseInfo.LinkID;
            // With LinkID "t15", the help, support and home page links end in "#from=t15"; the buy
            // links carry no such suffix.
            Registry.CurrentUser.CreateSubKey(LinkKey).SetValue("LinkID", "t15");
            try
            {
                Thread program = Ui.Start();
                Regist regist = Ui.WaitFor<Regist>();
                Opens(regist, "BuyNow_Btn_Click", "Iexplore http://localhost/dvd-maker/buy.html");
                Ui.Click(regist, "FreeTrail_Btn_Click");
                Ui.WaitUntil(() => !regist.Visible);
                MainForm main = Ui.WaitFor<MainForm>();

                Opens(main, "helpToolStripMenuItem1_Click", "Iexplore http://localhost/dvd-maker/help.html#from=t15");
                Opens(main, "supportToolStripMenuItem_Click", "Iexplore http://localhost/dvd-maker/support.html#from=t15");
                Opens(main, "homePageToolStripMenuItem_Click", "Iexplore http://localhost/dvd-maker/index.html#from=t15");
                Opens(main, "Order_Item_Click", "Iexplore http://localhost/dvd-maker/buy.html");
                // Order already wrote the same buy line, so the log is cleared to prove that
                // Purchase writes it too.
                File.Delete(Log);
                Opens(main, "Purchase_IB_Click", "Iexplore http://localhost/dvd-maker/buy.html");

                Ui.Click(main, "aboutToolStripMenuItem_Click");
                About about = Ui.WaitFor<About>();
                Assert.Equal("  Version 1.0.0.0 Build 2026-12-13", Ui.On(about, () => Ui.Field<Control>(about, "Version_Lable").Text));
                Opens(about, "Regnow_ll_Click", "Iexplore http://localhost/dvd-maker/support.html");
                Opens(about, "HomePage_LL_Click", "Iexplore http://localhost/dvd-maker/index.html");
                // The About dialog is closed before quitting, and the wait makes sure it is
                // hidden.
                Ui.Click(about, "Exit_Btn_Click");
                Ui.WaitUntil(() => !about.Visible);
                Ui.Quit(main, program);
            }
            finally
            {
                // The key is removed even when an assertion fails.
                Registry.CurrentUser.DeleteSubKeyTree(LinkKey);
                ReleaseInfo.LinkID = linkID;
            }
        }

        [Fact]
        public void OpenOnAMessageWithAPathStartsTheFileManagerOnIt()
        {
            // The log is deleted so only this test's explorer line can satisfy the wait.
            File.Delete(Log);
            Thread program;
            MainForm main = Ui.StartTrial(out program);
            Ui.Post(main, () => MsgBox.Show("Information", "Done.", 4));
            ShowMessage message = Ui.WaitFor<ShowMessage>();
            // The file manager gets the convert folder without its trailing backslash.
            Opens(message, "Open_Btn_Click", "explorer " + ParamLists.ConvertPath.TrimEnd('\\'));
            Ui.Answer("Confirm");
            // The message closes once its confirm is answered.
            Ui.WaitUntil(() => !Ui.OpenForms().OfType<ShowMessage>().Any(f => f.Visible));
            Ui.Quit(main, program);
        }
    }
}
