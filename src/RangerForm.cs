/*
 * Main window of Ranger. It shows warranty claims and credit claims in two sortable list views and
 * prints the details of the selected claim into a read-only rich text box. Toolbox buttons and
 * menu items are routed to shared click handlers. All data goes through one Manager held in
 * Repository: ProcessOpenFile clears it, loads the current file, reattaches the column sorters and
 * refills both lists, and each later edit repopulates the affected list and calls UpdateListTops
 * to refresh the count labels. Selecting a row stores the claim's repository index in
 * SelectedClaim, which the close and reopen actions then use. New, Open and closing the window all
 * go through SaveOrDiscard first.
 */
namespace Ranger {
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using Ranger.Properties;
    
    
    /// <summary>
    /// Holds one Manager for its whole lifetime. The constructor only creates that Manager; the
    /// data itself is loaded later, in OnLoad.
    /// </summary>
    public class RangerForm : System.Windows.Forms.Form {
        
        /// <summary>
        /// Owns the tooltip component, which is created with this container, so Dispose releases
        /// the tooltip together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.GroupBox groupBox1;
        
        private System.Windows.Forms.GroupBox grp_CaseNotes;
        
        private System.Windows.Forms.GroupBox grp_RangerCredit;
        
        /// <summary>
        /// Credit claims list. The claim number is read from the subitem at the # column's
        /// DisplayIndex whenever a row is selected or edited.
        /// </summary>
        private System.Windows.Forms.ListView lv_Credit;
        
        private System.Windows.Forms.ColumnHeader CNumber;
        
        private System.Windows.Forms.ColumnHeader cCustomer;
        
        private System.Windows.Forms.ColumnHeader cComplete;
        
        private System.Windows.Forms.Label lab_Cred;
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        
        private System.Windows.Forms.SplitContainer splitContainer1;
        
        private System.Windows.Forms.GroupBox grpRangerWarranty;
        
        /// <summary>
        /// Warranty claims list, handled the same way as lv_Credit but through the Number column.
        /// </summary>
        private System.Windows.Forms.ListView lv_Warranties;
        
        private System.Windows.Forms.ColumnHeader Number;
        
        private System.Windows.Forms.ColumnHeader customer;
        
        private System.Windows.Forms.ColumnHeader complete;
        
        private System.Windows.Forms.Label lab_War;
        
        private System.Windows.Forms.ToolTip tool_List;
        
        private System.Windows.Forms.ColumnHeader date;
        
        private System.Windows.Forms.ColumnHeader cDate;
        
        private System.Windows.Forms.MenuStrip menuStrip1;
        
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem statisticsToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem dataToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem editCustomerToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem editItemsToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem claimsToolStripMenuItem;
        
        private System.Windows.Forms.Button btn_Stats;
        
        private System.Windows.Forms.Button btn_About;
        
        private System.Windows.Forms.Button btn_Prefs;
        
        private System.Windows.Forms.Button btn_Exit;
        
        private System.Windows.Forms.Button btn_Save;
        
        private System.Windows.Forms.Button btn_EditCust;
        
        private System.Windows.Forms.Button btn_CloseClaim;
        
        private System.Windows.Forms.Button btn_Search;
        
        private System.Windows.Forms.Button btn_EditItems;
        
        /// <summary>
        /// Kept equal to Repository.FilterCredit. It also decides whether lab_Cred shows the
        /// "shown/total [Filtered]" form or only the shown count.
        /// </summary>
        private System.Windows.Forms.CheckBox cb_FiltCred;
        
        private System.Windows.Forms.CheckBox cb_FiltWarr;
        
        private System.Windows.Forms.Button btn_CreditEdit;
        
        private System.Windows.Forms.Button btn_CreditAdd;
        
        private System.Windows.Forms.Button btn_WarrantyAdd;
        
        private System.Windows.Forms.Button btn_WarrantyEdit;
        
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem setFileAsDefaultToolStripMenuItem;

        /// <summary>
        /// The selection handlers enable this item for a closed claim and disable it for an open
        /// one. It is mirrored by btn_CloseClaim, which gets the opposite state.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ts_Tools_ReopenCase;
        
        /// <summary>
        /// The single data store for cases, items, customers and configuration. Each dialog opened
        /// from this form receives this same instance.
        /// </summary>
        private Manager _repos;
        
        /// <summary>
        /// Repository index of the last claim selected, not its row in a list. Both selection
        /// handlers overwrite it, so Close and Reopen act on whichever list was clicked last.
        /// </summary>
        private int _sel;
        
        /// <summary>
        /// Sorter for the warranty list. It is created in ProcessOpenFile and attached as the
        /// list's ListViewItemSorter, and column clicks reuse that same instance.
        /// </summary>
        private Comparer _warrcomp;
        
        private Comparer _credcomp;
        
        private System.Windows.Forms.RichTextBox rtf_CaseNotes;

        private System.Windows.Forms.Label label3;
        
        private GradientPanel gradientPanel1;

        private System.Windows.Forms.Label label4;
        
        /// <summary>
        /// Standard component cleanup. The container is only disposed on an explicit Dispose call,
        /// not during finalization, and base.Dispose then releases the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the layout with layout suspended until the end. Warranties sit in the splitter's
        /// left panel (at least 210 px) and credits in the right panel (at least 143 px). Case
        /// details are bottom left, and a 2-by-5 toolbox grid is bottom right. Several menu items
        /// share their button's handler: Save, Exit, Edit Customer, Edit Items, Options,
        /// Statistics, Search, Close Claim and About.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RangerForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grp_CaseNotes = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rtf_CaseNotes = new System.Windows.Forms.RichTextBox();
            this.grp_RangerCredit = new System.Windows.Forms.GroupBox();
            this.btn_CreditAdd = new System.Windows.Forms.Button();
            this.btn_CreditEdit = new System.Windows.Forms.Button();
            this.cb_FiltCred = new System.Windows.Forms.CheckBox();
            this.lv_Credit = new System.Windows.Forms.ListView();
            this.CNumber = new System.Windows.Forms.ColumnHeader();
            this.cCustomer = new System.Windows.Forms.ColumnHeader();
            this.cDate = new System.Windows.Forms.ColumnHeader();
            this.cComplete = new System.Windows.Forms.ColumnHeader();
            this.lab_Cred = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grpRangerWarranty = new System.Windows.Forms.GroupBox();
            this.btn_WarrantyAdd = new System.Windows.Forms.Button();
            this.btn_WarrantyEdit = new System.Windows.Forms.Button();
            this.cb_FiltWarr = new System.Windows.Forms.CheckBox();
            this.lv_Warranties = new System.Windows.Forms.ListView();
            this.Number = new System.Windows.Forms.ColumnHeader();
            this.customer = new System.Windows.Forms.ColumnHeader();
            this.date = new System.Windows.Forms.ColumnHeader();
            this.complete = new System.Windows.Forms.ColumnHeader();
            this.lab_War = new System.Windows.Forms.Label();
            this.tool_List = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setFileAsDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_Tools_ReopenCase = new System.Windows.Forms.ToolStripMenuItem();
            this.claimsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gradientPanel1 = new GradientPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Search = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.btn_About = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Stats = new System.Windows.Forms.Button();
            this.btn_Prefs = new System.Windows.Forms.Button();
            this.btn_EditCust = new System.Windows.Forms.Button();
            this.btn_EditItems = new System.Windows.Forms.Button();
            this.btn_CloseClaim = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.grp_CaseNotes.SuspendLayout();
            this.grp_RangerCredit.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpRangerWarranty.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.gradientPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.gradientPanel1);
            this.groupBox1.Location = new System.Drawing.Point(574, 362);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(213, 207);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;

