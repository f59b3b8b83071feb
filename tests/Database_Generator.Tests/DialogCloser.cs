using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Database_Generator.Tests
{
    /// <summary>
    /// Closes the modal dialogs (message boxes and the program's own dialogs) that the code under
    /// test opens on this thread, and keeps the texts they showed. Optionally answers a dialog
    /// through a callback before it is closed.
    /// </summary>
    public sealed class DialogCloser : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly Func<Form, bool> answer;
        public readonly List<string> Texts = new List<string>();

        public DialogCloser(Func<Form, bool> answer = null)
        {
            this.answer = answer;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Mono paints a message box's text itself; it keeps it in a private field.
                    var boxText = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    Texts.Add(form.Text + ": " + boxText?.GetValue(form) + string.Join(" | ", AllTexts(form)));
                    if (answer == null || !answer(form))
                    {
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public static IEnumerable<string> AllTexts(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (!string.IsNullOrEmpty(child.Text))
                {
                    yield return child.Text;
                }
                foreach (string text in AllTexts(child))
                {
                    yield return text;
                }
            }
        }

        public string All => string.Join("\n", Texts);

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
