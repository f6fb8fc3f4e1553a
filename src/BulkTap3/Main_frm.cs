/*
 * Runs a window with two modes: a single-file editor that loads a file into a branch tree and a
 * detail tree through the functions helpers, and a mass-file panel that queues dropped files and
 * applies optional filter, find/replace, timestamp, audit, merge and split steps to each. Dropping
 * files on the input list feeds three views at once: the list itself, the merge tree and the split
 * grid. The Process button hands the checked list entries to the bulkprocessing worker. The worker
 * copies every option on the UI thread, rewrites each file in place and reports every written file
 * back to the result list. In the editor, ChangesList holds pending edits for the open file and is
 * shared by tree building, the Find form and saving, so opening a file always clears it first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using System.IO;
using System.Xml.Linq;
using System.Diagnostics;

namespace BulkTap3
{
    public partial class Main_frm : MetroForm
    {
        #region controls
        private TreeNode mySelectedNode;
        private TreeNode clonedNode;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape2;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem multiOpenToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem processToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem insertToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem gotoToolStripMenuItem;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem filterByEventToolStripMenuItem;
        private ToolStripMenuItem filterByIMSIIMEIToolStripMenuItem;
        private ToolStripMenuItem filterByDurationToolStripMenuItem;
        private ToolStripMenuItem filterByDateToolStripMenuItem;
        private ToolStripMenuItem disableFilterToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem invdualFileEditorToolStripMenuItem;
        private ToolStripMenuItem massFilesToolStripMenuItem;
        private ToolStripMenuItem toolsBarToolStripMenuItem;
        private ToolStripMenuItem statusBarToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem1;
        private MenuStrip menuStrip1;
        private Button Singletap_btn;
        private Button Masstab_btn;
        private MetroFramework.Components.MetroStyleManager metroStyleManager1;
        private Panel Mass_tab;
        private SplitContainer MainSplit;
        private SplitContainer InOutSlipt;
        private MetroFramework.Controls.MetroButton Filelist_selection_btn;
        private MetroFramework.Controls.MetroButton Filelist_clear_btn;
        private MetroFramework.Controls.MetroLabel Inputlbl;
        private ListView Input_LV;
        private ColumnHeader FileName;
        private ColumnHeader Address;
        private ColumnHeader Size;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape3;
        private ListView Result_LV;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private MetroFramework.Controls.MetroLabel Resultlbl;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer3;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape4;
        private SplitContainer FunctionSplit;
        private MetroFramework.Controls.MetroProgressBar TotalProcessBar;
        private MetroFramework.Controls.MetroButton Process;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer5;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape6;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer4;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape Function_Shape;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape5;
        private MetroFramework.Controls.MetroCheckBox Mirge_cb;
        private MetroFramework.Controls.MetroCheckBox CalcAudit_cb;
        private MetroFramework.Controls.MetroCheckBox NoteFile_cb;
        private MetroFramework.Controls.MetroCheckBox FR_cb;
        private MetroFramework.Controls.MetroCheckBox FAT_cb;
        private MetroFramework.Controls.MetroCheckBox Split_cb;
        private Panel FATgrp;
        private MetroFramework.Controls.MetroLabel ToolTittle;
        private Label label1;
        private TextBox LTStxt;
        private Panel findreplacegrp;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label5;
        private TextBox find_txt;
        private TextBox replace_txt;
        private ComboBox perant_iden_cb;
        private ComboBox child_Iden_cb;
        private Panel Filter_grp;
        private MetroFramework.Controls.MetroCheckBox Filter_cb1;
        private MetroFramework.Controls.MetroCheckBox Filter_cb9;
        private MetroFramework.Controls.MetroCheckBox Filter_cb8;
        private MetroFramework.Controls.MetroCheckBox Filter_cb7;
        private MetroFramework.Controls.MetroCheckBox Filter_cb6;
        private MetroFramework.Controls.MetroCheckBox Filter_cb5;
        private MetroFramework.Controls.MetroCheckBox Filter_cb4;
        private MetroFramework.Controls.MetroCheckBox Filter_cb3;
        private MetroFramework.Controls.MetroCheckBox Filter_cb2;
        private MetroFramework.Controls.MetroCheckBox Filter_cb;
        private Panel Split_grp;
        private DataGridView Split_DGV;
        private MetroFramework.Controls.MetroRadioButton Split_rb2;
        private MetroFramework.Controls.MetroRadioButton Split_rb1;
        private DataGridViewCheckBoxColumn option1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn part;
        private DataGridViewTextBoxColumn start_sqe;
        private Panel merge_grp;
        private TreeView merge_tree;
        private MetroFramework.Controls.MetroButton merge_clear_btn;
        private Label label6;
        private Panel Notification_File_grp;
        private MetroFramework.Controls.MetroRadioButton Notificaton_file_op3;
        private MetroFramework.Controls.MetroRadioButton Notificaton_file_op1;
        private MetroFramework.Controls.MetroRadioButton Notificaton_file_op2;
        private Panel Note_pnl;
        private MetroFramework.Controls.MetroRadioButton Note_Type_op2;
        private MetroFramework.Controls.MetroRadioButton Note_Type_op1;
        private Label label7;
        private TextBox Note_ver_txt2;
        private Label Note_ver_lbl;
        private TextBox Note_ver_txt1;
        private Label label8;
        private TextBox Note_seq_to_txt;
        private Label label9;
        private TextBox Note_seq_from_txt;
        private Label label10;
        private TextBox Note_recip_txt;
        private Label label11;
        private TextBox Note_sender_txt;
        private MetroFramework.Controls.MetroButton Note_create_btn;
        private FolderBrowserDialog fldbd;
        private OpenFileDialog OFD;
        private SaveFileDialog SFD;
        private BackgroundWorker backgroundWorker1;
        private BackgroundWorker bulkprocessing;
        private ImageList imageList1;
        private Label StatusLbl;
        private Panel Single_tab;
        private ToolStrip toolStrip1;
        private ToolStripButton TSOpenbtn;
        private ToolStripButton TSSaveBtn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton TSGotoBtn;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton TSCopybtn;
        private ToolStripButton TSPastebtn;
        private ToolStripButton TSDelete;
        private ToolStripButton TSInsert;
        private ToolStripButton TSUndo;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton TSFilterByEvent;
        private ToolStripButton TSFitlerIMSI;
        private ToolStripButton TSFilterDuration;
        private ToolStripButton TSFilterDate;
        private ToolStripButton TSFilterDisable;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton1;
        private SplitContainer splitContainer2;
        private TreeView M_branch_tree;
        private SplitContainer Tools_sliters;
        private TextBox Edittxt;
        private TreeView B_tree;
        private Label File_count_lbl;
        private IContainer components = null;
        #endregion

        /// <summary>
        /// Widens three splitters after designer setup; these assignments must follow
        /// InitializeComponent because the split containers are created there.
        /// </summary>
        public Main_frm()
        {
            InitializeComponent();
            MainSplit.SplitterWidth = 20;
            FunctionSplit.SplitterWidth = 20;
            Tools_sliters.SplitterWidth = 20;
        }
        #region variables
        public object lb_item = null;
        /// <summary>
        /// The tool forms are built once, together with the main form, and then reused, so any
        /// state they hold persists between uses; Findfrm in particular is reparented into the
        /// editor panel rather than opened as a window.
        /// </summary>
        private Filterbyevent Event_filterfrm = new Filterbyevent();
        private FilterIMEI filterfrm = new FilterIMEI();
        private FilterIMEI IMEI_filterfrm = new FilterIMEI();
        private Filter_Duration Duration_filterfrm = new Filter_Duration();
        private FilrerbyDate Date_filterfrm = new FilrerbyDate();
        private Find Findfrm = new Find();
        private Goto Gotofrm = new Goto();
        private InsertFrm insertfrm = new InsertFrm();
        private Insert_Seq insertSeqfrm = new Insert_Seq();
        public int child_Iden_cb_index = -1;
        public string To_var_length;
        /// <summary>
        /// Path of the file shown in the editor; Save_File passes it as the source even when
        /// writing elsewhere, and branch selection reads it to rebuild the detail tree.
        /// </summary>
        public string Opend_Filename;
        /// <summary>
        /// Pending edits for the open file; Open_File clears this same instance, and it is passed
        /// to Branch_Tree, Save and the Find form so unsaved edits appear in the trees and reach
        /// the saved output.
        /// </summary>
        private List<functions.Changes> ChangesList = new List<functions.Changes>();
        private bool Text_edit_change = false;
        private bool Filtered = false;
        #endregion
        #region Main_form
        private void Main_frm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws a red 150 by 150 rectangle at (50, 100) straight onto the form surface; because it
        /// is drawn with CreateGraphics and not in a Paint handler, the next repaint erases it.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            Graphics g;
            Rectangle rect = new Rectangle(50, 100, 150, 150);
            g = CreateGraphics();
            g.DrawRectangle(System.Drawing.Pens.Red, rect);
            g.Dispose();
        }

        private void FunctionSplit_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        /// <summary>
        /// Hides all six option panels of the mass-file view at once.
        /// </summary>
        private void Hideall()
        {
            FATgrp.Visible = false;
            findreplacegrp.Visible = false;
            Filter_grp.Visible = false;
            Split_grp.Visible = false;
            Notification_File_grp.Visible = false;
            merge_grp.Visible = false;
        }

        private void Filter_cb_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Column 2 of the split grid holds either a part count or a timestamp, depending on mode:
        /// parts mode allows up to 32767 characters, timestamp mode caps input at 14, the length of
        /// the yyyyMMddHHmmss form used elsewhere in this form.
        /// </summary>
        private void Split_rb1_CheckedChanged(object sender, EventArgs e)
        {
            if (Split_rb1.Checked)
            {
                Split_DGV.Columns[2].HeaderText = "Parts";
                (Split_DGV.Columns[2] as DataGridViewTextBoxColumn).MaxInputLength = 32767;
            }
            else
            {
                Split_DGV.Columns[2].HeaderText = "Timestamp";
                (Split_DGV.Columns[2] as DataGridViewTextBoxColumn).MaxInputLength = 14;
            }
        }

        /// <summary>
        /// Reads Split_rb1 rather than its own button, so both radio handlers set the same header
        /// and length for whichever mode ends up checked.
        /// </summary>
        private void Split_rb2_CheckedChanged(object sender, EventArgs e)
        {
            if (Split_rb1.Checked)
            {
                Split_DGV.Columns[2].HeaderText = "Parts";
                (Split_DGV.Columns[2] as DataGridViewTextBoxColumn).MaxInputLength = 32767;
            }
            else
            {
                Split_DGV.Columns[2].HeaderText = "Timestamp";
                (Split_DGV.Columns[2] as DataGridViewTextBoxColumn).MaxInputLength = 14;
            }
        }

        private void merge_clear_btn_Click(object sender, EventArgs e)
        {
            merge_tree.Nodes.Clear();
        }

        private void FunctionSplit_Panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Option 2 unlocks the fields used by Note_create_btn; option 1 locks them again.
        /// </summary>
        private void Notificaton_file_op2_CheckedChanged(object sender, EventArgs e)
        {
            Note_pnl.Enabled = true;
        }

        private void Notificaton_file_op1_CheckedChanged(object sender, EventArgs e)
        {
            Note_pnl.Enabled = false;
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Writes one notification file for each sequence number in the inclusive range, into a
        /// chosen folder. Each name is CD or TD, then the sender text, the recipient text and the
        /// sequence padded to five digits; for example, sender S1, recipient R1 and range 7..9 give
        /// CDS1R100007 through CDS1R100009. With five-character sender and recipient the name is 17
        /// characters, the length Notificaton_file_op3_Click splits.
        /// </summary>
        private void Note_create_btn_Click(object sender, EventArgs e)
        {
            if (fldbd.ShowDialog() != DialogResult.OK) return;
            string type;
            if (Note_Type_op1.Checked) type = "CD";
            else type = "TD";
            type = type + Note_sender_txt.Text;
            type = type + Note_recip_txt.Text;
            int Seqfrom;
            // Both bounds must parse as integers and the upper bound must not be below the lower;
            // otherwise nothing is written.
            if (!int.TryParse(Note_seq_from_txt.Text, out Seqfrom)) { MessageBox.Show("Error in Sequance"); return; }
            int Seqto;
            if (!int.TryParse(Note_seq_to_txt.Text, out Seqto) || Seqto < Seqfrom) { MessageBox.Show("Error in Sequance"); return; }
            // One timestamp, two days before now, is shared by every file of the run.
            DateTime time = DateTime.Now.AddDays(-2);
            // The maximum equals the file count (7..9 gives 3), so Value reaches Maximum exactly
            // at the last file.
            TotalProcessBar.Maximum = Seqto - Seqfrom + 1;
            TotalProcessBar.Value = 0;
            for (int i = Seqfrom; i <= Seqto; i++)
            {
                // D5 pads to at least five digits; numbers above 99999 come out longer.
                string seq = string.Format("{0:D5}", i);

                functions.Create_Notifications(fldbd.SelectedPath + "\\" + type + seq, Note_sender_txt.Text, Note_recip_txt.Text, seq, time.ToString("yyyyMMddHHmmss"), Note_ver_txt1.Text, Note_ver_txt2.Text);
                TotalProcessBar.Value += 1;
            }
            MessageBox.Show("Done!");
        }

        /// <summary>
        /// Attaches digit filtering to the grid's editing control by column: column 2 gets
        /// part_KeyPress, column 3 gets start_sqe_KeyPress. The grid reuses its editing TextBox
        /// between cells, so both handlers are detached first to keep them from stacking.
        /// </summary>
        private void Split_DGV_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            e.Control.KeyPress -= new KeyPressEventHandler(part_KeyPress);
            e.Control.KeyPress -= new KeyPressEventHandler(start_sqe_KeyPress);

            if (Split_DGV.CurrentCell.ColumnIndex == 2)
            {
                e.Control.KeyPress += new KeyPressEventHandler(part_KeyPress);

                if (tb != null)
                {
                    tb.KeyPress -= start_sqe_KeyPress;
                    tb.KeyPress += new KeyPressEventHandler(part_KeyPress);
                }


                // When the editor is a TextBox, e.Control and tb are the same control, so this
                // removal undoes one of the two additions above and leaves exactly one
                // part_KeyPress attached.
                e.Control.KeyPress -= new KeyPressEventHandler(part_KeyPress);
            }

            if (Split_DGV.CurrentCell.ColumnIndex == 3)
            {
                e.Control.KeyPress += new KeyPressEventHandler(start_sqe_KeyPress);

                if (tb != null)
                {
                    tb.KeyPress -= part_KeyPress;
                    tb.KeyPress += new KeyPressEventHandler(start_sqe_KeyPress);
                }


                // Same pairing as above, leaving exactly one start_sqe_KeyPress on the TextBox.
                e.Control.KeyPress -= new KeyPressEventHandler(start_sqe_KeyPress);
            }
        }

        /// <summary>
        /// Accepts only digits and control keys such as Backspace; any other key is swallowed by
        /// marking it handled.
        /// </summary>
        private void part_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar))

            {

                e.Handled = true;

            }
        }

        /// <summary>
        /// Allows digits, control keys and commas, and limits the comma-separated list to one entry
        /// per part. In parts mode the count comes from column 2 of the current row; in timestamp
        /// mode it is fixed at 2. Example: with 3 parts and text "10,20" there are already 2
        /// commas, so a third is refused. A comma typed directly after another comma is also
        /// refused.
        /// </summary>
        private void start_sqe_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && (e.KeyChar != ','))

            {

                e.Handled = true;

            }
            // Counts the commas already in the box, before this key press is applied.
            int containcount = 0;
            foreach (char c in (sender as TextBox).Text)
            {
                if (c == ',') containcount++;
            }
            int partscount = 0;
            // If column 2 is empty or not a number, partscount stays 0 and the limit below can
            // never match, since containcount is never -1.
            if (Split_rb1.Checked) int.TryParse(Convert.ToString(Split_DGV.CurrentRow.Cells[2].Value), out partscount);
            else partscount = 2;
            if ((sender as TextBox).Text.Length > 0)
            {
                if ((sender as TextBox).Text[(sender as TextBox).Text.Length - 1].ToString() == "," && e.KeyChar == ',')
                {
                    e.Handled = true;
                }
            }
            if (e.KeyChar == ',' && containcount == partscount - 1)
            {
                e.Handled = true;
            }
        }

        private void Split_DGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (Split_DGV.Columns[e.ColumnIndex].Name == "Parts")
            {
                if (string.IsNullOrEmpty(Split_DGV.Rows[e.RowIndex].Cells[e.ColumnIndex].ToString()))
                {
                    Split_DGV.Rows[e.RowIndex].ErrorText = "Company Name must not be empty";
                }
            }
        }

        /// <summary>
        /// Accepts only file drops; anything else shows the no-drop cursor.
        /// </summary>
        private void merge_tree_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
            else e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Drops files onto the node under the cursor, after converting the event's screen
        /// coordinates to tree coordinates; a drop on empty space does nothing. Each path becomes a
        /// checked child and the target node is checked too. The worker reads only the children of
        /// top-level nodes, so files dropped onto a child node are not merged.
        /// </summary>
        private void merge_tree_DragDrop(object sender, DragEventArgs e)
        {
            string[] sFile =
          (string[])e.Data.GetData(DataFormats.FileDrop, false);

            Point location = new Point(e.X, e.Y);
            location = merge_tree.PointToClient(location);

            merge_tree.SelectedNode = merge_tree.GetNodeAt(location);
            if (merge_tree.SelectedNode != null)
            {
                for (int i = 0; i < sFile.Length; i++)
                    merge_tree.SelectedNode.Nodes.Add(sFile[i]).Checked = true;
                merge_tree.SelectedNode.Checked = true;
            }

        }

        /// <summary>
        /// Creates notification files from a comma-separated list. It asks for an output folder,
        /// then an input file, and writes one file for each line that has at least three fields,
        /// naming the file after the first field.
        /// </summary>
        private void Notificaton_file_op3_Click(object sender, EventArgs e)
        {
            if (fldbd.ShowDialog() != DialogResult.OK) return;
            if (OFD.ShowDialog() != DialogResult.OK) return;
            if (File.Exists(OFD.FileName))
            {
                using (StreamReader sr = File.OpenText(OFD.FileName))
                {
                    // The parsed fields live outside the loop, so a line whose fields fail the
                    // length checks reuses the values from the last line that passed.
                    string lines = "";
                    string type = "";
                    string senderCode = "";
                    string receiver = "";
                    string date = "";
                    string v1 = "";
                    string v2 = "";
                    while ((lines = sr.ReadLine()) != null)
                    {
                        string[] s1 = lines.Split(new char[] { ',' });
                        if (s1.Length < 3) continue;
                        // A 17-character first field is cut 2+5+5+5: the type, the sender, the
                        // receiver, and a last five passed where the range generator passes the
                        // sequence. For example, CDS0001R000100042 gives CD, S0001, R0001 and
                        // 00042.
                        if (s1[0].Length == 17)
                        {
                            type = s1[0].Substring(0, 2);
                            senderCode = s1[0].Substring(2, 5);
                            receiver = s1[0].Substring(7, 5);
                            date = s1[0].Substring(12, 5);
                        }
                        // The first value is taken only when it is exactly one character; the
                        // second when it is non-empty.
                        if (s1[1].Length == 1)
                        {
                            v1 = s1[1];
                        }
                        if (s1[2].Length >= 1)
                        {
                            v2 = s1[2];
                        }
                        DateTime time = DateTime.Now.AddDays(-2);
                        functions.Create_Notifications(fldbd.SelectedPath + "\\" + s1[0], senderCode, receiver, date, time.ToString("yyyyMMddHHmmss"), v1, v2);
                    }
                }
            }
            MessageBox.Show("Done!");
        }

        private void Input_LV_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
            else e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Adds each dropped file, skipping directories, to three views kept in step: a checked row
        /// in the input list, a top-level node in the merge tree and an unticked row in the split
        /// grid. Size is whole kilobytes by integer division, so any file under 1024 bytes shows 0
        /// Kb.
        /// </summary>
        private void Input_LV_DragDrop(object sender, DragEventArgs e)
        {
            string[] sFile =
           (string[])e.Data.GetData(DataFormats.FileDrop, false);

            for (int i = 0; i < sFile.Length; i++)
            {
                string fileName = Path.GetFileName(sFile[i]);
                FileInfo fi = new FileInfo(sFile[i]);
                long size = 0;
                FileAttributes attr = File.GetAttributes(sFile[i]);
                if ((attr & FileAttributes.Directory) != FileAttributes.Directory)
                {
                    if (fi.Length > 0)
                        size = fi.Length / 1024;
                    string direct = Path.GetDirectoryName(sFile[i]);

                    // Column order is name, folder, size; Process_Click rebuilds the full path
                    // from the first two.
                    string[] row ={ fileName, direct, size + " Kb" };

                    ListViewItem newitem = new ListViewItem(row);
                    newitem.Checked = true;
                    Input_LV.Items.Add(newitem);

                    //merge tree item
                    merge_tree.Nodes.Add(sFile[i]);

                    //split grid row
                    Split_DGV.Rows.Add(new object[] { false, sFile[i], "", "" });

                    File_count_lbl.Text = "File(s) Count: " + Input_LV.Items.Count;

                }
            }
        }
        private void NoteFile_cb_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void Mirge_cb_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Styles Singletap as the active tab (dark fill, no border) and Masstab as inactive
        /// (white, one-pixel border), then shows the single-file panel and mirrors the choice in
        /// the Tools menu checks.
        /// </summary>
        private void Singletap_btn_Click(object sender, EventArgs e)
        {
            Singletap_btn.BackColor = Color.FromArgb(81, 81, 81);
            Singletap_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            Singletap_btn.FlatAppearance.BorderColor = Color.FromArgb(81, 81, 81);
            Singletap_btn.FlatAppearance.BorderSize = 0;
            Singletap_btn.FlatStyle = FlatStyle.Flat;

            Masstab_btn.BackColor = Color.White;
            Masstab_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            Masstab_btn.FlatAppearance.BorderColor = Color.FromArgb(81, 81, 81);
            Masstab_btn.FlatStyle = FlatStyle.Flat;
            Masstab_btn.FlatAppearance.BorderSize = 1;

            Single_tab.Visible = true;
            Mass_tab.Visible = false;

            invdualFileEditorToolStripMenuItem.Checked = true;
            massFilesToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Mirror of Singletap_btn_Click, making the mass-file panel the active one.
        /// </summary>
        private void Masstab_btn_Click(object sender, EventArgs e)
        {
            Masstab_btn.BackColor = Color.FromArgb(81, 81, 81);
            Masstab_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            Masstab_btn.FlatAppearance.BorderColor = Color.FromArgb(81, 81, 81);
            Masstab_btn.FlatAppearance.BorderSize = 0;
            Masstab_btn.FlatStyle = FlatStyle.Flat;

            Singletap_btn.BackColor = Color.White;
            Singletap_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            Singletap_btn.FlatAppearance.BorderColor = Color.FromArgb(81, 81, 81);
            Singletap_btn.FlatStyle = FlatStyle.Flat;
            Singletap_btn.FlatAppearance.BorderSize = 1;


            Mass_tab.Visible = true;
            Single_tab.Visible = false;
            invdualFileEditorToolStripMenuItem.Checked = false;
            massFilesToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// Empties the three views filled by a drop; the file count label keeps its text.
        /// </summary>
        private void metroButton1_Click_1(object sender, EventArgs e)
        {
            Input_LV.Items.Clear();
            merge_tree.Nodes.Clear();
            Split_DGV.Rows.Clear();
        }

        /// <summary>
        /// Empties the three views together so they stay in step, and blanks the count.
        /// </summary>
        private void Filelist_clear_btn_Click(object sender, EventArgs e)
        {
            Input_LV.Items.Clear();
            merge_tree.Nodes.Clear();
            Split_DGV.Rows.Clear();
            File_count_lbl.Text = "";
        }

        /// <summary>
        /// Toggles every check in the input list, using the button's caption as the current state;
        /// any caption other than these two does nothing.
        /// </summary>
        private void Filelist_selection_btn_Click(object sender, EventArgs e)
        {
            if (Filelist_selection_btn.Text == "Uncheck all")
            {
                foreach (ListViewItem item in Input_LV.Items)
                {
                    item.Checked = false;
                }
                Filelist_selection_btn.Text = "Check all";
            }
            else if (Filelist_selection_btn.Text == "Check all")
            {
                foreach (ListViewItem item in Input_LV.Items)
                {
                    item.Checked = true;
                }
                Filelist_selection_btn.Text = "Uncheck all";
            }

        }

        /// <summary>
        /// Clicks are ignored while a run is busy, since RunWorkerAsync throws on a busy worker.
        /// Only checked entries are sent, each rebuilt as folder plus backslash plus name.
        /// </summary>
        private void Process_Click(object sender, EventArgs e)
        {
            if (bulkprocessing.IsBusy) return;
            StatusLbl.Text = "Status:Processing..";
            // start the background processing
            List<string> FilesList = new List<string>();
            foreach (ListViewItem item in Input_LV.CheckedItems)
            {
                FilesList.Add(item.SubItems[1].Text + "\\" + item.Text);
            }
            this.bulkprocessing.RunWorkerAsync(FilesList);
        }
        #endregion

        #region Individual_file_editor
        /// <summary>
        /// Resets editor state for a new file: it records the path, drops pending changes, rebuilds
        /// the branch tree from functions.Main_Tree and rebinds the Find form to the fresh trees
        /// and list. The detail tree stays empty until a branch node is selected.
        /// </summary>
        private void Open_File(string filename)
        {
            Opend_Filename = filename;
            ChangesList.Clear();
            B_tree.Nodes.Clear();
            M_branch_tree.Nodes.Clear();
            M_branch_tree.Nodes.Add(functions.Main_Tree(filename));
            M_branch_tree.ExpandAll();
            Findfrm.Set_Trees(M_branch_tree, B_tree, Opend_Filename, ChangesList);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OFD.ShowDialog() == DialogResult.OK) Open_File(OFD.FileName);
        }

        /// <summary>
        /// Rebuilds the detail tree for the selected branch, passing the node's Tag as the key and
        /// the pending changes so unsaved edits show; a node with a null Tag throws at ToString.
        /// </summary>
        private void M_branch_tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            B_tree.Nodes.Clear();
            B_tree.Nodes.Add(functions.Branch_Tree(Opend_Filename, e.Node.Tag.ToString(), ChangesList));
            B_tree.ExpandAll();
            B_tree.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// Hosts the Find form inside the editor's right panel; TopLevel must be false before a
        /// form can be added to another control's Controls.
        /// </summary>
        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Findfrm.TopLevel = false;
            Findfrm.Dock = DockStyle.Fill;
            Tools_sliters.Panel2.Controls.Add(Findfrm);
            Findfrm.Show();
            Findfrm.BringToFront();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Save_File(Opend_Filename);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SFD.ShowDialog() == DialogResult.OK) Save_File(SFD.FileName);
        }

        /// <summary>
        /// Writes the opened file with pending changes to path, then reopens from path. That clears
        /// ChangesList and makes the written copy the edited file, so after Save As, later saves go
        /// to the new path.
        /// </summary>
        private void Save_File(string path)
        {
            functions.Save(Opend_Filename, path, ChangesList);
            Open_File(path);
        }
        #endregion

        #region Mass_files
        /// <summary>
        /// Runs on a worker thread. For each file it reads the whole element, applies the enabled
        /// steps in a fixed order (filter, replace, timestamp, merge, audit), writes the file back
        /// over itself and then writes any split parts. Audit runs last, so it sees the element
        /// after every other change.
        /// </summary>
        private void bulkprocessing_DoWork(object sender, DoWorkEventArgs e)
        {
            List<string> FilesList = (List<string>)e.Argument;
            // The captions of these checkboxes are the names the event filter keeps.
            CheckBox[] events = { Filter_cb1, Filter_cb2, Filter_cb3, Filter_cb4, Filter_cb5, Filter_cb6, Filter_cb7, Filter_cb8, Filter_cb9 };
            // the options are read once, on the UI thread that owns them
            bool filter = false, replace = false, timestamp = false, audit = false, parts = false;
            string field = null, group = null, find = null, with = null, stamp = null;
            List<string> kept = new List<string>();
            List<string[]> merged = new List<string[]>();
            List<object[]> splits = new List<object[]>();
            // Invoke blocks until the copy is done, so the loop works on one consistent snapshot
            // and clicks made during a run do not change a batch already in progress.
            Invoke((MethodInvoker)delegate
            {
                filter = Filter_cb.Checked; replace = FR_cb.Checked; timestamp = FAT_cb.Checked; audit = CalcAudit_cb.Checked; parts = Split_rb1.Checked;
                field = child_Iden_cb.Text; group = perant_iden_cb.Text; find = find_txt.Text; with = replace_txt.Text; stamp = LTStxt.Text;
                foreach (CheckBox cb in events)
                    if (cb.Checked) kept.Add(cb.Text);
                // Each merge pair is a top-level node path and one checked child path; only those
                // two levels are read.
                if (Mirge_cb.Checked)
                    foreach (TreeNode node in merge_tree.Nodes)
                        foreach (TreeNode child in node.Nodes)
                            if (child.Checked) merged.Add(new[] { node.Text, child.Text });
                // A row counts only when its checkbox cell holds a boxed true; a null or untouched
                // cell is skipped.
                if (Split_cb.Checked)
                    foreach (DataGridViewRow row in Split_DGV.Rows)
                        if (true.Equals(row.Cells[0].Value)) splits.Add(new[] { row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value });
            });
            for (int i = 0; i < FilesList.Count; i++)
            {
                string file = FilesList[i];
                functions.Element tap = functions.Read(file);
                List<functions.Element> calls = functions.Item(tap, 3).Items;
                // Removes every entry whose tag name, via functions.Name, is not among the checked
                // captions; with the filter on and no event checked, every entry is removed.
                if (filter)
                    calls.RemoveAll(call => !kept.Contains(functions.Name(call.Tag)));
                if (replace)
                    functions.Replace_Values(tap, functions.Key(field), functions.Key(group), find, with);
                // Writes the LTStxt text into index 16 of element 107 under element 4.
                if (timestamp)
                    functions.Set(functions.Item(functions.Item(tap, 4), 107), 16, stamp);
                // Paths are compared after GetFullPath, so different relative forms of one path
                // still match; the comparison is case-sensitive. Each match reads the second file
                // and appends its index-3 items to this file's list.
                foreach (string[] pair in merged)
                    if (Path.GetFullPath(pair[0]) == Path.GetFullPath(file))
                        calls.AddRange(functions.Item(functions.Read(pair[1]), 3).Items);
                if (audit) functions.Calc_Audit(tap);
                // Overwrites the input file in place, so a second Process run works on content
                // that was already processed.
                File.WriteAllBytes(file, functions.Encode(tap));
                // Percent of files finished, by integer division: 3 files report 33, 66 and 100.
                // The path goes as UserState so the progress handler can list it.
                bulkprocessing.ReportProgress((i + 1) * 100 / FilesList.Count, file);
                // Splitting happens after the write, so the parts come from the fully processed
                // element; each returned path is reported at the same percentage.
                foreach (object[] row in splits)
                    if (Path.GetFullPath(row[0].ToString()) == Path.GetFullPath(file))
                        foreach (string written in functions.Split(tap, file, parts, row[1].ToString(), row[2].ToString()))
                            bulkprocessing.ReportProgress((i + 1) * 100 / FilesList.Count, written);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The maximum is reset to 100 because the note generator sets it to
        /// a file count. Each report adds one result row read from the file on disk, so the size
        /// shown is that of the file just written.
        /// </summary>
        private void bulkprocessing_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            TotalProcessBar.Maximum = 100;
            TotalProcessBar.Value = e.ProgressPercentage;
            FileInfo fi = new FileInfo((string)e.UserState);
            Result_LV.Items.Add(new ListViewItem(new string[] { fi.Name, fi.DirectoryName, fi.Length / 1024 + " Kb" }));
        }

        /// <summary>
        /// An exception in DoWork ends the run and arrives here as e.Error; files handled before it
        /// stay written.
        /// </summary>
        private void bulkprocessing_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StatusLbl.Text = e.Error == null ? "Status:Done" : "Status:" + e.Error.Message;
        }
        #endregion
    }
}
