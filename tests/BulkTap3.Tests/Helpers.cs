/*
 * Shared helpers for the UI tests. They reach Main_frm's private fields and event handlers by
 * reflection, copy sample files into a fresh temporary folder on each call, and build
 * drag-and-drop arguments. They also answer modal dialogs from a timer while a test step runs. All
 * tests in the assembly run one at a time, because they open real forms and the dialog answering
 * looks at every open form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BulkTap3;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BulkTap3.Tests
{
    // Reaches the forms' own fields and handlers, as the program's events do.
    static class Helpers
    {
        /// <summary>
        /// Only instance members, public or not, are searched. A name that matches nothing makes
        /// GetField or GetMethod return null, so Get and Call then fail with a
        /// NullReferenceException.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);

        public static void Call(object owner, string name, params object[] args) => owner.GetType().GetMethod(name, Any).Invoke(owner, args);

        /// <summary>
        /// A null sender and empty arguments fit the (sender, EventArgs) signature of the form's
        /// click handlers.
        /// </summary>
        public static void Click(object owner, string handler) => Call(owner, handler, null, EventArgs.Empty);

        // A fresh copy of the named test files in a folder of their own; returns their paths.
        public static string[] Samples(params string[] names)
        {
            // Guid format N gives 32 hex digits, so each call gets its own folder and no test
            // edits another test's copies. The originals are read from the data folder beside the
            // test assembly.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return names.Select(name =>
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name), Path.Combine(dir, name));
                return Path.Combine(dir, name);
            }).ToArray();
        }

        /// <summary>
        /// The key state is 0 and every effect is allowed. As in real WinForms drag events, x and y
        /// are screen coordinates.
        /// </summary>
        public static DragEventArgs Drop(int x, int y, params string[] files) =>
            new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, x, y, DragDropEffects.All, DragDropEffects.All);

        public static Main_frm Shown()
        {
            Main_frm form = new Main_frm();
            // Showing the form and pumping messages lets its load run. Without this, Visible on
            // child controls would always read false, because the form itself is hidden.
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Answers the dialogs that a step opens, in turn, with the button of that text; any further dialog fails the test.
        public static void Answer(Action step, params string[] buttons)
        {
            int answered = 0;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Ticks run on the UI thread inside the modal loop that the step is blocked in.
                // The last open modal form is treated as the dialog in front.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal);
                if (dialog == null) return;
                // Buttons are clicked in the order given. A dialog beyond the list is cancelled
                // but still counted, so the count check below fails the test.
                if (answered < buttons.Length) dialog.Controls.OfType<Button>().First(button => button.Text == buttons[answered]).PerformClick();
                else dialog.DialogResult = DialogResult.Cancel;
                answered++;
            };
            timer.Start();
            // The timer stops even when the step throws, so it cannot answer dialogs opened by a
            // later test.
            try { step(); } finally { timer.Stop(); }
            Assert.Equal(buttons.Length, answered);
        }

        public static string[] Texts(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();

        // The values of every element of that tag, in file order, as dump_tap.py shows them.
        public static string[] Values(functions.Element top, int tag) =>
            functions.All(top).Where(element => element.Tag == tag).Select(functions.To_Text).ToArray();
    }
}
