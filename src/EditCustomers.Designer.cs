namespace Ranger 
{
    partial class EditCustomers 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) 
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCustomers));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gradientPanel1 = new GradientPanel();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.bt_Edit = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lv_Cust = new System.Windows.Forms.ListView();
            this.ECustomerName = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.tool_List = new System.Windows.Forms.ToolTip(this.components);
            this.btn_Add = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.gradientPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.gradientPanel1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(272, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(124, 263);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.ColorA = System.Drawing.Color.DarkGray;
            this.gradientPanel1.ColorB = System.Drawing.Color.LightGray;
            this.gradientPanel1.Controls.Add(this.bt_Delete);
            this.gradientPanel1.Controls.Add(this.bt_Edit);
            this.gradientPanel1.Controls.Add(this.btn_Add);
            this.gradientPanel1.Controls.Add(this.btn_Close);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.GradientFillStyle = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gradientPanel1.Location = new System.Drawing.Point(3, 35);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(118, 225);
            this.gradientPanel1.TabIndex = 8;
            // 
            // bt_Delete
            // 
            this.bt_Delete.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bt_Delete.BackColor = System.Drawing.Color.Khaki;
            this.bt_Delete.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.bt_Delete.FlatAppearance.BorderSize = 2;
            this.bt_Delete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.bt_Delete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.bt_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Delete.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Delete.ForeColor = System.Drawing.Color.Black;
            this.bt_Delete.Image = global::Ranger.Properties.Resources.File_Exit;
            this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Delete.Location = new System.Drawing.Point(15, 86);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(95, 26);
            this.bt_Delete.TabIndex = 27;
            this.bt_Delete.Text = "Delete";
            this.bt_Delete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tool_List.SetToolTip(this.bt_Delete, "Delete the currently selected Customer");
            this.bt_Delete.UseVisualStyleBackColor = false;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // bt_Edit
            // 
            this.bt_Edit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bt_Edit.BackColor = System.Drawing.Color.Khaki;
            this.bt_Edit.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.bt_Edit.FlatAppearance.BorderSize = 2;
            this.bt_Edit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.bt_Edit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.bt_Edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Edit.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Edit.ForeColor = System.Drawing.Color.Black;
            this.bt_Edit.Image = global::Ranger.Properties.Resources.Icon_EditCustomer;
            this.bt_Edit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Edit.Location = new System.Drawing.Point(15, 47);
            this.bt_Edit.Name = "bt_Edit";
            this.bt_Edit.Size = new System.Drawing.Size(95, 26);
            this.bt_Edit.TabIndex = 26;
            this.bt_Edit.Text = "Edit";
            this.bt_Edit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tool_List.SetToolTip(this.bt_Edit, "Edit an Existing Customer");
            this.bt_Edit.UseVisualStyleBackColor = false;
            this.bt_Edit.Click += new System.EventHandler(this.bt_Edit_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_Close.BackColor = System.Drawing.Color.Khaki;
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Close.FlatAppearance.BorderSize = 2;
            this.btn_Close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_Close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Close.ForeColor = System.Drawing.Color.Black;
            this.btn_Close.Image = global::Ranger.Properties.Resources.Icon_Close;
            this.btn_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Close.Location = new System.Drawing.Point(15, 188);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(95, 26);
            this.btn_Close.TabIndex = 24;
            this.btn_Close.Text = "Close";
            this.btn_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tool_List.SetToolTip(this.btn_Close, "Close window and commit changes");
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Enabled = false;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(3, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "Options:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.lv_Cust);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(4, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 263);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // lv_Cust
            // 
            this.lv_Cust.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.lv_Cust.BackColor = System.Drawing.Color.Gainsboro;
            this.lv_Cust.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ECustomerName});
            this.lv_Cust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Cust.FullRowSelect = true;
            this.lv_Cust.GridLines = true;
            this.lv_Cust.Location = new System.Drawing.Point(3, 35);
            this.lv_Cust.MultiSelect = false;
            this.lv_Cust.Name = "lv_Cust";
            this.lv_Cust.Size = new System.Drawing.Size(254, 225);
            this.lv_Cust.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_Cust.TabIndex = 8;
            this.tool_List.SetToolTip(this.lv_Cust, "List of Customer. \r\n\r\nYou can either Add, Edit or Delete them.\r\n");
            this.lv_Cust.UseCompatibleStateImageBehavior = false;
            this.lv_Cust.View = System.Windows.Forms.View.Details;
            this.lv_Cust.SelectedIndexChanged += new System.EventHandler(this.lv_Cust_SelectedIndexChanged);
            this.lv_Cust.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_Cust_ColumnClick);
            // 
            // ECustomerName
            // 
            this.ECustomerName.Text = "Customer:";
            this.ECustomerName.Width = 200;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Enabled = false;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(3, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(254, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "Customers:";
            // 
            // tool_List
            // 
            this.tool_List.AutoPopDelay = 2000;
            this.tool_List.BackColor = System.Drawing.Color.Gainsboro;
            this.tool_List.InitialDelay = 500;
            this.tool_List.ReshowDelay = 100;
            this.tool_List.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tool_List.ToolTipTitle = "Information:";
            // 
            // btn_Add
            // 
            this.btn_Add.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_Add.BackColor = System.Drawing.Color.Khaki;
            this.btn_Add.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btn_Add.FlatAppearance.BorderSize = 2;
            this.btn_Add.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btn_Add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btn_Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Add.ForeColor = System.Drawing.Color.Black;
            this.btn_Add.Image = global::Ranger.Properties.Resources.Icon_AddCustomer;
            this.btn_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Add.Location = new System.Drawing.Point(15, 8);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(95, 26);
            this.btn_Add.TabIndex = 25;
            this.btn_Add.Text = "Add";
            this.btn_Add.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tool_List.SetToolTip(this.btn_Add, "Add a new Customer to the Database");
            this.btn_Add.UseVisualStyleBackColor = false;
            this.btn_Add.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // EditCustomers
            // 
            this.AcceptButton = this.btn_Add;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(404, 270);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(412, 304);
            this.Name = "EditCustomers";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Edit Customers";
            this.groupBox3.ResumeLayout(false);
            this.gradientPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView lv_Cust;
        private System.Windows.Forms.ColumnHeader ECustomerName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private GradientPanel gradientPanel1;
        private System.Windows.Forms.ToolTip tool_List;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button bt_Delete;
        private System.Windows.Forms.Button bt_Edit;
        private System.Windows.Forms.Button btn_Add;
    }
}
