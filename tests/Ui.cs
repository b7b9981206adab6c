using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace GeneratorZD.Tests
{
    /// <summary>Runs forms on a UI thread and answers the dialogs that the code under test opens.</summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Type XplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");

        public static void Run(Action body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("UI thread did not finish");
            if (error != null)
                throw new Exception(error.Message, error);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, All).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Presses a key as the windowing system hands it in: to the control that has the focus now,
        /// through the message loop and the forms' own key processing.
        /// </summary>
        public static void Key(Keys key)
        {
            Application.DoEvents();
            var focus = (IntPtr)XplatUI.GetMethod("GetFocus", All).Invoke(null, null);
            if (focus == IntPtr.Zero)
                return;
            // As the message loop does: shortcuts and dialog keys first, then the control's own handlers.
            var down = Message.Create(focus, 0x100, (IntPtr)(int)key, (IntPtr)1);
            if (!Control.FromHandle(focus).PreProcessMessage(ref down))
                Post(focus, 0x100, (int)key, 1);
            Post(focus, 0x101, (int)key, 1);
            Application.DoEvents();
        }

        /// <summary>A left click (or a double one) at a point of the control, through the message loop.</summary>
        public static void Click(Control control, int x, int y, bool twice = false)
        {
            var messages = twice ? new[] { 0x201, 0x202, 0x203, 0x202 } : new[] { 0x201, 0x202 };
            foreach (var m in messages)
                Post(control.Handle, m, m == 0x202 ? 0 : 1, (y << 16) | x);
            Application.DoEvents();
        }

        /// <summary>What the screen shows in the control's place.</summary>
        public static string Screen(Control control)
        {
            Application.DoEvents();
            var area = control.RectangleToScreen(control.ClientRectangle);
            using (var bitmap = new System.Drawing.Bitmap(area.Width, area.Height))
            using (var stream = new System.IO.MemoryStream())
            {
                using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                    graphics.CopyFromScreen(area.Location, System.Drawing.Point.Empty, area.Size);
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        static void Post(IntPtr handle, int message, int wParam, int lParam)
        {
            var post = XplatUI.GetMethods(All).First(m => m.Name == "PostMessage" && m.GetParameters()[0].ParameterType == typeof(IntPtr));
            post.Invoke(null, new object[] { handle, Enum.ToObject(post.GetParameters()[1].ParameterType, message), (IntPtr)wParam, (IntPtr)lParam });
        }

        public static void Show(Form form)
        {
            form.Show();
            Application.DoEvents();
        }

        /// <summary>Once a form of type T is shown (a modal dialog among them), hands it to the action.</summary>
        public static void When<T>(Action<T> action) where T : Form
        {
            When(f => f is T, 1, f => action((T)f));
        }

        /// <summary>Answers the next message box by its button's text ("OK", "Yes", "No"); keeps its text in Messages.</summary>
        public static void AnswerMessageBox(string button, int times = 1)
        {
            When(f => f.GetType().Name == "MessageBoxForm", times, f =>
            {
                Messages.Add(f.GetType().GetField("msgbox_text", All)?.GetValue(f) as string ?? f.Text);
                f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
            });
        }

        public static readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();

        static void When(Func<Form, bool> match, int times, Action<Form> action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            var handled = new System.Collections.Generic.HashSet<Form>();
            var seen = new System.Collections.Generic.HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !handled.Contains(f) && match(f));
                // A dialog is answered on a later tick than the one that first sees it, once its own loop runs.
                if (form == null || seen.Add(form))
                    return;
                handled.Add(form);
                if (--times == 0)
                {
                    timer.Stop();
                    timer.Dispose();
                }
                action(form);
            };
            timer.Start();
        }
    }
}
