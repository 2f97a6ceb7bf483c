/*
 * Test doubles shared by the tests. RecordingDriver plays the DTM and logs each call as a
 * space-joined line that tests compare exactly. User finds and answers the modal dialog an action
 * opens. Output captures standard output. Parallel tests are turned off for the assembly because
 * Output swaps the process-wide Console.Out and User searches Application.OpenForms, both of which
 * concurrent tests would share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Interop.UI2TypeLib;
using Jigfdt.Fdt100;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyneNoMainUI.Tests
{
    /// <summary>
    /// A driver that records what the UI does at it and answers queries with what a test set.
    /// </summary>
    internal class RecordingDriver : IDtm, IUI2Messaging, IUI2Support
    {
        /// <summary>
        /// Lines such as "message 7 MainOperationView X#Result value"; RegisterUi logs progId,
        /// function id and invoke id, and drops the ui and the flag.
        /// </summary>
        internal List<string> Log { get; } = new List<string>();
        internal Dictionary<string, string> Answers { get; } = new Dictionary<string, string>();
        /// <summary>
        /// Makes only HandleMessage throw; the other members keep working.
        /// </summary>
        internal bool Fails { get; set; }

        public void HandleMessage(string invokeId, string viewId, string id, string content)
        {
            if (Fails)
            {
                throw new InvalidOperationException("driver fails");
            }
            Log.Add(string.Join(" ", "message", invokeId, viewId, id, content));
        }

        public string QueryMessage(string invokeId, string viewId, string messageId)
        {
            string answer;
            // An id no test has set is answered with an empty string.
            return Answers.TryGetValue(messageId, out answer) ? answer : string.Empty;
        }

        public void RegisterUi(string progId, string functionId, string invokeId, IUI2Messaging ui, bool flag)
        {
            Log.Add(string.Join(" ", "RegisterUi", progId, functionId, invokeId));
        }

        public void UnregisterUi(string invokeId, bool flag)
        {
            Log.Add("UnregisterUi " + invokeId);
        }
    }

    /// <summary>
    /// Answers the dialog that an action opens, as a user would, from a timer on the dialog's loop.
    /// </summary>
    internal static class User
    {
        internal static void Answers(Action opensDialog, Action<Form> answer)
        {
            // A WinForms timer ticks on this thread's message loop, which a modal dialog's own
            // loop keeps pumping while opensDialog blocks inside it. That is how the answer runs
            // while the dialog is still open.
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += (sender, e) =>
                {
                    // Every 100 ms it looks for the most recently opened modal form. Stopping
                    // first keeps it from answering twice. If no dialog ever opens, opensDialog
                    // simply returns and the timer is disposed.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal);
                    if (dialog != null)
                    {
                        timer.Stop();
                        answer(dialog);
                    }
                };
                timer.Start();
                opensDialog();
            }
        }

        internal static void Clicks(Form dialog, string buttonText)
        {
            // Removes the & mnemonic marks, so a button shown as "&Open" matches "Open"; First
            // throws when no button matches.
            All(dialog).OfType<Button>().First(button => button.Text.Replace("&", "") == buttonText).PerformClick();
        }

        internal static void TypesFileName(Form dialog, string fileName)
        {
            // The file name box is taken as the first control whose type is exactly ComboBox
            // (subclasses don't match) with the editable DropDown style.
            All(dialog).First(c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
        }

        internal static string[] FileTypes(Form dialog)
        {
            // The file type list is the read-only DropDownList box; its items' text is what the
            // tests compare.
            ComboBox fileTypes = (ComboBox)All(dialog).First(c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDownList);
            return fileTypes.Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>
        /// Walks the tree depth-first and lazily, yielding each control before its children.
        /// </summary>
        internal static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }
    }

    internal static class Output
    {
        /// <summary>
        /// What an action writes to standard output, where the browser stand-in writes the page's script calls.
        /// </summary>
        internal static string Of(Action action)
        {
            TextWriter original = Console.Out;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally, so a throwing action doesn't leave later output captured.
                Console.SetOut(original);
            }
            return captured.ToString();
        }
    }
}
