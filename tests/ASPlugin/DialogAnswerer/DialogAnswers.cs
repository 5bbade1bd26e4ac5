using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TALLENEX.Tests.ASPlugin
{
    /// <summary>
    /// Answers the dialogs a command shows, from a timer that ticks in the dialogs' own message loop: a file dialog gets the
    /// file name (or is cancelled when there is none), the plug-in's own dialogs are set by <see cref="SetFields"/> and OK'd,
    /// and each message box is OK'd.
    /// </summary>
    internal sealed class DialogAnswers : IDisposable
    {
        private readonly Timer mTimer = new Timer { Interval = 100 };
        private readonly HashSet<Form> mAnswered = new HashSet<Form>();

        internal DialogAnswers(string fileName)
        {
            FileName = fileName;
            mTimer.Tick += (sender, e) => Answer();
            mTimer.Start();
        }

        /// <summary>The file the file dialogs choose; none cancels them.</summary>
        internal string FileName { get; set; }

        /// <summary>Sets the fields of the plug-in's dialogs before they are OK'd.</summary>
        internal Action<Form> SetFields { get; set; }

        /// <summary>Tells each dialog's title, and for a message box its text (else null), as it is answered.</summary>
        internal Action<string, string> Shown { get; set; }

        public void Dispose()
        {
            mTimer.Dispose();
        }

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.Visible && !Listing(x) && mAnswered.Add(x)).ToList())
            {
                List<Control> controls = Controls(form).ToList();
                Button button = null;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Shown?.Invoke(form.Text, (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    button = controls.OfType<Button>().First(x => x.Text == "OK");
                }
                else if (form.GetType().Assembly == typeof(Form).Assembly)
                {
                    Shown?.Invoke(form.Text, null);
                    controls.OfType<ComboBox>().Single(x => x.GetType() == typeof(ComboBox) && x.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
                    button = controls.OfType<Button>().First(x => FileName == null ? x.Text == "Cancel" : x.Text == "Save" || x.Text == "Open");
                }
                else
                {
                    Shown?.Invoke(form.Text, null);
                    SetFields?.Invoke(form);
                    button = (Button)form.AcceptButton;
                }

                button.PerformClick();
            }
        }

        /// <summary>
        /// Tells whether a file dialog still lists its folder: Mono's lists it on a thread of its own, which fails on a dialog
        /// closed before it ends.
        /// </summary>
        private static bool Listing(Form form)
        {
            object files = Controls(form).FirstOrDefault(x => x.GetType().Name == "MWFFileView");
            object folders = files?.GetType().GetField("vfs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(files);
            return (folders?.GetType().GetField("worker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(folders) as System.Threading.Thread)?.IsAlive == true;
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in Controls(control))
                {
                    yield return child;
                }
            }
        }
    }
}
