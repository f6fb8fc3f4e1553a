/*
 * Drives the editor form end to end on sample files: it opens a file, browses the group tree,
 * edits through the Find pane, saves, and checks the bytes written. Edits wait as
 * functions.Changes entries in the form's ChangesList and reach the file only on save. Tree node
 * tags hold three numbers: element tag, start offset and exclusive end offset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BulkTap3.Tests.Helpers;

namespace BulkTap3.Tests
{
    public class EditorTests
    {
        [Fact]
        public void OpenShowsTheGroupsTheCallEventsAndTheChosenRecord()
        {
            string file = Samples("CDAAAAABBBBB00001")[0];
            using (Main_frm form = Shown())
            {
                Call(form, "Open_File", file);
                TreeNode top = Get<TreeView>(form, "M_branch_tree").Nodes[0];
                Assert.Equal("TransferBatch", top.Text);
                Assert.Equal(new[] { "BatchControlInfo", "AccountingInfo", "NetworkInfo", "CallEventDetailList", "AuditControlInfo" }, Texts(top.Nodes));
                Assert.Equal(new[] { "MobileOriginatedCall", "MobileTerminatedCall", "GprsCall", "MobileOriginatedCall" }, Texts(top.Nodes[3].Nodes));
                // The second call event has tag 10 and spans bytes 438 up to 630.
                Assert.Equal("10,438,630", top.Nodes[3].Nodes[1].Tag);

                // Selecting a call in the group tree loads that record into B_tree.
                Get<TreeView>(form, "M_branch_tree").SelectedNode = top.Nodes[3].Nodes[1];
                TreeNode record = Get<TreeView>(form, "B_tree").Nodes[0];
                Assert.Equal("MobileTerminatedCall", record.Text);
                // Field nodes are found by their text, which is the name, eight spaces, then the
                // value.
                Assert.Equal("129,453,465", functions.FindNameInTreeView(record, "Imsi:        262011234567890").Tag);
                Assert.NotNull(functions.FindNameInTreeView(record, "TeleServiceCode:        11"));
            }
        }

        [Fact]
        public void FindPaneReplacesAndRemovesThroughTheChangesList()
        {
            string file = Samples("CDAAAAABBBBB00001")[0];
            using (Main_frm form = Shown())
            {
                Call(form, "Open_File", file);
                Click(form, "searchToolStripMenuItem_Click");
                Find find = Get<Find>(form, "Findfrm");
                Assert.True(find.Visible);
                TreeView tree = Get<TreeView>(form, "M_branch_tree");
                TreeNode calls = tree.Nodes[0].Nodes[3];
                var changes = Get<List<functions.Changes>>(form, "ChangesList");
                Get<ComboBox>(find, "child_Iden_cb").Text = "Imsi";
                Get<TextBox>(find, "find_txt").Text = "262011234567890";
                Get<TextBox>(find, "replace_txt").Text = "262010000000000";

                // Find selects the first call whose Imsi (tag 129) matches, and highlights that
                // field at bytes 243 to 255.
                Click(find, "Findbtn_Click");
                Assert.Same(calls.Nodes[0], tree.SelectedNode);
                Assert.Equal("129,243,255", Get<TreeView>(form, "B_tree").SelectedNode.Tag);
                // Replace records a change and moves the selection on to the next match.
                Click(find, "replacebtn_Click");
                Assert.Same(calls.Nodes[1], tree.SelectedNode);
                // Searching with the pending changes skips the first call. Searching without them
                // still finds both calls, because the file is unchanged until it is saved.
                Assert.Equal(new[] { calls.Nodes[1] }, functions.Find_by_identifier(calls, 129, "262011234567890", file, changes));
                Assert.Equal(2, functions.Find_by_identifier(calls, 129, "262011234567890", file, new List<functions.Changes>()).Length);
                Click(find, "replaceallbtn_Click");
                Assert.Equal(new[] { calls.Nodes[0], calls.Nodes[1] }, functions.Find_by_identifier(calls, 129, "262010000000000", file, changes));

                Get<TextBox>(find, "find_txt").Text = "262019999999999";
                Click(find, "Findbtn_Click");
                Click(find, "removealltbn_Click");
                Assert.Empty(functions.Find_by_identifier(calls, 129, "262019999999999", file, changes));
                Assert.Null(functions.FindNameInTreeView(Get<TreeView>(form, "B_tree").Nodes[0], "Imsi:        262019999999999"));
                // Two replacement entries (type 0) are followed by one removal (type 1).
                Assert.Equal(new[] { 0, 0, 1 }, changes.Select(change => change.type));

                Get<TextBox>(find, "find_txt").Text = "262015555555555";
                Click(find, "Findbtn_Click");
                TreeView branch = Get<TreeView>(form, "B_tree");
                branch.SelectedNode = branch.Nodes[0].Nodes[1];
                // The removal of the selected second field goes ahead only once the dialog is
                // answered with OK.
                Answer(() => Click(find, "removebtn_Click"), "OK");
                Assert.Null(functions.FindNameInTreeView(branch.Nodes[0], "Imsi:        262015555555555"));
                Assert.Equal(129, changes.Last().identifer);
            }
        }

        [Fact]
        public void SaveWritesTheChangesWithTheirLengthsAndReopens()
        {
            string file = Samples("CDAAAAABBBBB00001")[0];
            using (Main_frm form = Shown())
            {
                Call(form, "Open_File", file);
                var changes = Get<List<functions.Changes>>(form, "ChangesList");
                // A type 0 entry replaces the value of the element with this tag at this start
                // offset, and type 1 removes that element.
                changes.Add(new functions.Changes { type = 0, identifer = 129, identifer_start = 243, New_Value = "26201000000000" });
                changes.Add(new functions.Changes { type = 0, identifer = 62, identifer_start = 598, New_Value = "200000" });
                changes.Add(new functions.Changes { type = 1, identifer = 128, identifer_start = 868 });
                Click(form, "saveToolStripMenuItem_Click");

                byte[] data = File.ReadAllBytes(file);
                // The top element keeps tag 0x61 and a two-byte length form, and bytes 2 and 3 are
                // rewritten to count everything after the four-byte header.
                Assert.Equal(new byte[] { 0x61, 0x82 }, data.Take(2));
                Assert.Equal(data.Length - 4, data[2] << 8 | data[3]);
                // The removed 11-byte element takes off 11 bytes. The 14-digit Imsi packs into 7
                // BCD bytes instead of 8, taking off one more, and the larger integer adds one
                // byte.
                Assert.Equal(1052 - 11 - 1 + 1, data.Length);
                functions.Element top = functions.Read(file);
                Assert.Equal(new[] { "26201000000000", "262011234567890", "262015555555555", "262019999999999" }, Values(top, 129));
                Assert.Equal(new[] { "1500", "200000", "700", "800" }, Values(top, 62));
                Assert.Equal(new[] { "35693803564380" }, Values(top, 128));
                Assert.Empty(changes);
                // Saving empties the change list and reopens the file, so the top node's end
                // offset equals the new length.
                Assert.Equal(data.Length.ToString(), Get<TreeView>(form, "M_branch_tree").Nodes[0].Tag.ToString().Split(',')[2]);
            }
        }

        [Fact]
        public void EachKindIsReadAndWrittenBack()
        {
            // Tag 62 is a signed integer in the fewest bytes, so 128 needs a leading zero. Tag 129
            // packs two digits per byte with an F filler, 109 is plain text, and 218 and unknown
            // tags are hex.
            var cases = new[] {
                (62, "-129", new byte[] { 0xFF, 0x7F }), (62, "128", new byte[] { 0x00, 0x80 }), (62, "0", new byte[] { 0 }),
                (129, "12345", new byte[] { 0x12, 0x34, 0x5F }), (218, "0A1B", new byte[] { 0x0A, 0x1B }),
                (109, "00001", new byte[] { 0x30, 0x30, 0x30, 0x30, 0x31 }), (999, "C0", new byte[] { 0xC0 }) };
            foreach (var (tag, text, bytes) in cases)
            {
                Assert.Equal(bytes, functions.From_Text(tag, text));
                Assert.Equal(text, functions.To_Text(new functions.Element { Tag = tag, Value = bytes }));
            }
            var note = new functions.Element { Tag = 400, Value = new byte[200] };
            byte[] encoded = functions.Encode(note);
            // Tag 400 uses the long tag form: 0x5F, then 400 = 3*128 + 16 as 0x83 0x10. A length
            // of 200 exceeds 127, so it is written as 0x81 followed by one length byte.
            Assert.Equal(new byte[] { 0x5F, 0x83, 0x10, 0x81, 200 }, encoded.Take(5));
            functions.Element decoded = functions.Decode(encoded, 0, encoded.Length)[0];
            // End is 5 header bytes plus 200 value bytes, which is 205.
            Assert.Equal((400, 205, 200), (decoded.Tag, decoded.End, decoded.Value.Length));
        }
    }
}
