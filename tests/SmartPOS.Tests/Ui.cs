using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SmartPOS.Tests
{
    /// <summary>
    /// Drives forms as a user would: on a UI thread of their own, through the controls' own events,
    /// answering each dialog (a message box, the payment dialog) that opens meanwhile.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Texts of the message boxes answered during the last Run.
        /// </summary>
        public static List<string> Messages = new List<string>();

        /// <summary>
        /// Runs the action on an STA thread. Each modal dialog that opens is handed to answer
        /// (by default: a message box is answered Yes, any other dialog is closed).
        /// </summary>
        public static void Run(Action action, Action<Form> answer = null)
        {
            Messages = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { Answering(action, answer); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(2))) throw new TimeoutException("The form did not finish.");
            if (error != null) throw new Exception("UI: " + error.Message, error);
        }

        static void Answering(Action action, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            HashSet<Form> answered = new HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (!answered.Add(dialog)) continue;
                    string text = MessageText(dialog);
                    if (text != null) Messages.Add(text);
                    if (answer != null) answer(dialog);
                    else if (text != null) dialog.DialogResult = DialogResult.Yes;
                    else dialog.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally
            {
                timer.Stop();
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            }
        }

        /// <summary>
        /// An answer that closes message boxes with OK and hands any other dialog to act once it
        /// is showing.
        /// </summary>
        public static Action<Form> Answer(Action<Form> act)
        {
            return dialog =>
            {
                if (MessageText(dialog) != null) dialog.DialogResult = DialogResult.OK;
                else dialog.BeginInvoke((Action)(() => act(dialog)));
            };
        }

        /// <summary>
        /// The text of a message box, or null for any other form.
        /// </summary>
        public static string MessageText(Form form)
        {
            return form.GetType().GetField("msgbox_text", Any)?.GetValue(form) as string;
        }

        public static T Control<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        /// <summary>
        /// Raises a key on the control as the keyboard would: KeyDown, and for a printable key
        /// nothing more (text is set with Type).
        /// </summary>
        public static void Key(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", Any).Invoke(control, new object[] { new KeyEventArgs(key) });
            Application.DoEvents();
        }

        public static void Type(Control control, string text, Keys then = Keys.None)
        {
            control.Focus();
            control.Text = text;
            if (then != Keys.None) Key(control, then);
            Application.DoEvents();
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }
    }
}
