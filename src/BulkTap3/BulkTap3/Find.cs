/*
 * Implements a find, replace and remove dialog over two tree views. It searches the main tree for
 * nodes whose chosen field holds the typed text, steps through those matches, and edits or deletes
 * the matching entry in the branch tree. Set_Trees must be called before any button is used,
 * because it supplies the trees, the file name and the change list that every handler reads. Each
 * edit appends a functions.Changes record to that list, and since the list is passed by reference
 * the caller sees every edit. Found_nodes and next carry the search position between clicks, and
 * reset returns the buttons to idle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BulkTap3
{
    public class Find : Form
    {
        private TreeView main_tree;
        private TreeView branch_tree;
        private string filename;
        /// <summary>
        /// The caller's own list; handlers only append to it, never remove.
        /// </summary>
        private List<functions.Changes> Changes;
        /// <summary>
        /// Matches from the last successful Find, in search order; entries are removed as they are
        /// replaced or removed one by one, and the whole list is cleared by the bulk actions.
        /// </summary>
        private List<TreeNode> Found_nodes = new List<TreeNode>();
        private MetroFramework.Controls.MetroLabel label4;
        private MetroFramework.Controls.MetroLabel label3;
        private MetroFramework.Controls.MetroLabel label2;
        private MetroFramework.Controls.MetroLabel label1;
        private System.Windows.Forms.TextBox find_txt;
        private System.Windows.Forms.TextBox replace_txt;
        internal System.Windows.Forms.ComboBox perant_iden_cb;
        internal System.Windows.Forms.ComboBox child_Iden_cb;
        private MetroFramework.Controls.MetroButton Findbtn;
        private MetroFramework.Controls.MetroButton replacebtn;
        private MetroFramework.Controls.MetroButton removebtn;
        private MetroFramework.Controls.MetroButton replaceallbtn;
        private MetroFramework.Controls.MetroButton removealltbn;
        private MetroFramework.Controls.MetroButton cancelbtn;
        /// <summary>
        /// Holds the index of the currently shown match plus one, so Found_nodes[next - 1] is the
        /// current match; 0 means no match is shown.
        /// </summary>
        private int next = 0;
        private System.ComponentModel.IContainer components = null;

        public Find()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// Stores references only, so the dialog works on the caller's live trees and list.
        /// </summary>
        public void Set_Trees(TreeView maintree,TreeView branchtree,string Opened_filename, List<functions.Changes> ChangeList)
        {
            main_tree = maintree;
            branch_tree = branchtree;
            filename = Opened_filename;
            Changes = ChangeList;
        }
        private void Find_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The button caption doubles as the mode flag: "Find" runs a new search, and "Find next"
        /// advances through Found_nodes.
        /// </summary>
        private void Findbtn_Click(object sender, EventArgs e)
        {
            if (Findbtn.Text == "Find")
            {
                if (child_Iden_cb.Text != "" && find_txt.Text != "")
                {
                    int child = 0;
                    // Maps the chosen field name to its numeric key; if no entry matches, child
                    // stays 0 and the search is skipped silently.
                    for (int i = 0; i < functions.indentefiers_Tree.Length; i++)
                        if (child_Iden_cb.Text == functions.indentefiers_Tree[i].cidentifier)
                        {
                            child = functions.indentefiers_Tree[i].ckey;
                            break;
                        }



                    if (child != 0)
                    {
                        // Searches only the fourth child under the main tree's root node.
                        TreeNode[] Search_founds = functions.Find_by_identifier(main_tree.Nodes[0].Nodes[3], child, find_txt.Text, filename, Changes);
                        Found_nodes.AddRange(Search_founds);
                        if (Found_nodes.Count > 0)
                        {

                            main_tree.SelectedNode = Found_nodes[0];
                            main_tree.Focus();
                            // Branch entries are located by their display text, which is the field
                            // name, a colon, eight spaces and the value; the same format is
                            // rebuilt in every handler and written back on replace.
                            branch_tree.SelectedNode = functions.FindNameInTreeView(branch_tree.Nodes[0], child_Iden_cb.Text + ":        " + find_txt.Text);
                            Findbtn.Text = "Find next";
                            replacebtn.Enabled = true;
                            replaceallbtn.Enabled = true;
                            removealltbn.Enabled = true;
                            removebtn.Enabled = true;
                            next++;
                            // Returning here matters: the caption has just become "Find next", so
                            // falling through would run the next-match block in the same click.
                            return;
                        }
                        else
                            MessageBox.Show("Cannot find " + child_Iden_cb.Text + " : " + find_txt.Text);
                    }
                }

            }

            if (Findbtn.Text == "Find next")
            {
                // Wraps around at the end. With 3 matches and next = 3, next resets to 0, the loop
                // repeats, Found_nodes[0] is shown and next becomes 1. An empty list resets the
                // form instead of looping forever.
                while (true)
                {
                    if (next > Found_nodes.Count - 1)
                    {
                        next = 0;
                        if (Found_nodes.Count == 0)
                        {
                            reset();
                            break;
                        }

                    }
                    else
                    {
                        main_tree.SelectedNode = Found_nodes[next];
                        main_tree.Focus();
                        branch_tree.SelectedNode = functions.FindNameInTreeView(branch_tree.Nodes[0], child_Iden_cb.Text + ":        " + find_txt.Text);
                        branch_tree.Focus();
                        next++;
                        break;
                    }
                }



            }
        }

        private void replacebtn_Click(object sender, EventArgs e)
        {

            // Operates on the match currently shown, so Find must have succeeded first, which is
            // why the button starts disabled.
            main_tree.SelectedNode = Found_nodes[next - 1];
            main_tree.Focus();
            branch_tree.SelectedNode = functions.FindNameInTreeView(branch_tree.Nodes[0], child_Iden_cb.Text + ":        " + find_txt.Text);
            branch_tree.Focus();
            if (branch_tree.SelectedNode != null)
            {

                // text[0] keeps the field name; the displayed value is replaced while the label
                // stays the same.
                string[] text = branch_tree.SelectedNode.Text.Split(':');
                branch_tree.SelectedNode.Text = text[0]+":        " + replace_txt.Text;

                functions.Changes change;
                // The node Tag is a comma-separated string whose first three numbers become
                // identifer, identifer_start and identifer_end; the parent's Tag supplies
                // Parent_Name from its first number.
                string[] split_tages = branch_tree.SelectedNode.Tag.ToString().Split(',');
                change.identifer = int.Parse(split_tages[0]);
                change.identifer_start = int.Parse(split_tages[1]);
                change.identifer_end = int.Parse(split_tages[2]);
                change.type = 0;
                change.Parent = false;
                change.Node_index = branch_tree.SelectedNode.Index;
                change.Parent_Name = int.Parse(branch_tree.SelectedNode.Parent.Tag.ToString().Split(',')[0]);
                change.New_Value = replace_txt.Text;
                // A change is recorded only if the new value differs from the displayed one, so
                // replacing a value with itself adds nothing.
                if(replace_txt.Text != text[1].TrimStart())
                    Changes.Add(change);

                // Drops the replaced match and shows the next one. With 3 matches and next = 2,
                // index 1 is removed, next becomes 1, and Found_nodes[1] (the former third match)
                // is shown with next back at 2.
                Found_nodes.RemoveAt(next -1);
                next--;
                if (next > Found_nodes.Count - 1)
                {
                    MessageBox.Show("All Founded Values have been removed");
                }
                else
                {
                    main_tree.SelectedNode = Found_nodes[next];
                    main_tree.Focus();
                    branch_tree.SelectedNode = functions.FindNameInTreeView(branch_tree.Nodes[0], child_Iden_cb.Text + ":        " + find_txt.Text);
                    branch_tree.Focus();
                    next++;
                }



                if (Found_nodes.Count == 0)
                {
                    reset();
                }
            }
        }

        private void replaceallbtn_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            // More than 20 matches triggers a Yes/No prompt; any answer other than Yes leaves
            // everything untouched.
            if (Found_nodes.Count > 20)
                dr = MessageBox.Show(this, "there is " + Found_nodes.Count + "founds, it will be time consuming \n\r use the \n\r Do you want to continue?", "Worning", MessageBoxButtons.YesNo);
            else
                dr = DialogResult.Yes;


           

            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                // Same steps as a single replace, applied to every match in order, with the main
                // node selected before its branch entry is looked up.
                for (int i = 0; i < Found_nodes.Count; i++)
                {

                    main_tree.SelectedNode = Found_nodes[i];
                    main_tree.Focus();
                    branch_tree.SelectedNode = functions.FindNameInTreeView(branch_tree.Nodes[0], child_Iden_cb.Text + ":        " + find_txt.Text);
                    branch_tree.Focus();

                    string[] text = branch_tree.SelectedNode.Text.Split(':');
                    branch_tree.SelectedNode.Text = text[0] + ":        " + replace_txt.Text;

                    functions.Changes change;
                    string[] split_tages = branch_tree.SelectedNode.Tag.ToString().Split(',');
                    change.identifer = int.Parse(split_tages[0]);
                    change.identifer_start = int.Parse(split_tages[1]);
                    change.identifer_end = int.Parse(split_tages[2]);
                    change.type = 0;
                    change.Parent = false;
                    change.Node_index = branch_tree.SelectedNode.Index;
                    change.Parent_Name = int.Parse(branch_tree.SelectedNode.Parent.Tag.ToString().Split(',')[0]);
                    change.New_Value = replace_txt.Text;
                    if (replace_txt.Text != text[1].TrimStart())
                        Changes.Add(change);
                }


                // Clearing the list matters because reset only restores the buttons and next; it
                // does not empty Found_nodes.
                Found_nodes.Clear();
                reset();
            }
        }

        /// <summary>
        /// Restores the idle state: the caption goes back to "Find", all edit buttons are disabled,
        /// and the position is cleared.
        /// </summary>
        private void reset()
        {

            Findbtn.Text = "Find";
            replacebtn.Enabled = false;
            replaceallbtn.Enabled = false;
            removealltbn.Enabled = false;
            removebtn.Enabled = false;
            next = 0;
        }

        private void removebtn_Click(object sender, EventArgs e)
        {
            // When next is past the end, nothing is reselected and the branch tree's current
            // selection is used as is.
            if (next > Found_nodes.Count) { }
            else
            {

                main_tree.SelectedNode = Found_nodes[next - 1];
                main_tree.Focus();
                branch_tree.SelectedNode = functions.FindNameInTreeView(branch_tree.Nodes[0], child_Iden_cb.Text + ":        " + find_txt.Text);
                branch_tree.Focus();
            }
            if (branch_tree.SelectedNode != null)
            {
                functions.Changes remove_change = new functions.Changes();
                string[] split_tages = branch_tree.SelectedNode.Tag.ToString().Split(',');
                remove_change.identifer = int.Parse(split_tages[0]);
                remove_change.identifer_start = int.Parse(split_tages[1]);
                remove_change.identifer_end = int.Parse(split_tages[2]);
                // Index is read before Remove, because it no longer describes the tree position
                // once the node is detached.
                remove_change.Node_index = branch_tree.SelectedNode.Index;
                remove_change.type = 1;
                // Counts direct children only, so Parent is true when the removed entry has at
                // least one child node.
                remove_change.Parent = branch_tree.SelectedNode.GetNodeCount(false) > 0;
                remove_change.Parent_Name = int.Parse(branch_tree.SelectedNode.Parent.Tag.ToString().Split(',')[0]);
                Changes.Add(remove_change);
                branch_tree.SelectedNode.Remove();


                Found_nodes.RemoveAt(next - 1);
                next--;
                if (next > Found_nodes.Count - 1)
                {
                    MessageBox.Show("All Founded Values have been removed");
                }
                else
                {
                    main_tree.SelectedNode = Found_nodes[next];
                    main_tree.Focus();
                    branch_tree.SelectedNode = functions.FindNameInTreeView(branch_tree.Nodes[0], child_Iden_cb.Text + ":        " + find_txt.Text);
                    branch_tree.Focus();
                    next++;
                }



                if (Found_nodes.Count == 0)
                {
                    reset();
                }
            }



            
        }

        private void removealltbn_Click(object sender, EventArgs e)
        {
            // Each pass selects a match in the main tree, finds its branch entry by display text,
            // records a type 1 change and removes that entry.
            for (int i = 0; i < Found_nodes.Count; i++)
            {

                main_tree.SelectedNode = Found_nodes[i];
                main_tree.Focus();
                branch_tree.SelectedNode = functions.FindNameInTreeView(branch_tree.Nodes[0], child_Iden_cb.Text + ":        " + find_txt.Text);
                branch_tree.Focus();


                functions.Changes remove_change = new functions.Changes();
                string[] split_tages = branch_tree.SelectedNode.Tag.ToString().Split(',');
                remove_change.identifer = int.Parse(split_tages[0]);
                remove_change.identifer_start = int.Parse(split_tages[1]);
                remove_change.identifer_end = int.Parse(split_tages[2]);
                remove_change.Node_index = branch_tree.SelectedNode.Index;
                remove_change.type = 1;
                remove_change.Parent = branch_tree.SelectedNode.GetNodeCount(false) > 0;
                remove_change.Parent_Name = int.Parse(branch_tree.SelectedNode.Parent.Tag.ToString().Split(',')[0]);
                Changes.Add(remove_change);
                branch_tree.SelectedNode.Remove();


            }


            Found_nodes.Clear();
            reset();

        }

        private void cancelbtn_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the form object, its fields and the current match list
            // stay alive for the next time it is shown.
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a borderless, maximized layout; Replace, Remove and their "all" versions start
        /// disabled until a search finds something.
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new MetroFramework.Controls.MetroLabel();
            this.label3 = new MetroFramework.Controls.MetroLabel();
            this.label2 = new MetroFramework.Controls.MetroLabel();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.find_txt = new System.Windows.Forms.TextBox();
            this.replace_txt = new System.Windows.Forms.TextBox();
            this.perant_iden_cb = new System.Windows.Forms.ComboBox();
            this.child_Iden_cb = new System.Windows.Forms.ComboBox();
            this.Findbtn = new MetroFramework.Controls.MetroButton();
            this.replacebtn = new MetroFramework.Controls.MetroButton();
            this.removebtn = new MetroFramework.Controls.MetroButton();
            this.replaceallbtn = new MetroFramework.Controls.MetroButton();
            this.removealltbn = new MetroFramework.Controls.MetroButton();
            this.cancelbtn = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.CustomBackground = true;
            this.label4.CustomForeColor = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(67, 200, 243);
            this.label4.Location = new System.Drawing.Point(12, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 19);
            this.label4.TabIndex = 32;
            this.label4.Text = "Replace with";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.CustomBackground = true;
            this.label3.CustomForeColor = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(67, 200, 243);
            this.label3.Location = new System.Drawing.Point(12, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 19);
            this.label3.TabIndex = 31;
            this.label3.Text = "Find";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.CustomBackground = true;
            this.label2.CustomForeColor = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(67, 200, 243);
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 19);
            this.label2.TabIndex = 30;
            this.label2.Text = "Group";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.CustomBackground = true;
            this.label1.CustomForeColor = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(67, 200, 243);
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 19);
            this.label1.TabIndex = 29;
            this.label1.Text = "Field";
            // 
            // find_txt
            // 
            this.find_txt.BackColor = System.Drawing.Color.FromArgb(67, 200, 243);
            this.find_txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.find_txt.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.find_txt.ForeColor = System.Drawing.Color.White;
            this.find_txt.Location = new System.Drawing.Point(15, 108);
            this.find_txt.Name = "find_txt";
            this.find_txt.Size = new System.Drawing.Size(175, 18);
            this.find_txt.TabIndex = 3;
            // 
            // replace_txt
            // 
            this.replace_txt.BackColor = System.Drawing.Color.FromArgb(67, 200, 243);
            this.replace_txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.replace_txt.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.replace_txt.ForeColor = System.Drawing.Color.White;
            this.replace_txt.Location = new System.Drawing.Point(15, 147);
            this.replace_txt.Name = "replace_txt";
            this.replace_txt.Size = new System.Drawing.Size(175, 18);
            this.replace_txt.TabIndex = 4;
            // 
            // perant_iden_cb
            // 
            this.perant_iden_cb.BackColor = System.Drawing.Color.FromArgb(67, 200, 243);
            this.perant_iden_cb.ForeColor = System.Drawing.Color.White;
            this.perant_iden_cb.FormattingEnabled = true;
            this.perant_iden_cb.Items.AddRange(new object[] {
            "TransferBatch",
            "Notification",
            "CallEventDetailList",
            "BatchControlInfo",
            "AccountingInfo",
            "Taxation",
            "Discounting",
            "CurrencyConversionList",
            "NetworkInfo",
            "UtcTimeOffsetInfo",
            "RecEntityInformation",
            "MessageDescriptionInfoList",
            "MobileOriginatedCall",
            "MoBasicCallInformation",
            "Destination",
            "LocationInformation",
            "NetworkLocation",
            "HomeLocationInformation",
            "GeographicalLocation",
            "BasicServiceUsedList",
            "ThirdPartyInformation",
            "CamelServiceUsed",
            "MobileTerminatedCall",
            "SupplServiceEvent",
            "ServiceCentreUsage",
            "GprsCall",
            "ContentTransaction",
            "LocationService",
            "MessagingEvent",
            "MobileSession",
            "AuditControlInfo",
            "AdvisedChargeInformation",
            "BasicService",
            "BasicServiceCodeList",
            "BasicServiceUsed",
            "CallOriginator",
            "CallTypeGroup",
            "ChargeDetail",
            "ChargeDetailList",
            "ChargedParty",
            "ChargedPartyEquipment",
            "ChargedPartyHomeIdentification",
            "ChargedPartyHomeIdList",
            "ChargedPartyIdentification",
            "ChargedPartyIdList",
            "ChargedPartyInformation",
            "ChargedPartyLocation",
            "ChargedPartyLocationList",
            "ChargeInformation",
            "ChargeInformationList",
            "ContentProvider",
            "ContentProviderIdList",
            "ContentServiceUsed",
            "ContentServiceUsedList",
            "ContentTransactionBasicInfo",
            "CurrencyConversion",
            "DiscountInformation",
            "DiscountingList",
            "GprsBasicCallInformation",
            "GprsChargeableSubscriber",
            "GprsDestination",
            "GprsLocationInformation",
            "GprsNetworkLocation",
            "GprsServiceUsed",
            "GsmChargeableSubscriber",
            "InternetServiceProvider",
            "InternetServiceProviderIdList",
            "ISPList",
            "Network",
            "NetworkList",
            "LCSQosDelivered",
            "LCSQosRequested",
            "LCSSPIdentification",
            "LCSSPIdentificationList",
            "LCSSPInformation",
            "LocationServiceUsage",
            "MessageDescriptionInformation",
            "MinChargeableSubscriber",
            "MtBasicCallInformation",
            "NetworkElement",
            "NetworkElementList",
            "NonChargedParty",
            "OperatorSpecInfoList",
            "RecEntityCodeList",
            "RecEntityInfoList",
            "RequestedDestination",
            "ScuBasicInformation",
            "ScuChargeType",
            "ScuTimeStamps",
            "ServingPartiesInformation",
            "SessionChargeInfoList",
            "SessionChargeInformation",
            "SimChargeableSubscriber",
            "SupplServiceUsed",
            "TaxationList",
            "TaxInformation",
            "TaxInformationList",
            "TotalAdvisedChargeValue",
            "TotalAdvisedChargeValueList",
            "TrackedCustomerEquipment",
            "TrackedCustomerHomeId",
            "TrackedCustomerHomeIdList",
            "TrackedCustomerIdentification",
            "TrackedCustomerIdList",
            "TrackedCustomerInformation",
            "TrackedCustomerLocation",
            "TrackedCustomerLocList",
            "TrackingCustomerEquipment",
            "TrackingCustomerHomeId",
            "TrackingCustomerHomeIdList",
            "TrackingCustomerIdentification",
            "TrackingCustomerIdList",
            "TrackingCustomerInformation",
            "TrackingCustomerLocation",
            "TrackingCustomerLocList",
            "UtcTimeOffsetInfoList"});
            this.perant_iden_cb.Location = new System.Drawing.Point(15, 68);
            this.perant_iden_cb.Name = "perant_iden_cb";
            this.perant_iden_cb.Size = new System.Drawing.Size(175, 21);
            this.perant_iden_cb.TabIndex = 2;
            // 
            // child_Iden_cb
            // 
            this.child_Iden_cb.BackColor = System.Drawing.Color.FromArgb(67, 200, 243);
            this.child_Iden_cb.ForeColor = System.Drawing.Color.White;
            this.child_Iden_cb.FormattingEnabled = true;
            this.child_Iden_cb.Items.AddRange(new object[] {
            "AccessPointNameNI",
            "AccessPointNameOI",
            "ActualDeliveryTimeStamp",
            "AddressStringDigits",
            "AdvisedCharge",
            "AdvisedChargeCurrency",
            "AgeOfLocation",
            "CalledPlace",
            "CalledRegion",
            "CallEventDetailsCount",
            "CallEventStartTimeStamp",
            "CallReference",
            "CallTypeLevel1",
            "CallTypeLevel2",
            "CallTypeLevel3",
            "CamelServiceKey",
            "CamelServiceLevel",
            "CauseForTerm",
            "CellId",
            "ChargeableUnits",
            "ChargeDetailTimeStamp",
            "ChargedItem",
            "ChargedPartyIdentifier",
            "ChargedPartyIdType",
            "ChargedPartyStatus",
            "ChargedUnits",
            "ChargeRefundIndicator",
            "ChargeType",
            "ChargingId",
            "ChargingPoint",
            "ChargingTimeStamp",
            "ClirIndicator",
            "Commission",
            "CompletionTimeStamp",
            "ContentChargingPoint",
            "ContentProviderIdentifier",
            "ContentProviderIdType",
            "ContentProviderName",
            "ContentTransactionCode",
            "ContentTransactionType",
            "CseInformation",
            "CustomerIdentifier",
            "CustomerIdType",
            "DataVolume",
            "DataVolumeIncoming",
            "DataVolumeOutgoing",
            "DefaultCallHandlingIndicator",
            "DepositTimeStamp",
            "DestinationNetwork",
            "DialledDigits",
            "DiscountCode",
            "DiscountRate",
            "DistanceChargeBandCode",
            "EarliestCallTimeStamp",
            "ElementId",
            "ElementType",
            "EquipmentId",
            "EquipmentIdType",
            "Esn",
            "EventReference",
            "ExchangeRate",
            "ExchangeRateCode",
            "FileAvailableTimeStamp",
            "FileCreationTimeStamp",
            "FileSequenceNumber",
            "FileTypeIndicator",
            "Fnur",
            "GuaranteedBitRate",
            "HomeBid",
            "HomeIdentifier",
            "HomeIdType",
            "HorizontalAccuracyDelivered",
            "HorizontalAccuracyRequested",
            "HSCSDIndicator",
            "Imei",
            "Imsi",
            "IMSSignallingContext",
            "IspIdentifier",
            "IspIdType",
            "NetworkIdType",
            "NetworkIdentifier",
            "LatestCallTimeStamp",
            "LCSRequestTimestamp",
            "LCSTransactionStatus",
            "LocalCurrency",
            "LocalTimeStamp",
            "LocationArea",
            "LocationDescription",
            "LocationIdentifier",
            "LocationIdType",
            "MaximumBitRate",
            "Mdn",
            "MessageDescription",
            "MessageDescriptionCode",
            "MessageStatus",
            "MessageType",
            "MessagingEventService",
            "Min",
            "MobileSessionService",
            "Msisdn",
            "NetworkAccessIdentifier",
            "NetworkId",
            "NetworkInitPDPContext",
            "NonChargedNumber",
            "NonChargedPublicUserId",
            "NumberOfDecimalPlaces",
            "ObjectType",
            "OperatorSpecInformation",
            "OrderPlacedTimeStamp",
            "OriginatingNetwork",
            "PacketDataProtocolAddress",
            "PaidIndicator",
            "PartialTypeIndicator",
            "PaymentMethod",
            "PdpAddress",
            "PDPContextStartTimestamp",
            "PlmnId",
            "PositioningMethod",
            "PriorityCode",
            "PublicUserId",
            "RapFileSequenceNumber",
            "RecEntityCode",
            "RecEntityId",
            "RecEntityType",
            "Recipient",
            "ReleaseVersionNumber",
            "RequestedDeliveryTimeStamp",
            "RequestedPublicUserId",
            "ResponseTime",
            "ResponseTimeCategory",
            "Sender",
            "ServiceStartTimestamp",
            "ServingBid",
            "ServingNetwork",
            "SimToolkitIndicator",
            "SMSDestinationNumber",
            "SMSOriginator",
            "SpecificationVersionNumber",
            "SsParameters",
            "SupplServiceActionCode",
            "TapCurrency",
            "TapDecimalPlaces",
            "TaxCode",
            "TaxIndicator",
            "TaxType",
            "TotalCallEventDuration",
            "TotalDataVolume",
            "TrackingFrequency",
            "TrackingPeriod",
            "TransactionAuthCode",
            "TransactionDescriptionSupp",
            "TransactionDetailDescription",
            "TransactionIdentifier",
            "TransactionShortDescription",
            "TransactionStatus",
            "TransferCutOffTimeStamp",
            "TransparencyIndicator",
            "UserProtocolIndicator",
            "UtcTimeOffset",
            "UtcTimeOffsetCode",
            "VerticalAccuracyDelivered",
            "VerticalAccuracyRequested",
            "AbsoluteAmount",
            "Bid",
            "Code",
            "TeleServiceCode"});
            this.child_Iden_cb.Location = new System.Drawing.Point(15, 28);
            this.child_Iden_cb.Name = "child_Iden_cb";
            this.child_Iden_cb.Size = new System.Drawing.Size(175, 21);
            this.child_Iden_cb.TabIndex = 1;
            // 
            // Findbtn
            // 
            this.Findbtn.Location = new System.Drawing.Point(12, 176);
            this.Findbtn.Name = "Findbtn";
            this.Findbtn.Size = new System.Drawing.Size(86, 23);
            this.Findbtn.TabIndex = 5;
            this.Findbtn.Text = "Find";
            this.Findbtn.Click += new System.EventHandler(this.Findbtn_Click);
            // 
            // replacebtn
            // 
            this.replacebtn.Enabled = false;
            this.replacebtn.Location = new System.Drawing.Point(12, 205);
            this.replacebtn.Name = "replacebtn";
            this.replacebtn.Size = new System.Drawing.Size(86, 23);
            this.replacebtn.TabIndex = 6;
            this.replacebtn.Text = "Replace";
            this.replacebtn.Click += new System.EventHandler(this.replacebtn_Click);
            // 
            // removebtn
            // 
            this.removebtn.Enabled = false;
            this.removebtn.Location = new System.Drawing.Point(12, 234);
            this.removebtn.Name = "removebtn";
            this.removebtn.Size = new System.Drawing.Size(86, 23);
            this.removebtn.TabIndex = 8;
            this.removebtn.Text = "Remove";
            this.removebtn.Click += new System.EventHandler(this.removebtn_Click);
            // 
            // replaceallbtn
            // 
            this.replaceallbtn.Enabled = false;
            this.replaceallbtn.Location = new System.Drawing.Point(104, 205);
            this.replaceallbtn.Name = "replaceallbtn";
            this.replaceallbtn.Size = new System.Drawing.Size(86, 23);
            this.replaceallbtn.TabIndex = 7;
            this.replaceallbtn.Text = "Replace all";
            this.replaceallbtn.Click += new System.EventHandler(this.replaceallbtn_Click);
            // 
            // removealltbn
            // 
            this.removealltbn.Enabled = false;
            this.removealltbn.Location = new System.Drawing.Point(104, 234);
            this.removealltbn.Name = "removealltbn";
            this.removealltbn.Size = new System.Drawing.Size(86, 23);
            this.removealltbn.TabIndex = 9;
            this.removealltbn.Text = "Remove all";
            this.removealltbn.Click += new System.EventHandler(this.removealltbn_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(104, 176);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(86, 23);
            this.cancelbtn.TabIndex = 33;
            this.cancelbtn.Text = "Cancel";
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // Find
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(211, 279);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.removealltbn);
            this.Controls.Add(this.replaceallbtn);
            this.Controls.Add(this.removebtn);
            this.Controls.Add(this.replacebtn);
            this.Controls.Add(this.Findbtn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.find_txt);
            this.Controls.Add(this.replace_txt);
            this.Controls.Add(this.perant_iden_cb);
            this.Controls.Add(this.child_Iden_cb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "Find";
            this.Text = "Find";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Find_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