            this.grp_CaseNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_CaseNotes.Controls.Add(this.label3);
            this.grp_CaseNotes.Controls.Add(this.rtf_CaseNotes);
            this.grp_CaseNotes.Location = new System.Drawing.Point(1, 362);
            this.grp_CaseNotes.Name = "grp_CaseNotes";
            this.grp_CaseNotes.Size = new System.Drawing.Size(570, 207);
            this.grp_CaseNotes.TabIndex = 6;
            this.grp_CaseNotes.TabStop = false;

            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Enabled = false;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(3, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(564, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "Claim Details:";

            this.rtf_CaseNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rtf_CaseNotes.BackColor = System.Drawing.Color.Black;
            this.rtf_CaseNotes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtf_CaseNotes.ForeColor = System.Drawing.Color.White;
            this.rtf_CaseNotes.HideSelection = false;
            this.rtf_CaseNotes.Location = new System.Drawing.Point(6, 42);
            this.rtf_CaseNotes.Name = "rtf_CaseNotes";
            this.rtf_CaseNotes.ReadOnly = true;
            this.rtf_CaseNotes.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtf_CaseNotes.Size = new System.Drawing.Size(559, 162);
            this.rtf_CaseNotes.TabIndex = 0;
            this.rtf_CaseNotes.Text = "";
            this.tool_List.SetToolTip(this.rtf_CaseNotes, "Information Window. Lists details about the claim");

            this.grp_RangerCredit.Controls.Add(this.btn_CreditAdd);
            this.grp_RangerCredit.Controls.Add(this.btn_CreditEdit);
            this.grp_RangerCredit.Controls.Add(this.cb_FiltCred);
            this.grp_RangerCredit.Controls.Add(this.lv_Credit);
            this.grp_RangerCredit.Controls.Add(this.lab_Cred);
            this.grp_RangerCredit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_RangerCredit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grp_RangerCredit.Location = new System.Drawing.Point(0, 0);
            this.grp_RangerCredit.Name = "grp_RangerCredit";
            this.grp_RangerCredit.Size = new System.Drawing.Size(385, 331);
            this.grp_RangerCredit.TabIndex = 5;
            this.grp_RangerCredit.TabStop = false;

            this.btn_CreditAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_CreditAdd.BackColor = System.Drawing.Color.Khaki;
            this.btn_CreditAdd.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_CreditAdd.FlatAppearance.BorderSize = 2;
            this.btn_CreditAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_CreditAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_CreditAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CreditAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CreditAdd.ForeColor = System.Drawing.Color.Black;
            this.btn_CreditAdd.Image = global::Ranger.Properties.Resources.Icon_AddClaim;
            this.btn_CreditAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_CreditAdd.Location = new System.Drawing.Point(6, 303);
            this.btn_CreditAdd.Name = "btn_CreditAdd";
            this.btn_CreditAdd.Size = new System.Drawing.Size(103, 24);
            this.btn_CreditAdd.TabIndex = 22;
            this.btn_CreditAdd.Text = "Add A Claim";
            this.btn_CreditAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tool_List.SetToolTip(this.btn_CreditAdd, "This will add a new Credit");
            this.btn_CreditAdd.UseVisualStyleBackColor = false;
            this.btn_CreditAdd.Click += new System.EventHandler(this.btn_CreditAdd_Click);

            this.btn_CreditEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_CreditEdit.BackColor = System.Drawing.Color.Khaki;
            this.btn_CreditEdit.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_CreditEdit.FlatAppearance.BorderSize = 2;
            this.btn_CreditEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_CreditEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_CreditEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CreditEdit.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CreditEdit.ForeColor = System.Drawing.Color.Black;
            this.btn_CreditEdit.Image = ((System.Drawing.Image)(resources.GetObject("btn_CreditEdit.Image")));
            this.btn_CreditEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_CreditEdit.Location = new System.Drawing.Point(277, 303);
            this.btn_CreditEdit.Name = "btn_CreditEdit";
            this.btn_CreditEdit.Size = new System.Drawing.Size(103, 24);
            this.btn_CreditEdit.TabIndex = 21;
            this.btn_CreditEdit.Text = "Edit Claim";
            this.btn_CreditEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tool_List.SetToolTip(this.btn_CreditEdit, "This will edit the current Credit");
            this.btn_CreditEdit.UseVisualStyleBackColor = false;
            this.btn_CreditEdit.Click += new System.EventHandler(this.btn_CreditEdit_Click);

            this.cb_FiltCred.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_FiltCred.AutoSize = true;
            this.cb_FiltCred.BackColor = System.Drawing.Color.Transparent;
            this.cb_FiltCred.ForeColor = System.Drawing.Color.MistyRose;
            this.cb_FiltCred.Location = new System.Drawing.Point(127, 310);
            this.cb_FiltCred.Name = "cb_FiltCred";
            this.cb_FiltCred.Size = new System.Drawing.Size(122, 17);
            this.cb_FiltCred.TabIndex = 12;
            this.cb_FiltCred.Text = "Filter Closed Cases";
            this.cb_FiltCred.UseVisualStyleBackColor = false;
            this.cb_FiltCred.CheckedChanged += new System.EventHandler(this.cb_FiltCred_CheckedChanged);

            this.lv_Credit.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.lv_Credit.AllowColumnReorder = true;
            this.lv_Credit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Credit.BackColor = System.Drawing.Color.Gainsboro;
            this.lv_Credit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                        this.CNumber,
                        this.cCustomer,
                        this.cDate,
                        this.cComplete});
            this.lv_Credit.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Credit.FullRowSelect = true;
            this.lv_Credit.GridLines = true;
            this.lv_Credit.Location = new System.Drawing.Point(6, 35);
            this.lv_Credit.MultiSelect = false;
            this.lv_Credit.Name = "lv_Credit";
            this.lv_Credit.Size = new System.Drawing.Size(374, 263);
            this.lv_Credit.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.lv_Credit.TabIndex = 0;
            this.tool_List.SetToolTip(this.lv_Credit, "A List of all Credits in the Database");
            this.lv_Credit.UseCompatibleStateImageBehavior = false;
            this.lv_Credit.View = System.Windows.Forms.View.Details;
            this.lv_Credit.SelectedIndexChanged += new System.EventHandler(this.lv_Credit_SelectedIndexChanged);
            this.lv_Credit.DoubleClick += new System.EventHandler(this.lv_Credit_DoubleClick);
            this.lv_Credit.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_Credit_ColumnClick);
            this.CNumber.Text = "#";
            this.cCustomer.Text = "Customer";
            this.cCustomer.Width = 200;
            this.cDate.Text = "Date";
            this.cDate.Width = 100;
            this.cComplete.Text = "Complete ?";
            this.cComplete.Width = 80;
            this.lab_Cred.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lab_Cred.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_Cred.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Cred.Enabled = false;
            this.lab_Cred.ForeColor = System.Drawing.Color.Blue;
            this.lab_Cred.Location = new System.Drawing.Point(3, 18);
            this.lab_Cred.Name = "lab_Cred";
            this.lab_Cred.Size = new System.Drawing.Size(379, 17);
            this.lab_Cred.TabIndex = 4;
            this.lab_Cred.Text = "Credits:";

            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.ForeColor = System.Drawing.Color.Red;
            this.splitContainer1.Location = new System.Drawing.Point(3, 28);
            this.splitContainer1.Name = "splitContainer1";

            this.splitContainer1.Panel1.Controls.Add(this.grpRangerWarranty);
            this.splitContainer1.Panel1MinSize = 210;

            this.splitContainer1.Panel2.Controls.Add(this.grp_RangerCredit);
            this.splitContainer1.Panel2MinSize = 143;
            this.splitContainer1.Size = new System.Drawing.Size(785, 333);
            this.splitContainer1.SplitterDistance = 390;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 8;

            this.grpRangerWarranty.Controls.Add(this.btn_WarrantyAdd);
            this.grpRangerWarranty.Controls.Add(this.btn_WarrantyEdit);
            this.grpRangerWarranty.Controls.Add(this.cb_FiltWarr);
            this.grpRangerWarranty.Controls.Add(this.lv_Warranties);
            this.grpRangerWarranty.Controls.Add(this.lab_War);
            this.grpRangerWarranty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRangerWarranty.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grpRangerWarranty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpRangerWarranty.Location = new System.Drawing.Point(0, 0);
            this.grpRangerWarranty.Name = "grpRangerWarranty";
            this.grpRangerWarranty.Size = new System.Drawing.Size(388, 331);
            this.grpRangerWarranty.TabIndex = 4;
            this.grpRangerWarranty.TabStop = false;

            this.btn_WarrantyAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_WarrantyAdd.BackColor = System.Drawing.Color.Khaki;
            this.btn_WarrantyAdd.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_WarrantyAdd.FlatAppearance.BorderSize = 2;
            this.btn_WarrantyAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_WarrantyAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_WarrantyAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_WarrantyAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_WarrantyAdd.ForeColor = System.Drawing.Color.Black;
            this.btn_WarrantyAdd.Image = global::Ranger.Properties.Resources.Icon_AddClaim;
            this.btn_WarrantyAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_WarrantyAdd.Location = new System.Drawing.Point(4, 304);
            this.btn_WarrantyAdd.Name = "btn_WarrantyAdd";
            this.btn_WarrantyAdd.Size = new System.Drawing.Size(103, 24);
            this.btn_WarrantyAdd.TabIndex = 23;
            this.btn_WarrantyAdd.Text = "Add A Claim";
            this.btn_WarrantyAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tool_List.SetToolTip(this.btn_WarrantyAdd, "This will Add a new Warranty");
            this.btn_WarrantyAdd.UseVisualStyleBackColor = false;
            this.btn_WarrantyAdd.Click += new System.EventHandler(this.btn_WarrantyAdd_Click);

            this.btn_WarrantyEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_WarrantyEdit.BackColor = System.Drawing.Color.Khaki;
            this.btn_WarrantyEdit.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_WarrantyEdit.FlatAppearance.BorderSize = 2;
            this.btn_WarrantyEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_WarrantyEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_WarrantyEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_WarrantyEdit.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_WarrantyEdit.ForeColor = System.Drawing.Color.Black;
            this.btn_WarrantyEdit.Image = ((System.Drawing.Image)(resources.GetObject("btn_WarrantyEdit.Image")));
            this.btn_WarrantyEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_WarrantyEdit.Location = new System.Drawing.Point(278, 304);
            this.btn_WarrantyEdit.Name = "btn_WarrantyEdit";
            this.btn_WarrantyEdit.Size = new System.Drawing.Size(103, 24);
            this.btn_WarrantyEdit.TabIndex = 22;
            this.btn_WarrantyEdit.Text = "Edit Claim";
            this.btn_WarrantyEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tool_List.SetToolTip(this.btn_WarrantyEdit, "This will Edit the currently selected Warranty");
            this.btn_WarrantyEdit.UseVisualStyleBackColor = false;
            this.btn_WarrantyEdit.Click += new System.EventHandler(this.btn_WarrantyEdit_Click);

            this.cb_FiltWarr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_FiltWarr.AutoSize = true;
            this.cb_FiltWarr.BackColor = System.Drawing.Color.Transparent;
            this.cb_FiltWarr.ForeColor = System.Drawing.Color.MistyRose;
            this.cb_FiltWarr.Location = new System.Drawing.Point(126, 311);
            this.cb_FiltWarr.Name = "cb_FiltWarr";
            this.cb_FiltWarr.Size = new System.Drawing.Size(122, 17);
            this.cb_FiltWarr.TabIndex = 11;
            this.cb_FiltWarr.Text = "Filter Closed Cases";
            this.cb_FiltWarr.UseVisualStyleBackColor = false;
            this.cb_FiltWarr.CheckedChanged += new System.EventHandler(this.cb_FiltWarr_CheckedChanged);

            this.lv_Warranties.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.lv_Warranties.AllowColumnReorder = true;
            this.lv_Warranties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Warranties.BackColor = System.Drawing.Color.Gainsboro;
            this.lv_Warranties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                        this.Number,
                        this.customer,
                        this.date,
                        this.complete});
            this.lv_Warranties.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Warranties.FullRowSelect = true;
            this.lv_Warranties.GridLines = true;
            this.lv_Warranties.HideSelection = false;
            this.lv_Warranties.Location = new System.Drawing.Point(4, 36);
            this.lv_Warranties.MultiSelect = false;
            this.lv_Warranties.Name = "lv_Warranties";
            this.lv_Warranties.Size = new System.Drawing.Size(377, 263);
            this.lv_Warranties.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.lv_Warranties.TabIndex = 0;
            this.tool_List.SetToolTip(this.lv_Warranties, "A List of all the Warranties that are in the database");
            this.lv_Warranties.UseCompatibleStateImageBehavior = false;
            this.lv_Warranties.View = System.Windows.Forms.View.Details;
            this.lv_Warranties.SelectedIndexChanged += new System.EventHandler(this.lv_Warranties_SelectedIndexChanged);
            this.lv_Warranties.DoubleClick += new System.EventHandler(this.lv_Warranties_DoubleClick);
            this.lv_Warranties.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_Warranties_ColumnClick);
            this.Number.Text = "#";
            this.customer.Text = "Customer";
            this.customer.Width = 200;
            this.date.Text = "Date";
            this.date.Width = 100;
            this.complete.Text = "Complete ?";
            this.complete.Width = 80;
            this.lab_War.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_War.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lab_War.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_War.Enabled = false;
            this.lab_War.ForeColor = System.Drawing.Color.Blue;
            this.lab_War.Location = new System.Drawing.Point(3, 16);
            this.lab_War.Name = "lab_War";
            this.lab_War.Size = new System.Drawing.Size(382, 17);
            this.lab_War.TabIndex = 5;
            this.lab_War.Text = "Warranties:";

            this.tool_List.AutoPopDelay = 0;
            this.tool_List.BackColor = System.Drawing.Color.Gainsboro;
            this.tool_List.InitialDelay = 500;
            this.tool_List.ReshowDelay = 100;
            this.tool_List.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tool_List.ToolTipTitle = "Information:";

            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.fileToolStripMenuItem,
                        this.dataToolStripMenuItem,
                        this.toolsToolStripMenuItem,
                        this.claimsToolStripMenuItem,
                        this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(792, 24);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";

            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.newToolStripMenuItem,
                        this.openToolStripMenuItem,
                        this.saveToolStripMenuItem,
                        this.saveAsToolStripMenuItem,
                        this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";

            this.newToolStripMenuItem.BackColor = System.Drawing.Color.Gainsboro;
            this.newToolStripMenuItem.Image = global::Ranger.Properties.Resources.Icon_New;
            this.newToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Alt)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);

            this.openToolStripMenuItem.BackColor = System.Drawing.Color.Gainsboro;
            this.openToolStripMenuItem.Image = global::Ranger.Properties.Resources.Icon_Load;
            this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);

            this.saveToolStripMenuItem.BackColor = System.Drawing.Color.Gainsboro;
            this.saveToolStripMenuItem.Image = global::Ranger.Properties.Resources.Icon_Save;
            this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.btn_Save_Click);

            this.saveAsToolStripMenuItem.BackColor = System.Drawing.Color.Gainsboro;
            this.saveAsToolStripMenuItem.Image = global::Ranger.Properties.Resources.Icon_Save_As;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);

            this.exitToolStripMenuItem.BackColor = System.Drawing.Color.Gainsboro;
            this.exitToolStripMenuItem.Image = global::Ranger.Properties.Resources.File_Exit;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.btn_Exit_Click);

            this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.editCustomerToolStripMenuItem,
                        this.editItemsToolStripMenuItem,
                        this.setFileAsDefaultToolStripMenuItem});
            this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
            this.dataToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.dataToolStripMenuItem.Text = "&Data";

            this.editCustomerToolStripMenuItem.BackColor = System.Drawing.Color.Gainsboro;
            this.editCustomerToolStripMenuItem.Image = global::Ranger.Properties.Resources.Icon_EditCustomer;
            this.editCustomerToolStripMenuItem.Name = "editCustomerToolStripMenuItem";
            this.editCustomerToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Alt)));
            this.editCustomerToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.editCustomerToolStripMenuItem.Text = "Edit C&ustomer";
            this.editCustomerToolStripMenuItem.Click += new System.EventHandler(this.btn_EditCust_Click);

            this.editItemsToolStripMenuItem.BackColor = System.Drawing.Color.Gainsboro;
            this.editItemsToolStripMenuItem.Image = global::Ranger.Properties.Resources.Icon_EditItems;
            this.editItemsToolStripMenuItem.Name = "editItemsToolStripMenuItem";
            this.editItemsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Alt)));
            this.editItemsToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.editItemsToolStripMenuItem.Text = "Edit &Items";
            this.editItemsToolStripMenuItem.Click += new System.EventHandler(this.btn_EditItem_Click);

            this.setFileAsDefaultToolStripMenuItem.BackColor = System.Drawing.Color.Gainsboro;
            this.setFileAsDefaultToolStripMenuItem.Image = global::Ranger.Properties.Resources.Icon_SetAsDefault;
            this.setFileAsDefaultToolStripMenuItem.Name = "setFileAsDefaultToolStripMenuItem";
            this.setFileAsDefaultToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Alt)));
            this.setFileAsDefaultToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.setFileAsDefaultToolStripMenuItem.Text = "Set File as Default";
            this.setFileAsDefaultToolStripMenuItem.Click += new System.EventHandler(this.setFileAsDefaultToolStripMenuItem_Click);

            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.optionsToolStripMenuItem,
                        this.statisticsToolStripMenuItem,
                        this.searchToolStripMenuItem,
                        this.ts_Tools_ReopenCase});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";

            this.optionsToolStripMenuItem.BackColor = System.Drawing.Color.Gainsboro;
            this.optionsToolStripMenuItem.Image = global::Ranger.Properties.Resources.Icon_Options;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.btn_Prefs_Click);

            this.statisticsToolStripMenuItem.BackColor = System.Drawing.Color.Gainsboro;
            this.statisticsToolStripMenuItem.Image = global::Ranger.Properties.Resources.Icon_Stats;
            this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
            this.statisticsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Alt)));
            this.statisticsToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.statisticsToolStripMenuItem.Text = "S&tatistics";
            this.statisticsToolStripMenuItem.Click += new System.EventHandler(this.btn_Stats_Click);

            this.searchToolStripMenuItem.BackColor = System.Drawing.Color.Gainsboro;
            this.searchToolStripMenuItem.Image = global::Ranger.Properties.Resources.Icon_Search;
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt)));
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.searchToolStripMenuItem.Text = "Sea&rch";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.btn_Search_Click);

            this.ts_Tools_ReopenCase.BackColor = System.Drawing.Color.Gainsboro;
            this.ts_Tools_ReopenCase.Image = global::Ranger.Properties.Resources.Icon_ReopenCase;
            this.ts_Tools_ReopenCase.Name = "ts_Tools_ReopenCase";
            this.ts_Tools_ReopenCase.ShortcutKeys = (System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt);
            this.ts_Tools_ReopenCase.Size = new System.Drawing.Size(173, 22);
            this.ts_Tools_ReopenCase.Text = "Reopen &Case";
            this.ts_Tools_ReopenCase.Click += new System.EventHandler(this.ts_Tools_ReopenCase_Click);

            this.claimsToolStripMenuItem.Image = global::Ranger.Properties.Resources.Icon_CloseClaim;
            this.claimsToolStripMenuItem.Name = "claimsToolStripMenuItem";
            this.claimsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt)));
            this.claimsToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
            this.claimsToolStripMenuItem.Text = "&Close Claim";
            this.claimsToolStripMenuItem.Click += new System.EventHandler(this.btn_CloseClaim_Click);

            this.aboutToolStripMenuItem.Image = global::Ranger.Properties.Resources.Icon_About;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt)));
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.btn_About_Click);

            this.gradientPanel1.ColorA = System.Drawing.Color.DarkGray;
            this.gradientPanel1.ColorB = System.Drawing.Color.WhiteSmoke;
            this.gradientPanel1.Controls.Add(this.tableLayoutPanel1);
            this.gradientPanel1.Controls.Add(this.label4);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.GradientFillStyle = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gradientPanel1.Location = new System.Drawing.Point(3, 18);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(207, 186);
            this.gradientPanel1.TabIndex = 5;

            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btn_Search, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_Exit, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_About, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_Save, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_Stats, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btn_Prefs, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_EditCust, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn_EditItems, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn_CloseClaim, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(207, 169);
            this.tableLayoutPanel1.TabIndex = 14;

            this.btn_Search.BackColor = System.Drawing.Color.Khaki;
            this.btn_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Search.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Search.FlatAppearance.BorderSize = 2;
            this.btn_Search.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_Search.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_Search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Search.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Search.Image = global::Ranger.Properties.Resources.Icon_Search;
            this.btn_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Search.Location = new System.Drawing.Point(3, 3);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(97, 27);
            this.btn_Search.TabIndex = 25;
            this.btn_Search.Text = "Sea&rch";
            this.btn_Search.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tool_List.SetToolTip(this.btn_Search, "Search Ranger for data");
            this.btn_Search.UseVisualStyleBackColor = false;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);

            this.btn_Exit.BackColor = System.Drawing.Color.Khaki;
            this.btn_Exit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Exit.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Exit.FlatAppearance.BorderSize = 2;
            this.btn_Exit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_Exit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Exit.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Image = global::Ranger.Properties.Resources.File_Exit;
            this.btn_Exit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Exit.Location = new System.Drawing.Point(106, 135);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(98, 31);
            this.btn_Exit.TabIndex = 19;
            this.btn_Exit.Text = "E&xit";
            this.btn_Exit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tool_List.SetToolTip(this.btn_Exit, "Exit Ranger");
            this.btn_Exit.UseVisualStyleBackColor = false;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);

            this.btn_About.BackColor = System.Drawing.Color.Khaki;
            this.btn_About.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_About.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_About.FlatAppearance.BorderSize = 2;
            this.btn_About.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_About.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_About.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_About.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_About.Image = global::Ranger.Properties.Resources.Icon_About;
            this.btn_About.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_About.Location = new System.Drawing.Point(3, 135);
            this.btn_About.Name = "btn_About";
            this.btn_About.Size = new System.Drawing.Size(97, 31);
            this.btn_About.TabIndex = 18;
            this.btn_About.Text = "&About";
            this.btn_About.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tool_List.SetToolTip(this.btn_About, "Find out information about Ranger");
            this.btn_About.UseVisualStyleBackColor = false;
            this.btn_About.Click += new System.EventHandler(this.btn_About_Click);

            this.btn_Save.BackColor = System.Drawing.Color.Khaki;
            this.btn_Save.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Save.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Save.FlatAppearance.BorderSize = 2;
            this.btn_Save.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_Save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Save.Image = global::Ranger.Properties.Resources.Icon_Save;
            this.btn_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Save.Location = new System.Drawing.Point(106, 36);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(98, 27);
            this.btn_Save.TabIndex = 20;
            this.btn_Save.Text = "&Save Data";
            this.btn_Save.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tool_List.SetToolTip(this.btn_Save, "Save the current data");
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);

            this.btn_Stats.BackColor = System.Drawing.Color.Khaki;
            this.btn_Stats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Stats.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Stats.FlatAppearance.BorderSize = 2;
            this.btn_Stats.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_Stats.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_Stats.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Stats.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Stats.Image = global::Ranger.Properties.Resources.Icon_Stats;
            this.btn_Stats.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Stats.Location = new System.Drawing.Point(3, 102);
            this.btn_Stats.Name = "btn_Stats";
            this.btn_Stats.Size = new System.Drawing.Size(97, 27);
            this.btn_Stats.TabIndex = 17;
            this.btn_Stats.Text = "S&tatistics";
            this.btn_Stats.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tool_List.SetToolTip(this.btn_Stats, "Show some statistics of the data");
            this.btn_Stats.UseVisualStyleBackColor = false;
            this.btn_Stats.Click += new System.EventHandler(this.btn_Stats_Click);

            this.btn_Prefs.BackColor = System.Drawing.Color.Khaki;
            this.btn_Prefs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Prefs.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Prefs.FlatAppearance.BorderSize = 2;
            this.btn_Prefs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_Prefs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_Prefs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Prefs.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Prefs.Image = global::Ranger.Properties.Resources.Icon_Options;
            this.btn_Prefs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Prefs.Location = new System.Drawing.Point(3, 36);
            this.btn_Prefs.Name = "btn_Prefs";
            this.btn_Prefs.Size = new System.Drawing.Size(97, 27);
            this.btn_Prefs.TabIndex = 21;
            this.btn_Prefs.Text = "&Preferences";
            this.btn_Prefs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tool_List.SetToolTip(this.btn_Prefs, "See the Preferences");
            this.btn_Prefs.UseVisualStyleBackColor = false;
            this.btn_Prefs.Click += new System.EventHandler(this.btn_Prefs_Click);

            this.btn_EditCust.BackColor = System.Drawing.Color.Khaki;
            this.btn_EditCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_EditCust.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_EditCust.FlatAppearance.BorderSize = 2;
            this.btn_EditCust.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_EditCust.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_EditCust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_EditCust.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_EditCust.Image = global::Ranger.Properties.Resources.Icon_EditCustomer;
            this.btn_EditCust.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_EditCust.Location = new System.Drawing.Point(3, 69);
            this.btn_EditCust.Name = "btn_EditCust";
            this.btn_EditCust.Size = new System.Drawing.Size(97, 27);
            this.btn_EditCust.TabIndex = 22;
            this.btn_EditCust.Text = "Edit C&usts";
            this.btn_EditCust.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tool_List.SetToolTip(this.btn_EditCust, "Edit the list of Customers");
            this.btn_EditCust.UseVisualStyleBackColor = false;
            this.btn_EditCust.Click += new System.EventHandler(this.btn_EditCust_Click);

            this.btn_EditItems.BackColor = System.Drawing.Color.Khaki;
            this.btn_EditItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_EditItems.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_EditItems.FlatAppearance.BorderSize = 2;
            this.btn_EditItems.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_EditItems.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_EditItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_EditItems.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_EditItems.Image = global::Ranger.Properties.Resources.Icon_EditItems;
            this.btn_EditItems.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_EditItems.Location = new System.Drawing.Point(106, 69);
            this.btn_EditItems.Name = "btn_EditItems";
            this.btn_EditItems.Size = new System.Drawing.Size(98, 27);
            this.btn_EditItems.TabIndex = 23;
            this.btn_EditItems.Text = "Edit &Items";
            this.btn_EditItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tool_List.SetToolTip(this.btn_EditItems, "Edit the current Items");
            this.btn_EditItems.UseVisualStyleBackColor = false;
            this.btn_EditItems.Click += new System.EventHandler(this.btn_EditItem_Click);

            this.btn_CloseClaim.BackColor = System.Drawing.Color.Khaki;
            this.btn_CloseClaim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_CloseClaim.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_CloseClaim.FlatAppearance.BorderSize = 2;
            this.btn_CloseClaim.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_CloseClaim.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_CloseClaim.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CloseClaim.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CloseClaim.Image = global::Ranger.Properties.Resources.Icon_CloseClaim;
            this.btn_CloseClaim.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_CloseClaim.Location = new System.Drawing.Point(106, 3);
            this.btn_CloseClaim.Name = "btn_CloseClaim";
            this.btn_CloseClaim.Size = new System.Drawing.Size(98, 27);
            this.btn_CloseClaim.TabIndex = 26;
            this.btn_CloseClaim.Text = "&Close Claim";
            this.btn_CloseClaim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tool_List.SetToolTip(this.btn_CloseClaim, "Close the current claim");
            this.btn_CloseClaim.UseVisualStyleBackColor = false;
            this.btn_CloseClaim.Click += new System.EventHandler(this.btn_CloseClaim_Click);

            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Enabled = false;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(207, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "Toolbox:";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(792, 569);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grp_CaseNotes);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 525);
            this.Name = "RangerForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ranger";
            this.groupBox1.ResumeLayout(false);
            this.grp_CaseNotes.ResumeLayout(false);
            this.grp_RangerCredit.ResumeLayout(false);
            this.grp_RangerCredit.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grpRangerWarranty.ResumeLayout(false);
            this.grpRangerWarranty.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.gradientPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// Setting this after construction replaces the Manager made by NewRepository. OnLoad then
        /// loads data into whichever Manager is set at that point.
        /// </summary>
        internal Manager Repository {
            get {
                return this._repos;
            }
            set {
                this._repos = value;
            }
        }

        /// <summary>
        /// Written only by the two selection handlers, and read by the close and reopen handlers to
        /// build their prompts and to act on the claim.
        /// </summary>
        internal int SelectedClaim {
            get {
                return this._sel;
            }
            set {
                this._sel = value;
            }
        }

        /// <summary>
        /// Null until ProcessOpenFile has run, which happens in OnLoad before the user can click a
        /// column.
        /// </summary>
        private Comparer WarrComp {
            get {
                return this._warrcomp;
            }
        }

        private Comparer CredComp {
            get {
                return this._credcomp;
            }
        }

        /// <summary>
        /// Param for EditMode when Creating a new Claim
        /// </summary>
        private readonly int EDIT_MODE_ADD = 1;
        /// <summary>
        /// Param for Edit when editing a claim
        /// </summary>
        private readonly int EDIT_MODE_EDIT = 2;
        /// <summary>
        /// Param for Claim type. Warranty Mode Claim
        /// </summary>
        private readonly int TYPE_WARRANTY = 1;
        /// <summary>
        /// Param for Claim type. Credit Mode Claim
        /// </summary>
        private readonly int TYPE_CREDIT = 2;

        /// <summary>
        /// Constructor
        /// </summary>
        public RangerForm() {
            //Required for Windows Form Designer support
            InitializeComponent();
            // Only creates the Manager. Reading the default database is left to OnLoad, so nothing
            // is loaded until the form is about to be shown.
            NewRepository();

        }

        /// <summary>
        /// Display the details for the given Claim number
        /// </summary>
        /// <param name="rtb"></param>
        private void DisplayClaim(RichTextBox rtb, string str) {
            //Get the Claim number
            int i = this.Repository.GetIndexFromClaimNumber(str);
            if (i == -1)
                rtb.Text = "Can't find details of the record";
            //Clear
            rtb.Clear();
            //Set the title
            rtb.Text = "Details for Claim #" + str + "\n";
            rtb.Text += "=================================\n";
            //Set the type
            rtb.Text += "Type: ";
            int total;
            // The type is compared only with TYPE_CREDIT (2), so any other value, not only
            // TYPE_WARRANTY (1), is printed as Warranty.
            int type = this.Repository.GetClaimType(i);
            if (type == TYPE_CREDIT)
                rtb.Text += "Credit\n";
            else
                rtb.Text += "Warranty\n";
            //Set the customer
            rtb.Text += "Company:\t\t\t" + this.Repository.GetCustomerName(i);
            rtb.Text += "\nDate Claim was Created:\t\t" + this.Repository.GetDateCreated(i);
            rtb.Text += "\nDate Claim was last Changed:\t" + this.Repository.GetDateModified(i);
            rtb.Text += "\nTotal number of items in Claim:\t";
            // This value is also the loop bound below. With 0 the line reads "Total number of
            // items in Claim: 0" and no item lines follow.
            total = this.Repository.GetTotalNumberOfItemsInClaim(i);
            rtb.Text += total + "\n";
            //Now go through and display the list of items
            for (int c = 0; c < total; c++) {
                // Items are numbered from 1 for display while c counts from 0. A claim with two
                // items prints "Item #1: " and then "Item #2: ", each followed by its item and
                // quantity.
                rtb.Text += "Item #" + (c + 1) + ": ";
                //The member can be null
                if (Repository != null) {
                    ItemQuantity data = this.Repository.GetItemNumber(i, c);
                    rtb.Text += data.Item;
                    rtb.Text += " - Quantity: " + data.Quantity + "\n";
                }
            }
            //Next, the status
            if (this.Repository.IsCaseOpen(i))
                rtb.Text += "This case is still open\n";
            else
                rtb.Text += "This case is closed\n";
            //Finally, any notes
            rtb.Text += "Notes associated with this claim:\n" + 
                this.Repository.GetNotes(i);
        }


        /// <summary>
        /// Process the opening of a file
        /// </summary>
        private void ProcessOpenFile() {
            // Callers set Repository.Filename before this runs: Open sets the chosen file, OnLoad
            // the configured default and New an empty name. The three collections are emptied so
            // LoadData starts from nothing.
            this.Repository.Cases.Clear();
            this.Repository.Items.Clear();
            this.Repository.Customers.Clear();
            this.Repository.LoadData();
            //Set some properties
            SetTitleBar();
            // Checked raises CheckedChanged only when its value actually changes, and that
            // rebuilds a list early through the filter handler. The explicit population below is
            // what fills both lists when the boxes were already checked.
            cb_FiltWarr.Checked = true;
            cb_FiltCred.Checked = true;
            // New sorters are attached on every load. These become the instances that WarrComp and
            // CredComp hand to Comparer.Run on column clicks.
            _warrcomp = new Comparer(lv_Warranties);
            lv_Warranties.ListViewItemSorter = WarrComp;
            _credcomp = new Comparer(lv_Credit);
            lv_Credit.ListViewItemSorter = CredComp;
            //Filter, so that we don't load up old claims
            Repository.FilterWarranty = Repository.FilterCredit = true;
            //Populate the lists
            Repository.PopulateWarrantyList(lv_Warranties);
            Repository.PopulateCreditList(lv_Credit);
            //Set the welcome screen up
            System.Version ver = new System.Version(
                System.Windows.Forms.Application.ProductVersion);
            rtf_CaseNotes.Text = "Welcome to Ranger " +
                                 string.Format("v{0}.{1}.{2}.{3}", ver.Major, ver.Minor, ver.Build, ver.Revision) +
                                 ".\nPlease Select a current Case, or add a new one\n";
            //Set the form position to the default
            FormPositionHelper.SetSize(this);
            // The edit and close buttons are disabled because no claim has been chosen in the
            // fresh lists yet. The selection handlers enable them again.
            ResetForm();
            UpdateListTops();
            // Cleared last, after the filter changes and repopulation, so the load itself leaves
            // no pending change for SaveOrDiscard to ask about.
            Repository.Cases.HasChanged = false;
        }

        /// <summary>
        /// Create a new repository
        /// </summary>
        private void NewRepository() {
            // A Manager already assigned through Repository is kept; a new one is created only
            // when the field is null.
            if (this.Repository == null)
                this.Repository = new Manager();
        }

        /// <summary>
        /// Reset the form
        /// </summary>
        private void ResetForm() {
            //Disable the buttons
            btn_CreditAdd.Enabled = true;
            // Edit stays disabled until a row is selected, because the edit handlers need a
            // selected item to find the claim.
            btn_CreditEdit.Enabled = false;
            btn_WarrantyAdd.Enabled = true;
            btn_WarrantyEdit.Enabled = false;
            btn_CloseClaim.Enabled = false;
        }

        /// <summary>
        /// Set the Title bar
        /// </summary>
        private void SetTitleBar() {
            //Set the title bar. Need to know the program version
            System.Version ver = new System.Version(
                System.Windows.Forms.Application.ProductVersion);
            this.Text = string.Format( "Ranger v{0}.{1}.{2}.{3} - Current Database: [{4}]",
                ver.Major, ver.Minor, ver.Build, ver.Revision,
                this.Repository.Filename);
        }

        /// <summary>
        /// Update the groupbox texts
        /// </summary>
        private void UpdateListTops() {
            lab_War.Text = "Warranties: (" +
                          lv_Warranties.Items.Count + " listed)";
            //Filter on ?
            if (cb_FiltCred.Checked) {
                // With the filter on and 5 of 12 credits shown, the label reads "Credits: (5/12
                // listed) [Filtered]". With the filter off it reads "Credits: (12 listed)".
                lab_Cred.Text = "Credits: (" +
                                lv_Credit.Items.Count + "/" +
                                Repository.Cases.GetTotalCredits() +
                                " listed)";
                lab_Cred.Text += " [Filtered]";
            } else {
                lab_Cred.Text = "Credits: (" +
                                lv_Credit.Items.Count + " listed)";
            }
            //Filter on ?
            if (cb_FiltWarr.Checked) {
                lab_War.Text = "Warranties: (" +
                               lv_Warranties.Items.Count + "/" +
                               Repository.Cases.GetTotalWarranties() +
                               " listed)";
                lab_War.Text += " [Filtered]";
            } else {
                lab_War.Text = "Warranties: (" +
                          lv_Warranties.Items.Count + " listed)";
            }
        }
        #region Control Events

        /// <summary>
        /// Event: When the About button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_About_Click(object sender, EventArgs e) {
            // using disposes the dialog when ShowDialog returns, because a form shown modally is
            // not disposed when it closes.
            using (About form = new About()) {
                form.ShowDialog();
            }
        }
        
        /// <summary>
        /// Event: When the close claim button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CloseClaim_Click(object sender, EventArgs e) {
            // The prompt names the claim by its number and customer, both looked up from
            // SelectedClaim.
            string str = "Are you sure you want to close claim\n#" +
                          Repository.GetClaimNumber(SelectedClaim);
            str += " (" + Repository.GetCustomerName(SelectedClaim);
            str += ")\nAs it will be permanently closed";
            if (MessageBox.Show(str, "Close Claim",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // Both lists are rebuilt because SelectedClaim may come from either of them, and
                // each rebuild applies that list's current filter setting.
                Repository.CloseClaim(SelectedClaim);
                btn_CloseClaim.Enabled = false;
                //Update the lists
                Repository.PopulateWarrantyList(lv_Warranties);
                Repository.PopulateCreditList(lv_Credit);
                UpdateListTops();
                //The Database has changed
                this.Repository.Cases.HasChanged = true;
            }
        }

        /// <summary>
        /// Event: When the Add Credit button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CreditAdd_Click(object sender, EventArgs e) {
            // Adding passes claim index 0 with EDIT_MODE_ADD and TYPE_CREDIT. The credit list is
            // rebuilt afterwards whether the dialog was confirmed or cancelled.
            using (EditForm form = new EditForm(Repository, 0, EDIT_MODE_ADD, TYPE_CREDIT, "RAC")) {
                form.ShowDialog();
            }
            //Update the lists
            Repository.PopulateCreditList(lv_Credit);
            UpdateListTops();
            lv_Credit.Focus();
            // Selecting row 0 fires lv_Credit_SelectedIndexChanged, which fills the details box.
            // On an empty list the index throws ArgumentOutOfRangeException, and the empty catch
            // absorbs it.
            try {
                lv_Credit.Items[0].Selected = true;
            }
            catch (Exception) { }
        }
        
        /// <summary>
        /// Event: When the edit Credit button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CreditEdit_Click(object sender, EventArgs e) {
            //Check for a null
            if (lv_Credit != null) {
                int i, selitem;
                try {
                    // SelectedItems[0] throws ArgumentOutOfRangeException when no row is selected,
                    // and the handler then returns without opening the editor. Double-clicks also
                    // arrive here through lv_Credit_DoubleClick.
                    i = Repository.GetIndexFromClaimNumber(
                        lv_Credit.SelectedItems[0].SubItems[CNumber.DisplayIndex].Text);
                } catch (ArgumentOutOfRangeException) {
                    return;
                }
                //The 2 shows that we are editing
                using (EditForm form = new EditForm(Repository, i, EDIT_MODE_EDIT, TYPE_CREDIT, "")) {
                    // i is a repository index, not a list row, so it still refers to the same
                    // claim after the rebuild and is used below to look up its number again.
                    form.ShowDialog();
                    //Update the lists
                    Repository.PopulateCreditList(lv_Credit);
                    UpdateListTops();
                }
                //Focus
                lv_Credit.Focus();
                // The claim is found again by its number, as the rebuilt list may hold it at
                // another row.
                selitem = lv_Credit.FindItemWithText(Repository.GetClaimNumber(i), false, 0, false).Index;
                // FindItemWithText compares the full item text, which is the first column,
                // starting at row 0. It does not search subitems and does not do a prefix match.
                lv_Credit.Items[selitem].Selected = true;
                lv_Credit.EnsureVisible(selitem);
            }
        }

        /// <summary>
        /// Event: When the Edit Customer button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_EditCust_Click(object sender, EventArgs e) {
            //Create a new EditCustomers object
            using (EditCustomers form = new EditCustomers(Repository)) {
                // Customer edits go straight into the shared Manager. The claim lists are not
                // rebuilt afterwards.
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Event: When the Items button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_EditItem_Click(object sender, EventArgs e) {
            //Create a new EditItems object
            using (EditItems form = new EditItems(Repository)) {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Event: When the exit button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Exit_Click(object sender, EventArgs e) {
            // Close goes through OnFormClosing, so the save-or-discard check also guards the Exit
            // button and File > Exit.
            this.Close();
        }

        /// <summary>
        /// Event: When the Preferences button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Prefs_Click(object sender, EventArgs e) {
            using (PrefsForm pref = new PrefsForm(Repository)) {
                pref.ShowDialog();
            }
        }

        /// <summary>
        /// Event: When the Search button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Search_Click(object sender, EventArgs e) {
            using (Ranger.Forms.SearchForm form = new Ranger.Forms.SearchForm(Repository)) {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Event: When the Save button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, EventArgs e) {
            // HasChanged is cleared only when SaveData reports success. After a failed save,
            // closing or opening still leads to the discard prompt in SaveOrDiscard.
            if (this.Repository.SaveData()) {
                MessageBox.Show("All Data was saved", "Save Data",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Repository.Cases.HasChanged = false;
            } else {
                MessageBox.Show("Can't save the Datafile for some reason\nMaybe nothing was changed (Edit something!)\nor could be" +
                    " that you don't have a valid Filename (Use 'Save As')!",
                    "Error Saving", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event: When the Statistics button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Stats_Click(object sender, EventArgs e) {
            using (Form_Stats stats = new Form_Stats(Repository)) {
                stats.ShowDialog();
            }
        }

        /// <summary>
        /// Event: When the Add Warranty button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_WarrantyAdd_Click(object sender, EventArgs e) {
            // Same flow as adding a credit, but with TYPE_WARRANTY. Here Focus is inside the try,
            // so an empty list skips the focus call as well as the selection.
            using (EditForm form = new EditForm(Repository, 0, EDIT_MODE_ADD, TYPE_WARRANTY, "RA")) {
                form.ShowDialog();
            }
                //Update the lists
                Repository.PopulateWarrantyList(lv_Warranties);
                UpdateListTops();
                try {
                    lv_Warranties.Items[0].Selected = true;
                    lv_Warranties.Focus();
                }
                catch (Exception) { }
        }

        /// <summary>
        /// Event: When the Edit Warranty button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_WarrantyEdit_Click(object sender, EventArgs e) {
            //Check for a null
            if (lv_Warranties != null) {
                int i, selitem;
                try {
                    // Same lookup as the credit editor, reading the number from the Number column
                    // of the selected warranty row.
                    i = Repository.GetIndexFromClaimNumber(
                        lv_Warranties.SelectedItems[0].SubItems[Number.DisplayIndex].Text);
                } catch (ArgumentOutOfRangeException) {
                    return;
                }
                //The 2 shows that we are editing
                using (EditForm form = new EditForm(Repository, i, EDIT_MODE_EDIT, TYPE_WARRANTY, "")) {
                    form.ShowDialog();
                    //Update the lists
                    Repository.PopulateWarrantyList(lv_Warranties);
                    UpdateListTops();
                }
                //Focus
                lv_Warranties.Focus();
                // The claim is found again by its number, as the rebuilt list may hold it at
                // another row.
                selitem = lv_Warranties.FindItemWithText(Repository.GetClaimNumber(i), false, 0, false).Index;
                lv_Warranties.Items[selitem].Selected = true;
                lv_Warranties.EnsureVisible(selitem);
            }
        }

        /// <summary>
        /// Event: When the Filter Closed Cases option changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_FiltCred_CheckedChanged(object sender, EventArgs e) {
            // The new FilterCredit value takes effect in the rebuild below. UpdateListTops then
            // switches lab_Cred between the filtered and plain label formats.
            if (cb_FiltCred.Checked)
                Repository.FilterCredit = true;
            else
                Repository.FilterCredit = false;
            //Redo the Credit list
            Repository.PopulateCreditList(lv_Credit);
            UpdateListTops();
        }

        /// <summary>
        /// Event: When the Filter Closed Cases option changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_FiltWarr_CheckedChanged(object sender, EventArgs e) {
            // Warranty counterpart of cb_FiltCred_CheckedChanged. It drives
            // Repository.FilterWarranty and lab_War in the same way.
            if (cb_FiltWarr.Checked)
                Repository.FilterWarranty = true;
            else
                Repository.FilterWarranty = false;
            //Repopulate the list
            Repository.PopulateWarrantyList(lv_Warranties);
            UpdateListTops();
        }

        /// <summary>
        /// Event: When the column is clicked on the Credit list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_Credit_ColumnClick(object sender, ColumnClickEventArgs e) {
            // Passes the click details, the list and the sorter attached in ProcessOpenFile to
            // Comparer.Run, which reorders the credit rows.
            Comparer.Run(e, this.lv_Credit, CredComp);
        }

        /// <summary>
        /// Event: When the Credit item is double clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_Credit_DoubleClick(object sender, EventArgs e) {
            // Reuses the edit handler, which returns early when no row is selected.
            btn_CreditEdit_Click(sender, e);
        }
        
        /// <summary>
        /// Event: When the Selection changes on the Credit list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_Credit_SelectedIndexChanged(object sender, EventArgs e) {
            // SelectedIndexChanged also fires when a row loses its selection and SelectedItems is
            // empty. The guard skips that case, so the details box and buttons keep showing the
            // previous claim.
            if (lv_Credit.SelectedItems.Count > 0) {
                //Get the claim number
                string str = lv_Credit.SelectedItems[0].SubItems[CNumber.DisplayIndex].Text;
                //Display the claim
                DisplayClaim(rtf_CaseNotes, str);
                btn_CreditEdit.Enabled = true;
                //Set the claim number
                SelectedClaim = Repository.GetIndexFromClaimNumber(str);
                // An open claim enables Close Claim and keeps the "Edit Claim" caption. A closed
                // one enables the reopen menu item instead and renames the button to "View Claim".
                if (Repository.IsCaseOpen(SelectedClaim)) {
                    ts_Tools_ReopenCase.Enabled = false;
                    btn_CloseClaim.Enabled = true;
                    btn_CreditEdit.Text = "Edit Claim";
                } else {
                    ts_Tools_ReopenCase.Enabled = true;
                    btn_CloseClaim.Enabled = false;
                    btn_CreditEdit.Text = "View Claim";
                }

            }
            lv_Credit.Focus();
            
        }

        /// <summary>
        /// Event: When the column header is clicked in the Warranty list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_Warranties_ColumnClick(object sender, ColumnClickEventArgs e) {
            Comparer.Run(e, this.lv_Warranties, WarrComp);
        }

        /// <summary>
        /// Event: When a Warranty listitem is double clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_Warranties_DoubleClick(object sender, EventArgs e) {
            btn_WarrantyEdit_Click(sender, e);
        }
        
        /// <summary>
        /// Event: When the Warranty selection changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lv_Warranties_SelectedIndexChanged(object sender, EventArgs e) {
            // Mirrors the credit selection handler but writes the same SelectedClaim field.
            // Whichever list was selected last is the one Close and Reopen act on.
            if (lv_Warranties.SelectedItems.Count > 0) {
                //Set the claim number
                string str = lv_Warranties.SelectedItems[0].SubItems[Number.DisplayIndex].Text;
                //Display the claim
                DisplayClaim(rtf_CaseNotes, str);
                btn_WarrantyEdit.Enabled = true;
                //Get the type and set the selected claim
                SelectedClaim = Repository.GetIndexFromClaimNumber(str);
                if (Repository.IsCaseOpen(SelectedClaim)) {
                    ts_Tools_ReopenCase.Enabled = false;
                    btn_CloseClaim.Enabled = true;
                    btn_WarrantyEdit.Text = "Edit Claim";
                } else {
                    ts_Tools_ReopenCase.Enabled = true;
                    btn_CloseClaim.Enabled = false;
                    btn_WarrantyEdit.Text = "View Claim";
                }

            }
        }

        /// <summary>
        /// Event: When the New tool bar item is clicked or the Alt-N
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void newToolStripMenuItem_Click(object sender, EventArgs e) {
            //Save the existing database
            if (!SaveOrDiscard())
                return;
            //Set a new filename
            this.Repository.Filename = "";
            //Empty all the Databases, then open
            Repository.Cases.HasChanged = false;
            // Reached only when SaveOrDiscard returned true. HasChanged is reset before the
            // collections are cleared, and ProcessOpenFile then runs with an empty filename.
            this.Repository.Cases.Clear();
            this.Repository.Items.Clear();
            this.Repository.Customers.Clear();
            //Process
            ProcessOpenFile();
        }

        /// <summary>
        /// Event: When the Open tool bar item is clicked or the Alt-O
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openToolStripMenuItem_Click(object sender, EventArgs e) {
            //Save the existing database
            if (!SaveOrDiscard())
                return;
            //Get the file
            OpenFileDialog openfile = new OpenFileDialog();
            // Only existing .rang files can be picked. Cancel leaves the current data loaded,
            // although SaveOrDiscard has already run by that point.
            openfile.Filter = "Ranger Files(*.rang)|*.rang";
            openfile.CheckFileExists = true;
            openfile.Multiselect = false;
            if (openfile.ShowDialog() == DialogResult.OK) {
                Repository.Filename = openfile.FileName;
                ProcessOpenFile();
            }
            openfile.Dispose();
        }

        /// <summary>
        /// Event: When the user clicks Save AS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e) {
            //Save file
            SaveFileDialog savefile = new SaveFileDialog();
            // The dialog starts at the current filename, and OverwritePrompt asks before replacing
            // an existing file.
            savefile.FileName = Repository.Filename;
            savefile.Filter = "Ranger Data Files(*.rang)|*.rang";
            savefile.OverwritePrompt = true;
            if (savefile.ShowDialog() == DialogResult.OK) {
                // Filename changes before saving, so the data is written to the chosen file and
                // the title then shows it. SaveData writes only changed cases, so they are marked
                // changed for the new file.
                Repository.Filename = savefile.FileName;
                Repository.Cases.HasChanged = true;
                Repository.SaveData();
                //Set the filename and the title bar
                SetTitleBar();
            }
            savefile.Dispose();
        }

        /// <summary>
        /// Saves the current database. When it was not saved, the user decides whether its changes
        /// may be discarded.
        /// </summary>
        /// <returns>False when the unsaved changes are to be kept</returns>
        private bool SaveOrDiscard() {
            // Short-circuit order: a save is tried first and the result is true if it succeeds.
            // Otherwise the result is true when nothing changed; only when both fail is the user
            // asked. Yes discards the changes, and No returns false so the caller stops.
            return Repository.SaveData() || !Repository.Cases.HasChanged ||
                MessageBox.Show("The current Database was not saved.\nDo you want to discard its changes?", "Save Database",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        #endregion

        /// <summary>
        /// Event: When the form has loaded
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            // base.OnLoad raises Load first. Then the configured default database name is set and
            // opened through ProcessOpenFile.
            base.OnLoad(e);
            //Load up the lists
            this.Repository.Filename = this.Repository.Configuration.GetDefaultFilename();
            ProcessOpenFile();
        }

        /// <summary>
        /// Event: When the form is closed
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            //Save the Data, and stay open if the user keeps changes that were not saved
            e.Cancel = !SaveOrDiscard();
            //Save the current size
            FormPositionHelper.SaveSize(this);
            // SaveSize has already run, so the window size is stored even when Cancel keeps the
            // form open. base.OnFormClosing then raises FormClosing with the Cancel value chosen
            // above.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Event: When the user wants to make a file the default one
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setFileAsDefaultToolStripMenuItem_Click(object sender, EventArgs e) {
            // The current filename is stored in the configuration, and OnLoad reads it back
            // through GetDefaultFilename on the next start.
            Repository.Configuration.SetDefaultFilename(Repository.Filename);
            //Tell the user it has been done
            MessageBox.Show("The current project:\n" + Repository.Filename +
                "\nis now set as the default database", "Change Default Database",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Counterpart of btn_CloseClaim_Click. It asks before reopening the claim at
        /// SelectedClaim, then enables Close Claim, rebuilds both lists and marks the data as
        /// changed.
        /// </summary>
        private void ts_Tools_ReopenCase_Click(object sender, EventArgs e) {
            string str = "Are you sure you want to reopen claim\n#" +
                          Repository.GetClaimNumber(SelectedClaim);
            str += " (" + Repository.GetCustomerName(SelectedClaim);
            str += ")\n\nTHIS SHOULD ONLY BE USED IN EMERGENCY!";
            if (MessageBox.Show(str, "Reopen The Claim",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // After reopening, HasChanged is set so a later save or close treats the reopened
                // state as unsaved work.
                Repository.OpenClaim(SelectedClaim);
                btn_CloseClaim.Enabled = true;
                //Update the lists
                Repository.PopulateWarrantyList(lv_Warranties);
                Repository.PopulateCreditList(lv_Credit);
                UpdateListTops();
                //The Database has changed
                this.Repository.Cases.HasChanged = true;
            }
        }
    }
}
