/*
 * A background thread checks the open forms every 100 ms for one whose type name contains
 * MessageBox. On that box's own thread it records the caption, the texts of the box's controls and
 * the text Mono draws itself, then closes the box with the chosen result. Texts is locked while it
 * is written. Dispose stops the loop and waits for the thread, so Texts stops changing after
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Briderex.DesktopSearchAssistant.Tests
{
    /// <summary>
    /// Answers the message boxes that a form shows while a test runs, as a user clicking them
    /// away, and keeps their texts.
    /// </summary>
    internal sealed class DialogCloser : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly Func<Form, bool> isDialog;
        private readonly DialogResult answer;
        private readonly Thread thread;
        private volatile bool stop;

        public DialogCloser(DialogResult answer = DialogResult.OK)
        {
            this.answer = answer;
            isDialog = form => form.GetType().Name.Contains("MessageBox");
            thread = new Thread(Watch) { IsBackground = true };
            thread.Start();
        }

        private void Watch()
        {
            while (!stop)
            {
                Thread.Sleep(100);
                Form dialog = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(isDialog);
                // Invoke needs a window handle, so a box that has not yet been created or shown is
                // skipped here. A later pass picks it up.
                if (dialog != null && dialog.IsHandleCreated && dialog.Visible)
                {
                    // A control may only be read and closed on the thread that owns it. This code
                    // therefore runs through Invoke, which waits until the code has run.
                    dialog.Invoke((MethodInvoker)(() =>
                    {
                        lock (Texts)
                        {
                            Texts.Add(dialog.Text + "\n" + string.Join("\n", AllTexts(dialog)) + "\n" + MessageText(dialog));
                        }
                        dialog.DialogResult = answer;
                        dialog.Close();
                    }));
                }
            }
        }

        /// <summary>
        /// Mono's message box draws its text itself rather than in a label.
        /// </summary>
        private static string MessageText(Form dialog)
        {
            FieldInfo field = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? string.Empty : (string)field.GetValue(dialog);
        }

        /// <summary>
        /// The walk is depth-first: each child's text comes first, then every text beneath that
        /// child, and only then the next sibling.
        /// </summary>
        private static IEnumerable<string> AllTexts(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child.Text;
                foreach (string text in AllTexts(child))
                {
                    yield return text;
                }
            }
        }

        public void Dispose()
        {
            stop = true;
            thread.Join();
        }
    }
}
