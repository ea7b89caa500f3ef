/*
 * Starts the program with a registration argument and drives the registration dialog through its
 * checks: a blank email, a missing code and a refused code each give their own message. IsRegist
 * stays 1 after the refusal, and Free Trial then closes the dialog and leaves the main window
 * marked unregistered with its Regist and Purchase buttons shown.
 */
using System.Threading;
using System.Windows.Forms;
using daltavik.client.DVDCreater;
using PublicUntility;
using Xunit;

namespace DVDCreater.Tests
{
    public class RegistTests
    {
        [Fact]
        public void CommandLineAndDialogCodesAreRefusedAndFreeTrialGoesOnUnregistered()
        {
            // The main window opens alongside the dialog, so both are waited for.
            Thread program = Ui.Start("-regist=someone@example.com 1234-5678-90");
            Regist regist = Ui.WaitFor<Regist>();
            MainForm main = Ui.WaitFor<MainForm>();
            Control mail = Ui.Field<Control>(regist, "txtLicensedMail"), code = Ui.Field<Control>(regist, "txtRegistrationCode");

            // A single space is treated as no email.
            Ui.On(regist, () => mail.Text = " ");
            Ui.Click(regist, "Register_IB_Click");
            Assert.Contains("Enter your license email.", Ui.Answer("Confirm"));
            Ui.On(regist, () => mail.Text = "someone@example.com");
            Ui.Click(regist, "Register_IB_Click");
            Assert.Contains("Enter your license code.", Ui.Answer("Confirm"));
            Ui.On(regist, () => code.Text = "1234-5678-90");
            Ui.Click(regist, "Register_IB_Click");
            Assert.Contains("Register failure, code=1.", Ui.Answer("Confirm"));
            // The refused code leaves IsRegist at 1, the value the start tests also see after Free
            // Trial.
            Assert.Equal(1, ParamLists.IsRegist);

            Ui.Click(regist, "FreeTrail_Btn_Click");
            Ui.WaitUntil(() => !regist.Visible);
            // The profile label, and the Regist and Purchase buttons, show the unregistered state.
            Assert.EndsWith("- Unregistered", Ui.On(main, () => Ui.Field<Control>(main, "Profile_Lab").Text));
            Assert.True(Ui.On(main, () => Ui.Field<Control>(main, "Regist_IB").Visible && Ui.Field<Control>(main, "Purchase_IB").Visible));
            Ui.Quit(main, program);
        }
    }
}
