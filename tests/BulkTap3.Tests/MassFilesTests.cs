/*
 * Runs the mass-files tab end to end. A shown form is switched to that tab and given sample files
 * by a simulated drop, and option check boxes and text fields are set. Process is then clicked and
 * the status label polled until the run ends. Afterwards the files on disk are read back to check
 * filtering with audit recomputation, group-bound replacing, splitting into numbered parts, and
 * merging of files dropped under another file.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static BulkTap3.Tests.Helpers;

namespace BulkTap3.Tests
{
    public class MassFilesTests
    {
        /// <summary>
        /// The form is shown before the drop, so the tab's panels are visible and the handlers see
        /// the same state as in normal use.
        /// </summary>
        static Main_frm Listed(string[] files)
        {
            Main_frm form = Shown();
            Get<Button>(form, "Masstab_btn").PerformClick();
            Call(form, "Input_LV_DragDrop", null, Drop(0, 0, files));
            return form;
        }

        static void Tick(Main_frm form, params string[] boxes)
        {
            foreach (string box in boxes) Get<CheckBox>(form, box).Checked = true;
        }

        /// <summary>
        /// Only the status label signals the end of a run, so messages are pumped while it still
        /// reads as processing.
        /// </summary>
        static void Process(Main_frm form)
        {
            Get<Button>(form, "Process").PerformClick();
            Label status = Get<Label>(form, "StatusLbl");
            // The wait is capped at 400 × 25 ms, about 10 seconds of sleep. A run still in
            // progress after that fails the assert below.
            for (int i = 0; i < 400 && status.Text == "Status:Processing.."; i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            Assert.Equal("Status:Done", status.Text);
        }

        [Fact]
        public void ProcessFiltersAndRecomputesTheAuditOfCheckedFilesOnly()
        {
            string[] files = Samples("CDAAAAABBBBB00001", "CDAAAAABBBBB00002");
            // The unchecked file's bytes are kept, to prove that processing leaves it byte for
            // byte unchanged.
            byte[] second = File.ReadAllBytes(files[1]);
            using (Main_frm form = Listed(files))
            {
                Get<ListView>(form, "Input_LV").Items[1].Checked = false;
                Tick(form, "Filter_cb", "Filter_cb1", "CalcAudit_cb");
                Get<Button>(form, "Process").PerformClick();
                Process(form);
                // Only checked files reach the result list.
                Assert.Equal(new[] { "CDAAAAABBBBB00001" }, Get<ListView>(form, "Result_LV").Items.Cast<ListViewItem>().Select(item => item.Text));
            }
            functions.Element top = functions.Read(files[0]);
            // After filtering, only the two tag-9 elements remain in the first file's tag-3 list.
            Assert.Equal(new[] { 9, 9 }, functions.Item(top, 3).Items.Select(call => call.Tag));
            // The values under tag 15 are recomputed from the two remaining elements.
            Assert.Equal(new[] { "2", "2300", "230" }, new[] { 43, 415, 226 }.Select(tag => functions.Text(functions.Item(top, 15), tag)));
            Assert.Equal(new[] { "20261130081500", "20261130110000" }, new[] { 101, 133 }.Select(tag => functions.Text(functions.Item(functions.Item(top, 15), tag), 16)));
            Assert.Equal(second, File.ReadAllBytes(files[1]));
        }

        [Fact]
        public void ReplaceKeepsToTheChosenGroupAndTheTimestampIsSet()
        {
            string[] files = Samples("CDAAAAABBBBB00001", "CDAAAAABBBBB00002");
            using (Main_frm form = Listed(files))
            {
                Tick(form, "FR_cb", "FAT_cb");
                // The find value is replaced only under this child field inside this parent group.
                Get<ComboBox>(form, "child_Iden_cb").Text = "Imsi";
                Get<ComboBox>(form, "perant_iden_cb").Text = "MobileTerminatedCall";
                Get<TextBox>(form, "find_txt").Text = "262011234567890";
                Get<TextBox>(form, "replace_txt").Text = "262010000000000";
                Get<TextBox>(form, "LTStxt").Text = "20261205120000";
                Process(form);
            }
            functions.Element top = functions.Read(files[0]);
            // In file order, the first match in file one stays unchanged and the second is
            // replaced. The first match lies outside the chosen group.
            Assert.Equal(new[] { "262011234567890", "262010000000000", "262015555555555", "262019999999999" }, Values(top, 129));
            Assert.Equal(new[] { "262017777777777", "262010000000000" }, Values(functions.Read(files[1]), 129));
            // The LTStxt value is written into field 16 of element 107 under tag 4.
            Assert.Equal("20261205120000", functions.Text(functions.Item(functions.Item(top, 4), 107), 16));
        }

        [Fact]
        public void SplitWritesNumberedPartsByCountAndByTimestamp()
        {
            string[] files = Samples("CDAAAAABBBBB00001");
            using (Main_frm form = Listed(files))
            {
                DataGridView grid = Get<DataGridView>(form, "Split_DGV");
                DataGridViewRow row = grid.Rows[0];
                // Editing the sequence cell opens its editing control. OnKeyPress is protected, so
                // it is called by reflection, and the comma must not be marked as handled.
                grid.CurrentCell = row.Cells[3];
                grid.BeginEdit(true);
                KeyPressEventArgs comma = new KeyPressEventArgs(',');
                Call(grid.EditingControl, "OnKeyPress", comma);
                Assert.False(comma.Handled);
                grid.EndEdit();
                // Splitting by count uses 2 calls per part and the sequence numbers 10 and 11 for
                // the new files.
                row.Cells[0].Value = true;
                row.Cells[2].Value = "2";
                row.Cells[3].Value = "10,11";
                Tick(form, "Split_cb");
                Process(form);
                // The second run splits at a timestamp taken from the same cell, with new sequence
                // numbers 20 and 21.
                Get<RadioButton>(form, "Split_rb2").Checked = true;
                row.Cells[2].Value = "20261130095000";
                row.Cells[3].Value = "20,21";
                Process(form);
                // The two runs together leave six entries in the result list.
                Assert.Equal(6, Get<ListView>(form, "Result_LV").Items.Count);
            }
            string dir = Path.GetDirectoryName(files[0]);
            // A part's file name is the source prefix plus "000" and its sequence, so 10 gives
            // CDAAAAABBBBB00010.
            functions.Element[] parts = new[] { "10", "11", "20", "21" }.Select(seq => functions.Read(Path.Combine(dir, "CDAAAAABBBBB000" + seq))).ToArray();
            // Each part's field 109 holds its own sequence, padded to five digits.
            Assert.Equal(new[] { "00010", "00011", "00020", "00021" }, parts.Select(part => functions.Text(functions.Item(part, 4), 109)));
            // Splitting by count puts the four calls into parts of two, in their original order.
            Assert.Equal(new[] { "MobileOriginatedCall,MobileTerminatedCall", "GprsCall,MobileOriginatedCall" },
                parts.Take(2).Select(part => string.Join(",", functions.Item(part, 3).Items.Select(call => functions.Name(call.Tag)))));
            // Each part's values under tag 15 are recomputed. Splitting at the timestamp gives the
            // same two groups as splitting by count.
            Assert.Equal(new[] { "2,3500,350", "2,1500,80", "2,3500,350", "2,1500,80" },
                parts.Select(part => string.Join(",", new[] { 43, 415, 226 }.Select(tag => functions.Text(functions.Item(part, 15), tag)))));
            // The source file keeps all four of its calls.
            Assert.Equal(4, functions.Item(functions.Read(files[0]), 3).Items.Count);
        }

        [Fact]
        public void MergeAppendsTheCallEventsOfFilesDroppedUnderAFile()
        {
            string[] files = Samples("CDAAAAABBBBB00001", "CDAAAAABBBBB00002");
            using (Main_frm form = Listed(files))
            {
                Get<ListView>(form, "Input_LV").Items[1].Checked = false;
                TreeView tree = Get<TreeView>(form, "merge_tree");
                // A point 2 pixels inside the first node is converted to screen coordinates, the
                // form a drop event reports its position in.
                System.Drawing.Point at = tree.PointToScreen(tree.Nodes[0].Bounds.Location + new System.Drawing.Size(2, 2));
                Call(form, "merge_tree_DragDrop", null, Drop(at.X, at.Y, files[1]));
                Assert.Equal(new[] { files[1] }, Texts(tree.Nodes[0].Nodes));
                // The dropped file becomes a checked child of the file it was dropped on.
                Assert.True(tree.Nodes[0].Nodes[0].Checked);
                Tick(form, "Mirge_cb", "CalcAudit_cb");
                Process(form);
            }
            functions.Element top = functions.Read(files[0]);
            // The first file's four calls come first, followed by the second file's two calls.
            Assert.Equal(new[] { 9, 10, 14, 9, 9, 10 }, functions.Item(top, 3).Items.Select(call => call.Tag));
            // The values under tag 15 are recomputed over all six calls.
            Assert.Equal(new[] { "6", "6200" }, new[] { 43, 415 }.Select(tag => functions.Text(functions.Item(top, 15), tag)));
        }
    }
}
