using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TALLENEX.Tests.ASPlugin
{
    /// <summary>
    /// <c>DialogAnswerer.exe ANSWER... -- MODEL COMMAND</c>: runs <c>HostExample.exe MODEL COMMAND</c> in this process, from this
    /// program's folder, with its dialogs answered: <c>file=PATH</c> is chosen in the file dialogs (without it they are
    /// cancelled), <c>check=NAME</c> ticks an option of the export dialog, <c>map=FIELD:ATTRIBUTE</c> maps a field in the import
    /// dialog. Prints "Dialog: TITLE" and "Message: TEXT" for each dialog and message box, then what HostExample prints.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The dialogs shown by the hosted command run on this thread, which needs a
        /// single-threaded apartment.
        /// </summary>
        [STAThread]
        internal static int Main(string[] args)
        {
            // Arguments before "--" are answers. Without a "--", every argument is an answer and
            // hostArgs is empty.
            string[] answers = args.TakeWhile(x => x != "--").ToArray();
            string[] hostArgs = args.Skip(answers.Length + 1).ToArray();
            // Only the first file= counts; with none, FileName is null and file dialogs are
            // cancelled.
            using (DialogAnswers dialogs = new DialogAnswers(answers.Where(x => x.StartsWith("file=")).Select(x => x.Substring(5)).FirstOrDefault()))
            {
                dialogs.SetFields = form =>
                {
                    // SetFields runs for every plug-in dialog, and Single throws when a name is
                    // missing. So each check= and map= control must exist in every plug-in dialog
                    // the command shows.
                    foreach (string check in answers.Where(x => x.StartsWith("check=")))
                    {
                        ((CheckBox)form.Controls.Find(check.Substring(6), true).Single()).Checked = true;
                    }

                    foreach (string[] map in answers.Where(x => x.StartsWith("map=")).Select(x => x.Substring(4).Split(':')))
                    {
                        ((ComboBox)form.Controls.Find(map[0], true).Single()).SelectedItem = map[1];
                    }
                };
                dialogs.Shown = (title, message) => Console.WriteLine(message == null ? "Dialog: " + title : "Message: " + message);
                // The host runs in this process so that Application.OpenForms sees its dialogs.
                // Its Main must return int, which becomes this exit code.
                return (int)Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "HostExample.exe").EntryPoint.Invoke(null, new object[] { hostArgs });
            }
        }
    }
}
