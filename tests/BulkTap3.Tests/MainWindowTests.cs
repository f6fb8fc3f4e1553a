/*
 * Drives Main_frm through its own handlers and checks the results. The tests cover tab switching,
 * how dropped files fill the file list, merge tree and split grid, and the bytes of a written
 * notification file. They also cover how the notification buttons react to cancelled dialogs, bad
 * sequence ranges and list files. Every test works on a fresh copy of the sample files.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static BulkTap3.Tests.Helpers;

namespace BulkTap3.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void TabButtonsAndToolsMenuSwitchTabs()
        {
            // The form is shown, because a panel's Visible only reads true on a visible form.
            using (Main_frm form = Shown())
            {
                Get<ToolStripMenuItem>(form, "massFilesToolStripMenuItem").PerformClick();
                Assert.True(Get<Panel>(form, "Mass_tab").Visible);
                Assert.False(Get<Panel>(form, "Single_tab").Visible);
                Get<Button>(form, "Singletap_btn").PerformClick();
                Assert.True(Get<Panel>(form, "Single_tab").Visible);
                Assert.False(Get<Panel>(form, "Mass_tab").Visible);
                // Switching with the button also updates the check mark on the matching Tools menu
                // item.
                Assert.True(Get<ToolStripMenuItem>(form, "invdualFileEditorToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void DroppedFilesFillTheListTheMergeTreeAndTheSplitGrid()
        {
            string[] files = Samples("CDAAAAABBBBB00001", "CDAAAAABBBBB00002");
            // The form is never shown here; the drop handler fills the controls without that.
            using (Main_frm form = new Main_frm())
            {
                Call(form, "Input_LV_DragDrop", null, Drop(0, 0, files));
                ListView list = Get<ListView>(form, "Input_LV");
                Assert.Equal(2, list.CheckedItems.Count);
                // The columns are file name, folder and size. The one-line sample reads as "1 Kb".
                Assert.Equal(new[] { "CDAAAAABBBBB00001", Path.GetDirectoryName(files[0]), "1 Kb" },
                    list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(item => item.Text));
                // The merge tree and the split grid both hold full paths in drop order. The second
                // file sits in grid row 1, column 1.
                Assert.Equal(files, Texts(Get<TreeView>(form, "merge_tree").Nodes));
                DataGridView grid = Get<DataGridView>(form, "Split_DGV");
                Assert.Equal(files[1], grid.Rows[1].Cells[1].Value);
                Assert.Equal("File(s) Count: 2", Get<Label>(form, "File_count_lbl").Text);

                // With both items checked, the selection button leaves none checked. The clear
                // button then empties the list and the grid together.
                Click(form, "Filelist_selection_btn_Click");
                Assert.Empty(list.CheckedItems);
                Click(form, "Filelist_clear_btn_Click");
                Assert.Empty(list.Items);
                Assert.Empty(grid.Rows);
            }
        }

        [Fact]
        public void NotificationIsWrittenInTd57OrderWithDefiniteLengths()
        {
            // Appending "7" to the sample's path gives a new file name ending in 000017 in the
            // same fresh folder.
            string path = Samples("CDAAAAABBBBB00001")[0] + "7";
            functions.Create_Notifications(path, "AAAAA", "BBBBB", "00007", "20261212101010", "3", "12");

            byte[] data = File.ReadAllBytes(path);
            // In BER, 0x62 opens a constructed application element, and its one-byte length covers
            // everything after the first two bytes, so the whole content stays under 128 bytes.
            // The bytes 0x5F 0x81 0x44 form a long tag: (0x01 << 7) | 0x44 = 196, the first item
            // tag checked below. Its length of 5 matches the five sender characters.
            Assert.Equal(new byte[] { 0x62, (byte)(data.Length - 2), 0x5F, 0x81, 0x44, 5 }, data.Take(6));
            Assert.Equal("AAAAA", Encoding.ASCII.GetString(data, 6, 5));
            functions.Element note = functions.Read(path);
            // The top-level items must appear in exactly this order.
            Assert.Equal(new[] { 196, 182, 109, 108, 107, 227, 201, 189 }, note.Items.Select(item => item.Tag));
            Assert.Equal(new[] { "BBBBB", "00007", "3", "12" }, new[] { 182, 109, 201, 189 }.Select(tag => functions.Text(note, tag)));
            // The timestamp argument must show up three times among the tag-16 elements anywhere
            // under the note.
            Assert.Equal(new[] { "20261212101010", "20261212101010", "20261212101010" }, Values(note, 16));
            // Only the shape is checked here: a sign followed by four digits.
            Assert.Matches(@"^[+-]\d{4}$", functions.Text(functions.Item(note, 227), 231));
        }

        [Fact]
        public void NotificationButtonsStopAtACancelOrABadSequenceAndSkipShortLines()
        {
            // Only the folder of the fresh sample is used, so the files created later can be
            // listed against it.
            string dir = Path.GetDirectoryName(Samples("CDAAAAABBBBB00001")[0]);
            string list = Path.Combine(dir, "notes.txt");
            // The blank line must be skipped, not turned into a file.
            File.WriteAllLines(list, new[] { "CDAAAAABBBBB00007,3,12", "" });
            using (Main_frm form = Shown())
            {
                Get<TextBox>(form, "Note_sender_txt").Text = "AAAAA";
                Get<TextBox>(form, "Note_recip_txt").Text = "BBBBB";
                // The range runs from 5 down to 3, which the create button must reject.
                Get<TextBox>(form, "Note_seq_from_txt").Text = "5";
                Get<TextBox>(form, "Note_seq_to_txt").Text = "3";
                // The first attempts are answered with Cancel, and neither may write a file.
                Answer(() => Click(form, "Note_create_btn_Click"), "Cancel");
                Answer(() => Click(form, "Notificaton_file_op3_Click"), "Cancel");
                Get<FolderBrowserDialog>(form, "fldbd").SelectedPath = dir;
                // With a folder chosen, the reversed range and then the non-numeric start each
                // raise two dialogs and write nothing.
                Answer(() => Click(form, "Note_create_btn_Click"), "OK", "OK");
                Get<TextBox>(form, "Note_seq_from_txt").Text = "x";
                Answer(() => Click(form, "Note_create_btn_Click"), "OK", "OK");
                Get<OpenFileDialog>(form, "OFD").FileName = list;
                // The list file raises three dialogs and creates one notification from its single
                // non-blank line.
                Answer(() => Click(form, "Notificaton_file_op3_Click"), "OK", "Open", "OK");
            }
            // Only the sample, the note built from the list and the list itself remain. This
            // proves the rejected ranges and the blank line wrote nothing.
            Assert.Equal(new[] { "CDAAAAABBBBB00001", "CDAAAAABBBBB00007", "notes.txt" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(name => name));
            // The sequence field comes from the last five digits of the file name in the list
            // line.
            Assert.Equal("00007", functions.Text(functions.Read(Path.Combine(dir, "CDAAAAABBBBB00007")), 109));
        }
    }
}
