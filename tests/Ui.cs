using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using daltavik.client.DVDCreater;

namespace DVDCreater.Tests
{
    /// <summary>
    /// Drives the program as a user would: starts it from its real entry point on its own UI
    /// thread, waits for its windows and calls their handlers on that thread.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static Thread Start(params string[] args)
        {
            Thread thread = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { args }));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        public static T WaitFor<T>(Func<T, bool> when = null, int seconds = 60) where T : Form
        {
            T found = null;
            WaitUntil(() => (found = OpenForms().OfType<T>().FirstOrDefault(f => f.Visible && f.IsHandleCreated && (when == null || when(f)))) != null, seconds);
            return found;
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
        /// Answers the program's message box: Yes, No, Cancel or Confirm.
        /// </summary>
        public static string Answer(string button)
        {
            ShowMessage message = WaitFor<ShowMessage>();
            string text = On(message, () => Field<Label>(message, "textBoxMessage").Text);
            Click(message, button + "_" + (button == "Confirm" ? "btn" : "Btn") + "_Click");
            return text;
        }
    }
}
