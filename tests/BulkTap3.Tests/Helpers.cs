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
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);

        public static void Call(object owner, string name, params object[] args) => owner.GetType().GetMethod(name, Any).Invoke(owner, args);

        public static void Click(object owner, string handler) => Call(owner, handler, null, EventArgs.Empty);

        // A fresh copy of the named test files in a folder of their own; returns their paths.
        public static string[] Samples(params string[] names)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return names.Select(name =>
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name), Path.Combine(dir, name));
                return Path.Combine(dir, name);
            }).ToArray();
        }

        public static DragEventArgs Drop(int x, int y, params string[] files) =>
            new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, x, y, DragDropEffects.All, DragDropEffects.All);

        public static Main_frm Shown()
        {
            Main_frm form = new Main_frm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static string[] Texts(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();

        // The values of every element of that tag, in file order, as dump_tap.py shows them.
        public static string[] Values(functions.Element top, int tag) =>
            functions.All(top).Where(element => element.Tag == tag).Select(functions.To_Text).ToArray();
    }
}
