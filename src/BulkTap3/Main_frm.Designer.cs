using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace BulkTap3
{
    partial class Main_frm
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem("File");
            this.openToolStripMenuItem = new ToolStripMenuItem("Open");
            this.multiOpenToolStripMenuItem = new ToolStripMenuItem("Multi open");
            this.saveToolStripMenuItem = new ToolStripMenuItem("Save");
            this.saveAsToolStripMenuItem = new ToolStripMenuItem("Save as");
            this.processToolStripMenuItem = new ToolStripMenuItem("Process");
            this.closeToolStripMenuItem = new ToolStripMenuItem("Close");
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem("Exit");
            this.editToolStripMenuItem = new ToolStripMenuItem("Edit");
            this.undoToolStripMenuItem = new ToolStripMenuItem("Undo");
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.copyToolStripMenuItem = new ToolStripMenuItem("Copy");
            this.pasteToolStripMenuItem = new ToolStripMenuItem("Paste");
            this.deleteToolStripMenuItem = new ToolStripMenuItem("Delete");
            this.insertToolStripMenuItem = new ToolStripMenuItem("Insert");
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.gotoToolStripMenuItem = new ToolStripMenuItem("Goto");
            this.searchToolStripMenuItem = new ToolStripMenuItem("Search");
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.filterByEventToolStripMenuItem = new ToolStripMenuItem("Filter by event");
            this.filterByIMSIIMEIToolStripMenuItem = new ToolStripMenuItem("Filter by IMSI/IMEI");
            this.filterByDurationToolStripMenuItem = new ToolStripMenuItem("Filter by duration");
            this.filterByDateToolStripMenuItem = new ToolStripMenuItem("Filter by date");
            this.disableFilterToolStripMenuItem = new ToolStripMenuItem("Disable filter");
            this.toolsToolStripMenuItem = new ToolStripMenuItem("Tools");
            this.invdualFileEditorToolStripMenuItem = new ToolStripMenuItem("Individual file editor");
            this.massFilesToolStripMenuItem = new ToolStripMenuItem("Mass files");
            this.toolsBarToolStripMenuItem = new ToolStripMenuItem("Tools bar");
            this.statusBarToolStripMenuItem = new ToolStripMenuItem("Status bar");
            this.aboutToolStripMenuItem = new ToolStripMenuItem("About");
            this.aboutToolStripMenuItem1 = new ToolStripMenuItem("About");
            this.Singletap_btn = new Button();
            this.Masstab_btn = new Button();
            this.Single_tab = new Panel();
            this.toolStrip1 = new ToolStrip();
            this.TSOpenbtn = new ToolStripButton("Open");
            this.TSSaveBtn = new ToolStripButton("Save");
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.TSGotoBtn = new ToolStripButton("Goto");
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.TSCopybtn = new ToolStripButton("Copy");
            this.TSPastebtn = new ToolStripButton("Paste");
            this.TSDelete = new ToolStripButton("Delete");
            this.TSInsert = new ToolStripButton("Insert");
            this.TSUndo = new ToolStripButton("Undo");
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.TSFilterByEvent = new ToolStripButton("Event");
            this.TSFitlerIMSI = new ToolStripButton("IMSI/IMEI");
            this.TSFilterDuration = new ToolStripButton("Duration");
            this.TSFilterDate = new ToolStripButton("Date");
            this.TSFilterDisable = new ToolStripButton("No filter");
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripButton();
            this.splitContainer2 = new SplitContainer();
            this.M_branch_tree = new TreeView();
            this.Tools_sliters = new SplitContainer();
            this.B_tree = new TreeView();
            this.Edittxt = new TextBox();
            this.Mass_tab = new Panel();
            this.MainSplit = new SplitContainer();
            this.InOutSlipt = new SplitContainer();
            this.Inputlbl = new MetroLabel();
            this.Input_LV = new ListView();
            this.FileName = new ColumnHeader();
            this.Address = new ColumnHeader();
            this.Size = new ColumnHeader();
            this.Filelist_selection_btn = new MetroButton();
            this.Filelist_clear_btn = new MetroButton();
            this.File_count_lbl = new Label();
            this.Resultlbl = new MetroLabel();
            this.Result_LV = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.FunctionSplit = new SplitContainer();
            this.ToolTittle = new MetroLabel();
            this.FAT_cb = new MetroCheckBox();
            this.FR_cb = new MetroCheckBox();
            this.Filter_cb = new MetroCheckBox();
            this.Split_cb = new MetroCheckBox();
            this.Mirge_cb = new MetroCheckBox();
            this.CalcAudit_cb = new MetroCheckBox();
            this.NoteFile_cb = new MetroCheckBox();
            this.Process = new MetroButton();
            this.TotalProcessBar = new MetroProgressBar();
            this.FATgrp = new Panel();
            this.label1 = new Label();
            this.LTStxt = new TextBox();
            this.findreplacegrp = new Panel();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.child_Iden_cb = new ComboBox();
            this.perant_iden_cb = new ComboBox();
            this.find_txt = new TextBox();
            this.replace_txt = new TextBox();
            this.Filter_grp = new Panel();
            this.Filter_cb1 = new MetroCheckBox();
            this.Filter_cb2 = new MetroCheckBox();
            this.Filter_cb3 = new MetroCheckBox();
            this.Filter_cb4 = new MetroCheckBox();
            this.Filter_cb5 = new MetroCheckBox();
            this.Filter_cb6 = new MetroCheckBox();
            this.Filter_cb7 = new MetroCheckBox();
            this.Filter_cb8 = new MetroCheckBox();
            this.Filter_cb9 = new MetroCheckBox();
            this.Split_grp = new Panel();
            this.Split_rb1 = new MetroRadioButton();
            this.Split_rb2 = new MetroRadioButton();
            this.Split_DGV = new DataGridView();
            this.option1 = new DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.part = new DataGridViewTextBoxColumn();
            this.start_sqe = new DataGridViewTextBoxColumn();
            this.merge_grp = new Panel();
            this.label6 = new Label();
            this.merge_tree = new TreeView();
            this.merge_clear_btn = new MetroButton();
            this.Notification_File_grp = new Panel();
            this.Notificaton_file_op1 = new MetroRadioButton();
            this.Notificaton_file_op2 = new MetroRadioButton();
            this.Notificaton_file_op3 = new MetroRadioButton();
            this.Note_pnl = new Panel();
            this.Note_Type_op1 = new MetroRadioButton();
            this.Note_Type_op2 = new MetroRadioButton();
            this.label11 = new Label();
            this.Note_sender_txt = new TextBox();
            this.label10 = new Label();
            this.Note_recip_txt = new TextBox();
            this.label9 = new Label();
            this.Note_seq_from_txt = new TextBox();
            this.label8 = new Label();
            this.Note_seq_to_txt = new TextBox();
            this.Note_ver_lbl = new Label();
            this.Note_ver_txt1 = new TextBox();
            this.label7 = new Label();
            this.Note_ver_txt2 = new TextBox();
            this.Note_create_btn = new MetroButton();
            this.StatusLbl = new Label();
            this.fldbd = new FolderBrowserDialog();
            this.OFD = new OpenFileDialog();
            this.SFD = new SaveFileDialog();
            this.bulkprocessing = new BackgroundWorker();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.multiOpenToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.processToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripMenuItem4,
            this.exitToolStripMenuItem});
            this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.toolStripMenuItem1,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.insertToolStripMenuItem,
            this.toolStripMenuItem2,
            this.gotoToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.toolStripMenuItem3,
            this.filterByEventToolStripMenuItem,
            this.filterByIMSIIMEIToolStripMenuItem,
            this.filterByDurationToolStripMenuItem,
            this.filterByDateToolStripMenuItem,
            this.disableFilterToolStripMenuItem});
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.invdualFileEditorToolStripMenuItem,
            this.massFilesToolStripMenuItem,
            this.toolsBarToolStripMenuItem,
            this.statusBarToolStripMenuItem});
            this.aboutToolStripMenuItem.DropDownItems.Add(this.aboutToolStripMenuItem1);
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            this.processToolStripMenuItem.Click += new System.EventHandler(this.Process_Click);
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            this.invdualFileEditorToolStripMenuItem.Checked = true;
            this.invdualFileEditorToolStripMenuItem.Click += new System.EventHandler(this.Singletap_btn_Click);
            this.massFilesToolStripMenuItem.Click += new System.EventHandler(this.Masstab_btn_Click);
            // 
            // Singletap_btn
            // 
            this.Singletap_btn.Location = new Point(12, 30);
            this.Singletap_btn.Size = new System.Drawing.Size(160, 28);
            this.Singletap_btn.Text = "Individual file editor";
            this.Singletap_btn.Click += new System.EventHandler(this.Singletap_btn_Click);
            // 
            // Masstab_btn
            // 
            this.Masstab_btn.Location = new Point(172, 30);
            this.Masstab_btn.Size = new System.Drawing.Size(160, 28);
            this.Masstab_btn.Text = "Mass files";
            this.Masstab_btn.Click += new System.EventHandler(this.Masstab_btn_Click);
            // 
            // Single_tab
            // 
            this.Single_tab.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Single_tab.Location = new Point(12, 60);
            this.Single_tab.Size = new System.Drawing.Size(1076, 630);
            this.Single_tab.Controls.Add(this.splitContainer2);
            this.Single_tab.Controls.Add(this.toolStrip1);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.TSOpenbtn,
            this.TSSaveBtn,
            this.toolStripSeparator1,
            this.TSGotoBtn,
            this.toolStripSeparator2,
            this.TSCopybtn,
            this.TSPastebtn,
            this.TSDelete,
            this.TSInsert,
            this.TSUndo,
            this.toolStripSeparator3,
            this.TSFilterByEvent,
            this.TSFitlerIMSI,
            this.TSFilterDuration,
            this.TSFilterDate,
            this.TSFilterDisable,
            this.toolStripSeparator4,
            this.toolStripButton1});
            this.TSOpenbtn.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            this.TSSaveBtn.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Size = new System.Drawing.Size(1076, 605);
            this.splitContainer2.SplitterDistance = 320;
            this.splitContainer2.Panel1.Controls.Add(this.M_branch_tree);
            this.splitContainer2.Panel2.Controls.Add(this.Tools_sliters);
            this.M_branch_tree.Dock = DockStyle.Fill;
            this.M_branch_tree.HideSelection = false;
            this.M_branch_tree.AfterSelect += new TreeViewEventHandler(this.M_branch_tree_AfterSelect);
            // 
            // Tools_sliters
            // 
            this.Tools_sliters.Dock = DockStyle.Fill;
            this.Tools_sliters.Size = new System.Drawing.Size(752, 605);
            this.Tools_sliters.SplitterDistance = 480;
            this.Tools_sliters.Panel1.Controls.Add(this.B_tree);
            this.Tools_sliters.Panel2.Controls.Add(this.Edittxt);
            this.B_tree.Dock = DockStyle.Fill;
            this.B_tree.HideSelection = false;
            this.Edittxt.Dock = DockStyle.Fill;
            this.Edittxt.Multiline = true;
            // 
            // Mass_tab
            // 
            this.Mass_tab.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Mass_tab.Location = new Point(12, 60);
            this.Mass_tab.Size = new System.Drawing.Size(1076, 630);
            this.Mass_tab.Visible = false;
            this.Mass_tab.Controls.Add(this.MainSplit);
            // 
            // MainSplit
            // 
            this.MainSplit.Dock = DockStyle.Fill;
            this.MainSplit.Size = new System.Drawing.Size(1076, 630);
            this.MainSplit.SplitterDistance = 400;
            this.MainSplit.Panel1.Controls.Add(this.InOutSlipt);
            this.MainSplit.Panel2.Controls.Add(this.FunctionSplit);
            // 
            // InOutSlipt
            // 
            this.InOutSlipt.Dock = DockStyle.Fill;
            this.InOutSlipt.Orientation = Orientation.Horizontal;
            this.InOutSlipt.Size = new System.Drawing.Size(400, 630);
            this.InOutSlipt.SplitterDistance = 330;
            this.InOutSlipt.Panel1.Controls.Add(this.Inputlbl);
            this.InOutSlipt.Panel1.Controls.Add(this.Input_LV);
            this.InOutSlipt.Panel1.Controls.Add(this.Filelist_selection_btn);
            this.InOutSlipt.Panel1.Controls.Add(this.Filelist_clear_btn);
            this.InOutSlipt.Panel1.Controls.Add(this.File_count_lbl);
            this.InOutSlipt.Panel2.Controls.Add(this.Resultlbl);
            this.InOutSlipt.Panel2.Controls.Add(this.Result_LV);
            this.Inputlbl.Location = new Point(3, 3);
            this.Inputlbl.Text = "Input files";
            // 
            // Input_LV
            // 
            this.Input_LV.AllowDrop = true;
            this.Input_LV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Input_LV.CheckBoxes = true;
            this.Input_LV.Columns.AddRange(new ColumnHeader[] { this.FileName, this.Address, this.Size });
            this.Input_LV.Location = new Point(3, 28);
            this.Input_LV.Size = new System.Drawing.Size(394, 262);
            this.Input_LV.View = View.Details;
            this.Input_LV.DragDrop += new DragEventHandler(this.Input_LV_DragDrop);
            this.Input_LV.DragEnter += new DragEventHandler(this.Input_LV_DragEnter);
            this.FileName.Text = "File name";
            this.FileName.Width = 140;
            this.Address.Text = "Folder";
            this.Address.Width = 180;
            this.Size.Text = "Size";
            this.Size.Width = 70;
            // 
            // Filelist_selection_btn
            // 
            this.Filelist_selection_btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Filelist_selection_btn.Location = new Point(3, 297);
            this.Filelist_selection_btn.Text = "Uncheck all";
            this.Filelist_selection_btn.Click += new System.EventHandler(this.Filelist_selection_btn_Click);
            // 
            // Filelist_clear_btn
            // 
            this.Filelist_clear_btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Filelist_clear_btn.Location = new Point(84, 297);
            this.Filelist_clear_btn.Text = "Clear";
            this.Filelist_clear_btn.Click += new System.EventHandler(this.Filelist_clear_btn_Click);
            this.File_count_lbl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.File_count_lbl.AutoSize = true;
            this.File_count_lbl.Location = new Point(170, 302);
            // 
            // Result_LV
            // 
            this.Resultlbl.Location = new Point(3, 3);
            this.Resultlbl.Text = "Result files";
            this.Result_LV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Result_LV.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.Result_LV.Location = new Point(3, 28);
            this.Result_LV.Size = new System.Drawing.Size(394, 262);
            this.Result_LV.View = View.Details;
            this.columnHeader1.Text = "File name";
            this.columnHeader1.Width = 140;
            this.columnHeader2.Text = "Folder";
            this.columnHeader2.Width = 180;
            this.columnHeader3.Text = "Size";
            this.columnHeader3.Width = 70;
            // 
            // FunctionSplit
            // 
            this.FunctionSplit.Dock = DockStyle.Fill;
            this.FunctionSplit.Size = new System.Drawing.Size(672, 630);
            this.FunctionSplit.SplitterDistance = 180;
            this.FunctionSplit.Panel1.Controls.AddRange(new Control[] { this.ToolTittle, this.FAT_cb, this.FR_cb, this.Filter_cb,
                this.Split_cb, this.Mirge_cb, this.CalcAudit_cb, this.NoteFile_cb, this.Process, this.TotalProcessBar });
            this.FunctionSplit.Panel2.AutoScroll = true;
            this.FunctionSplit.Panel2.Controls.AddRange(new Control[] { this.FATgrp, this.findreplacegrp, this.Filter_grp,
                this.Split_grp, this.merge_grp, this.Notification_File_grp });
            this.FunctionSplit.SplitterMoved += new SplitterEventHandler(this.FunctionSplit_SplitterMoved);
            this.FunctionSplit.Panel1.Paint += new PaintEventHandler(this.FunctionSplit_Panel1_Paint);
            this.ToolTittle.Location = new Point(10, 5);
            this.ToolTittle.Text = "Tools";
            this.FAT_cb.AutoSize = true;
            this.FAT_cb.Location = new Point(10, 35);
            this.FAT_cb.Text = "File available timestamp";
            this.FR_cb.AutoSize = true;
            this.FR_cb.Location = new Point(10, 60);
            this.FR_cb.Text = "Find and replace";
            this.Filter_cb.AutoSize = true;
            this.Filter_cb.Location = new Point(10, 85);
            this.Filter_cb.Text = "Filter";
            this.Filter_cb.CheckedChanged += new System.EventHandler(this.Filter_cb_CheckedChanged);
            this.Split_cb.AutoSize = true;
            this.Split_cb.Location = new Point(10, 110);
            this.Split_cb.Text = "Split";
            this.Mirge_cb.AutoSize = true;
            this.Mirge_cb.Location = new Point(10, 135);
            this.Mirge_cb.Text = "Merge";
            this.Mirge_cb.CheckedChanged += new System.EventHandler(this.Mirge_cb_CheckedChanged);
            this.CalcAudit_cb.AutoSize = true;
            this.CalcAudit_cb.Location = new Point(10, 160);
            this.CalcAudit_cb.Text = "Calculate audit";
            this.NoteFile_cb.AutoSize = true;
            this.NoteFile_cb.Location = new Point(10, 185);
            this.NoteFile_cb.Text = "Notification files";
            this.NoteFile_cb.CheckedChanged += new System.EventHandler(this.NoteFile_cb_CheckedChanged);
            this.Process.Location = new Point(10, 220);
            this.Process.Size = new System.Drawing.Size(160, 28);
            this.Process.Text = "Process";
            this.Process.Click += new System.EventHandler(this.Process_Click);
            this.TotalProcessBar.Location = new Point(10, 255);
            this.TotalProcessBar.Size = new System.Drawing.Size(160, 20);
            // 
            // FATgrp
            // 
            this.FATgrp.Location = new Point(0, 0);
            this.FATgrp.Size = new System.Drawing.Size(430, 60);
            this.FATgrp.Controls.Add(this.label1);
            this.FATgrp.Controls.Add(this.LTStxt);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 8);
            this.label1.Text = "File available local timestamp";
            this.LTStxt.Location = new Point(8, 30);
            this.LTStxt.MaxLength = 14;
            this.LTStxt.Size = new System.Drawing.Size(180, 20);
            // 
            // findreplacegrp
            // 
            this.findreplacegrp.Location = new Point(0, 60);
            this.findreplacegrp.Size = new System.Drawing.Size(430, 110);
            this.findreplacegrp.Controls.AddRange(new Control[] { this.label2, this.child_Iden_cb, this.label3, this.perant_iden_cb,
                this.label4, this.find_txt, this.label5, this.replace_txt });
            this.label2.AutoSize = true;
            this.label2.Location = new Point(5, 5);
            this.label2.Text = "Field";
            this.child_Iden_cb.Location = new Point(8, 25);
            this.child_Iden_cb.Size = new System.Drawing.Size(180, 21);
            this.child_Iden_cb.Items.AddRange(this.Findfrm.child_Iden_cb.Items.Cast<object>().ToArray());
            this.label3.AutoSize = true;
            this.label3.Location = new Point(200, 5);
            this.label3.Text = "Group";
            this.perant_iden_cb.Location = new Point(203, 25);
            this.perant_iden_cb.Size = new System.Drawing.Size(180, 21);
            this.perant_iden_cb.Items.AddRange(this.Findfrm.perant_iden_cb.Items.Cast<object>().ToArray());
            this.label4.AutoSize = true;
            this.label4.Location = new Point(5, 55);
            this.label4.Text = "Find";
            this.find_txt.Location = new Point(8, 75);
            this.find_txt.Size = new System.Drawing.Size(180, 20);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(200, 55);
            this.label5.Text = "Replace with";
            this.replace_txt.Location = new Point(203, 75);
            this.replace_txt.Size = new System.Drawing.Size(180, 20);
            // 
            // Filter_grp
            // 
            this.Filter_grp.Location = new Point(0, 170);
            this.Filter_grp.Size = new System.Drawing.Size(430, 80);
            this.Filter_grp.Controls.AddRange(new Control[] { this.Filter_cb1, this.Filter_cb2, this.Filter_cb3, this.Filter_cb4,
                this.Filter_cb5, this.Filter_cb6, this.Filter_cb7, this.Filter_cb8, this.Filter_cb9 });
            this.Filter_cb1.Text = "MobileOriginatedCall";
            this.Filter_cb2.Text = "MobileTerminatedCall";
            this.Filter_cb3.Text = "SupplServiceEvent";
            this.Filter_cb4.Text = "ServiceCentreUsage";
            this.Filter_cb5.Text = "GprsCall";
            this.Filter_cb6.Text = "ContentTransaction";
            this.Filter_cb7.Text = "LocationService";
            this.Filter_cb8.Text = "MessagingEvent";
            this.Filter_cb9.Text = "MobileSession";
            for (int i = 0; i < this.Filter_grp.Controls.Count; i++)
            {
                this.Filter_grp.Controls[i].Location = new Point(5 + i % 3 * 142, 5 + i / 3 * 24);
                this.Filter_grp.Controls[i].Size = new System.Drawing.Size(142, 22);
            }
            // 
            // Split_grp
            // 
            this.Split_grp.Location = new Point(0, 250);
            this.Split_grp.Size = new System.Drawing.Size(430, 180);
            this.Split_grp.Controls.Add(this.Split_rb1);
            this.Split_grp.Controls.Add(this.Split_rb2);
            this.Split_grp.Controls.Add(this.Split_DGV);
            this.Split_rb1.Checked = true;
            this.Split_rb1.Location = new Point(5, 5);
            this.Split_rb1.Text = "Parts";
            this.Split_rb1.CheckedChanged += new System.EventHandler(this.Split_rb1_CheckedChanged);
            this.Split_rb2.Location = new Point(110, 5);
            this.Split_rb2.Text = "Timestamp";
            this.Split_rb2.CheckedChanged += new System.EventHandler(this.Split_rb2_CheckedChanged);
            this.Split_DGV.AllowUserToAddRows = false;
            this.Split_DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.Split_DGV.Columns.AddRange(new DataGridViewColumn[] { this.option1, this.dataGridViewTextBoxColumn1, this.part, this.start_sqe });
            this.Split_DGV.Location = new Point(5, 30);
            this.Split_DGV.Size = new System.Drawing.Size(420, 145);
            this.Split_DGV.CellEndEdit += new DataGridViewCellEventHandler(this.Split_DGV_CellEndEdit);
            this.Split_DGV.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.Split_DGV_EditingControlShowing);
            this.dataGridViewTextBoxColumn1.HeaderText = "File";
            this.dataGridViewTextBoxColumn1.FillWeight = 250;
            this.part.HeaderText = "Parts";
            this.start_sqe.HeaderText = "Start sequences";
            // 
            // merge_grp
            // 
            this.merge_grp.Location = new Point(0, 430);
            this.merge_grp.Size = new System.Drawing.Size(430, 170);
            this.merge_grp.Controls.Add(this.label6);
            this.merge_grp.Controls.Add(this.merge_tree);
            this.merge_grp.Controls.Add(this.merge_clear_btn);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(5, 5);
            this.label6.Text = "Drop files on a file to merge them into it";
            this.merge_tree.AllowDrop = true;
            this.merge_tree.CheckBoxes = true;
            this.merge_tree.Location = new Point(5, 25);
            this.merge_tree.Size = new System.Drawing.Size(420, 110);
            this.merge_tree.DragDrop += new DragEventHandler(this.merge_tree_DragDrop);
            this.merge_tree.DragEnter += new DragEventHandler(this.merge_tree_DragEnter);
            this.merge_clear_btn.Location = new Point(5, 140);
            this.merge_clear_btn.Text = "Clear";
            this.merge_clear_btn.Click += new System.EventHandler(this.merge_clear_btn_Click);
            // 
            // Notification_File_grp
            // 
            this.Notification_File_grp.Location = new Point(0, 600);
            this.Notification_File_grp.Size = new System.Drawing.Size(430, 275);
            this.Notification_File_grp.Controls.AddRange(new Control[] { this.Notificaton_file_op1, this.Notificaton_file_op2,
                this.Notificaton_file_op3, this.Note_pnl });
            this.Notificaton_file_op1.Checked = true;
            this.Notificaton_file_op1.Location = new Point(5, 5);
            this.Notificaton_file_op1.Text = "None";
            this.Notificaton_file_op1.CheckedChanged += new System.EventHandler(this.Notificaton_file_op1_CheckedChanged);
            this.Notificaton_file_op2.Location = new Point(110, 5);
            this.Notificaton_file_op2.Size = new System.Drawing.Size(130, 24);
            this.Notificaton_file_op2.Text = "Sequence range";
            this.Notificaton_file_op2.CheckedChanged += new System.EventHandler(this.Notificaton_file_op2_CheckedChanged);
            this.Notificaton_file_op3.Location = new Point(245, 5);
            this.Notificaton_file_op3.Size = new System.Drawing.Size(130, 24);
            this.Notificaton_file_op3.Text = "From list file";
            this.Notificaton_file_op3.Click += new System.EventHandler(this.Notificaton_file_op3_Click);
            // 
            // Note_pnl
            // 
            this.Note_pnl.Enabled = false;
            this.Note_pnl.Location = new Point(0, 32);
            this.Note_pnl.Size = new System.Drawing.Size(430, 240);
            this.Note_pnl.Controls.AddRange(new Control[] { this.Note_Type_op1, this.Note_Type_op2, this.label11, this.Note_sender_txt,
                this.label10, this.Note_recip_txt, this.label9, this.Note_seq_from_txt, this.label8, this.Note_seq_to_txt,
                this.Note_ver_lbl, this.Note_ver_txt1, this.label7, this.Note_ver_txt2, this.Note_create_btn });
            this.Note_Type_op1.Checked = true;
            this.Note_Type_op1.Location = new Point(5, 5);
            this.Note_Type_op1.Text = "CD";
            this.Note_Type_op2.Location = new Point(110, 5);
            this.Note_Type_op2.Text = "TD";
            this.label11.Text = "Sender";
            this.label10.Text = "Recipient";
            this.label9.Text = "Sequence from";
            this.label8.Text = "Sequence to";
            this.Note_ver_lbl.Text = "Specification version";
            this.Note_ver_txt1.Text = "3";
            this.label7.Text = "Release version";
            this.Note_ver_txt2.Text = "12";
            for (int i = 2; i < 14; i += 2)
            {
                this.Note_pnl.Controls[i].Location = new Point(5, 10 + i * 14);
                this.Note_pnl.Controls[i].Size = new System.Drawing.Size(130, 20);
                this.Note_pnl.Controls[i + 1].Location = new Point(140, 8 + i * 14);
                this.Note_pnl.Controls[i + 1].Size = new System.Drawing.Size(150, 20);
            }
            this.Note_create_btn.Location = new Point(140, 210);
            this.Note_create_btn.Text = "Create";
            this.Note_create_btn.Click += new System.EventHandler(this.Note_create_btn_Click);
            // 
            // StatusLbl
            // 
            this.StatusLbl.Dock = DockStyle.Bottom;
            this.StatusLbl.Text = "Status:";
            // 
            // bulkprocessing
            // 
            this.bulkprocessing.WorkerReportsProgress = true;
            this.bulkprocessing.DoWork += new DoWorkEventHandler(this.bulkprocessing_DoWork);
            this.bulkprocessing.ProgressChanged += new ProgressChangedEventHandler(this.bulkprocessing_ProgressChanged);
            this.bulkprocessing.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bulkprocessing_RunWorkerCompleted);
            // 
            // Main_frm
            // 
            this.ClientSize = new System.Drawing.Size(1100, 720);
            this.Controls.Add(this.Single_tab);
            this.Controls.Add(this.Mass_tab);
            this.Controls.Add(this.Singletap_btn);
            this.Controls.Add(this.Masstab_btn);
            this.Controls.Add(this.StatusLbl);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Text = "BulkTap3";
            this.Load += new System.EventHandler(this.Main_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
