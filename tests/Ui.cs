using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using daltavik.client.DVDCreater;
using PublicUntility;
using System.Collections.Generic;

namespace DVDCreater.Tests
{
    /// <summary>
    /// Drives the program as a user would: starts it from its real entry point on its own UI
    /// thread, waits for its windows and calls their handlers on that thread.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private static Thread _program;

        /// <summary>
        /// Starts the program on a thread of its own, with the shared state a new process has.
        /// </summary>
        public static Thread Start(params string[] args)
        {
            // A program that a failed test left running is ended first: two programs in one
            // process share ParamLists and the display.
            if (_program != null && _program.IsAlive)
            {
                EndLoop(_program, OpenForms());
            }
            ParamLists.ListFileInfo = new FileItemInfoList();
            ParamLists.listMenuinfo = new List<UtilityHelper.DVDMenuInfo>();
            ParamLists.dicDVDMenuInfo = new Dictionary<string, UtilityHelper.DVDMenuInfo>();
            ParamLists.MenuInfo = new Dictionary<int, UtilityHelper.DVDMenuInfo>();
            ParamLists.textInfo = new Dictionary<int, UtilityHelper.TextInfo>();
            ParamLists.musicPath = ParamLists.CustomizeBgPath = "";
            ParamLists.CheckSaveProject = false;
            ParamLists.ProjectFilePath = "";
            MainForm.DvepFilePath = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
                }
                catch (Exception e)
                {
                    // Under Mono a window invalidated from another thread can break the message
                    // loop; the test that ran it fails on its own, and the run goes on.
                    Console.WriteLine("The program ended with: " + e.InnerException);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            _program = thread;
            return thread;
        }

        public static T WaitFor<T>(Func<T, bool> when = null, int seconds = 60) where T : Form
        {
            T found = null;
            WaitUntil(() => (found = OpenForms().OfType<T>().FirstOrDefault(f => f.Visible && f.IsHandleCreated && (when == null || when(f)))) != null, seconds);
            return found;
        }

        /// <summary>
        /// Waits for a dialog that opens on a file and for its Load: under Mono the dialog is
        /// visible before Load has run, and Load ends by putting the file's name after ": " in the
        /// title label.
        /// </summary>
        public static T WaitForLoaded<T>(string titleLabel) where T : Form
        {
            T dialog = WaitFor<T>();
            WaitUntil(() => On(dialog, () => Field<Control>(dialog, titleLabel).Text.Contains(": ")));
            return dialog;
        }

        public static void WaitUntil(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("Timed out; open windows: " + string.Join(", ", OpenForms().Select(f => f.GetType().Name + "/" + f.Name + "/" + f.Text + "/" + string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text)))));
                }
                Thread.Sleep(100);
            }
        }

        public static Form[] OpenForms()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return new Form[0];
            }
        }

        /// <summary>
        /// Runs the action on the control's UI thread without waiting (a handler may open a modal
        /// window).
        /// </summary>
        public static void Post(Control control, Action action)
        {
            control.BeginInvoke(action);
        }

        public static T On<T>(Control control, Func<T> func)
        {
            return (T)control.Invoke(func);
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo info = type.GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length);
            return info.Invoke(target is Type ? null : target, args);
        }

        /// <summary>
        /// Calls a handler as its control's click would (null sender, empty arguments), on the UI
        /// thread, without waiting.
        /// </summary>
        public static void Click(Control form, string handler)
        {
            Post(form, () => Call(form, handler, null, EventArgs.Empty));
        }

        public static T Field<T>(object target, string name)
        {
            Type type = target.GetType();
            while (type.GetField(name, Any) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, Any).GetValue(target);
        }

        /// <summary>
        /// Imports files as File > Import does once its file dialog has returned them: the chosen
        /// names go to NativeConstants.OpenFiles and the form's own ThreadAddItem adds them, then
        /// AddControlItem reports. Returns when the import has finished or shows a message.
        /// </summary>
        public static void Import(MainForm main, params string[] files)
        {
            bool done = false;
            Post(main, () =>
            {
                daltavik.Controls.ffPlayer.NativeConstants.OpenFiles = files;
                Action report = () => { Call(main, "AddControlItem"); done = true; };
                new Thread(() => Call(main, "ThreadAddItem", report)).Start();
            });
            WaitUntil(() => done || OpenForms().OfType<ShowMessage>().Any(f => f.Visible), 120);
        }

        /// <summary>
        /// Starts the program, takes the Free Trial and returns its main window.
        /// </summary>
        public static MainForm StartTrial(out Thread program)
        {
            program = Start();
            Regist regist = WaitFor<Regist>();
            Click(regist, "FreeTrail_Btn_Click");
            WaitUntil(() => !regist.Visible);
            return WaitFor<MainForm>();
        }

        /// <summary>
        /// Quits the program through File > Exit, answering its questions with No / Yes.
        /// </summary>
        public static void Quit(MainForm main, Thread program)
        {
            Click(main, "exitToolStripMenuItem_Click");
            ShowMessage question = WaitFor<ShowMessage>();
            bool saveQuestion = On(question, () => Field<Control>(question, "Cancel_Btn").Visible);
            Click(question, saveQuestion ? "No_Btn_Click" : "Yes_Btn_Click");
            if (!program.Join(60000))
            {
                // A window left open by a failed step keeps the program running: its loop is ended
                // so that the next test starts alone.
                EndLoop(program, new Form[] { main });
            }
        }

        // Ends the program's message loop through its windows and waits for its thread.
        private static void EndLoop(Thread program, IEnumerable<Form> windows)
        {
            foreach (Form window in windows.Where(f => f.IsHandleCreated))
            {
                try
                {
                    Post(window, Application.ExitThread);
                }
                catch (InvalidOperationException)
                {
                }
            }
            program.Join(10000);
        }

        /// <summary>
        /// Answers the program's message box: Yes, No, Cancel or Confirm.
        /// </summary>
        public static string Answer(string button)
        {
            ShowMessage message = WaitFor<ShowMessage>();
            string text = On(message, () => Field<Label>(message, "textBoxMessage").Text);
            Click(message, button + "_" + (button == "Confirm" ? "btn" : "Btn") + "_Click");
            WaitUntil(() => !message.Visible);
            return text;
        }
    }
}
