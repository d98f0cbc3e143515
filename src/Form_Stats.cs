using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Ranger
{
    /// <summary>
    /// This is the windows form for the statistics window
    /// </summary>
	public class Form_Stats : System.Windows.Forms.Form
	{
        /// <summary>
        /// The data manager holding the cases
        /// </summary>
        private Manager _repos;

        /// <summary>
        /// Indicates the chart being shown
        /// </summary>
        private enum ChartShown
        {
            /// <summary>
            /// Indicates no chart is shown (case count)
            /// </summary>
            Chart_None,
            /// <summary>
            /// Shows the chart of the customers
            /// </summary>
            Chart_Cust,
            /// <summary>
            /// Shows the chart of the items
            /// </summary>
            Chart_Items,
            /// <summary>
            /// Shows the chart of the items by quantity
            /// </summary>
            chart_ItemQuant
        };
        /// <summary>
        /// Indicates the chart being shown
        /// </summary>
        ChartShown ActiveChart;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private SimpleChart chart_result;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lab_Desc;
        private GradientPanel gradientPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton rb_WarCred;
        private System.Windows.Forms.RadioButton rb_opClCred;
        private System.Windows.Forms.RadioButton rb_top10claim;
        private System.Windows.Forms.RadioButton rb_Top10Item;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rb_Top10ItemQuant;
        private System.Windows.Forms.RadioButton rb_opClWarr;
        private System.Windows.Forms.NumericUpDown num_Show;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// returns the data manager
        /// </summary>
        internal Manager Repository
        {
            get { return _repos; }
            set { _repos = value; }
        }

        /// <summary>
        /// constant: type represents warranty
        /// </summary>
        private readonly int TYPE_WARRANTY = 1;

        /// <summary>
        /// constant: type represents credit
        /// </summary>
        private readonly int TYPE_CREDIT = 2;

        #region Contructor and Initialization code

		/// <summary>
		/// Creates a new instance of this form and initialize it.
		/// </summary>
		/// <param name="rep">The data manager</param>
		public Form_Stats(Manager rep)
        {
            // assigns the data manager
            Repository = rep;

			// initialize the chart
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// clean up any used resources
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}

			// dispose of the form
			base.Dispose( disposing );
		}
        #endregion
        #region Windows Form Designer generated code
        
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Stats));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.num_Show = new System.Windows.Forms.NumericUpDown();
            this.lab_Desc = new System.Windows.Forms.Label();
            this.chart_result = new Ranger.SimpleChart();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gradientPanel1 = new Ranger.GradientPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_top10claim = new System.Windows.Forms.RadioButton();
            this.rb_Top10ItemQuant = new System.Windows.Forms.RadioButton();
            this.rb_opClCred = new System.Windows.Forms.RadioButton();
            this.rb_WarCred = new System.Windows.Forms.RadioButton();
            this.rb_opClWarr = new System.Windows.Forms.RadioButton();
            this.rb_Top10Item = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_Show)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.gradientPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.SteelBlue;
            this.groupBox1.Controls.Add(this.num_Show);
            this.groupBox1.Controls.Add(this.lab_Desc);
            this.groupBox1.Controls.Add(this.chart_result);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, -2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(657, 544);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // num_Show
            // 
            this.num_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.num_Show.BackColor = System.Drawing.Color.LightGray;
            this.num_Show.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.num_Show.Location = new System.Drawing.Point(610, 121);
            this.num_Show.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.num_Show.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.num_Show.Name = "num_Show";
            this.num_Show.Size = new System.Drawing.Size(37, 22);
            this.num_Show.TabIndex = 27;
            this.num_Show.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.num_Show, "The Number of Elements to Show in the Graph");
            this.num_Show.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_Show.ValueChanged += new System.EventHandler(this.num_Show_ValueChanged);
            // 
            // lab_Desc
            // 
            this.lab_Desc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_Desc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.lab_Desc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_Desc.Enabled = false;
            this.lab_Desc.ForeColor = System.Drawing.Color.Blue;
            this.lab_Desc.Location = new System.Drawing.Point(2, 118);
            this.lab_Desc.Name = "lab_Desc";
            this.lab_Desc.Size = new System.Drawing.Size(504, 28);
            this.lab_Desc.TabIndex = 26;
            this.lab_Desc.Text = "description";
            this.lab_Desc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chart_result
            // 
            this.chart_result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chart_result.BackColor = System.Drawing.Color.Black;
            this.chart_result.Location = new System.Drawing.Point(0, 146);
            this.chart_result.Name = "chart_result";
            this.chart_result.Size = new System.Drawing.Size(652, 395);
            this.chart_result.TabIndex = 25;
            this.chart_result.Text = "Statistics:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.Color.SteelBlue;
            this.groupBox2.Controls.Add(this.gradientPanel1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(3, 9);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(1);
            this.groupBox2.Size = new System.Drawing.Size(651, 108);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.ColorA = System.Drawing.Color.DarkGray;
            this.gradientPanel1.ColorB = System.Drawing.Color.LightGray;
            this.gradientPanel1.Controls.Add(this.tableLayoutPanel1);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.GradientFillStyle = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gradientPanel1.Location = new System.Drawing.Point(1, 33);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(649, 74);
            this.gradientPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.rb_top10claim, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.rb_Top10ItemQuant, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.rb_opClCred, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rb_WarCred, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.rb_opClWarr, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rb_Top10Item, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(649, 74);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // rb_top10claim
            // 
            this.rb_top10claim.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb_top10claim.BackColor = System.Drawing.Color.Khaki;
            this.rb_top10claim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_top10claim.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rb_top10claim.FlatAppearance.BorderSize = 2;
            this.rb_top10claim.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.rb_top10claim.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.rb_top10claim.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
            this.rb_top10claim.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_top10claim.ForeColor = System.Drawing.Color.Black;
            this.rb_top10claim.Location = new System.Drawing.Point(390, 3);
            this.rb_top10claim.Name = "rb_top10claim";
            this.rb_top10claim.Size = new System.Drawing.Size(123, 31);
            this.rb_top10claim.TabIndex = 8;
            this.rb_top10claim.TabStop = true;
            this.rb_top10claim.Text = "Top Customers";
            this.rb_top10claim.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.rb_top10claim, "Shows the top 10 Customers\r\nwho have the most claims");
            this.rb_top10claim.UseVisualStyleBackColor = false;
            this.rb_top10claim.Click += new System.EventHandler(this.rb_top10claim_Click);
            // 
            // rb_Top10ItemQuant
            // 
            this.rb_Top10ItemQuant.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb_Top10ItemQuant.BackColor = System.Drawing.Color.Khaki;
            this.rb_Top10ItemQuant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_Top10ItemQuant.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rb_Top10ItemQuant.FlatAppearance.BorderSize = 2;
            this.rb_Top10ItemQuant.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.rb_Top10ItemQuant.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.rb_Top10ItemQuant.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
            this.rb_Top10ItemQuant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_Top10ItemQuant.ForeColor = System.Drawing.Color.Black;
            this.rb_Top10ItemQuant.Location = new System.Drawing.Point(519, 40);
            this.rb_Top10ItemQuant.Name = "rb_Top10ItemQuant";
            this.rb_Top10ItemQuant.Size = new System.Drawing.Size(127, 31);
            this.rb_Top10ItemQuant.TabIndex = 11;
            this.rb_Top10ItemQuant.TabStop = true;
            this.rb_Top10ItemQuant.Text = "Top Items by Quant";
            this.rb_Top10ItemQuant.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.rb_Top10ItemQuant, "Shows the top 10\r\nmost claimed items\r\n(Including quanties)");
            this.rb_Top10ItemQuant.UseVisualStyleBackColor = false;
            this.rb_Top10ItemQuant.Click += new System.EventHandler(this.rb_Top10ItemQuant_Click);
            // 
            // rb_opClCred
            // 
            this.rb_opClCred.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb_opClCred.BackColor = System.Drawing.Color.Khaki;
            this.rb_opClCred.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_opClCred.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rb_opClCred.FlatAppearance.BorderSize = 2;
            this.rb_opClCred.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.rb_opClCred.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.rb_opClCred.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
            this.rb_opClCred.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_opClCred.ForeColor = System.Drawing.Color.Black;
            this.rb_opClCred.Location = new System.Drawing.Point(3, 3);
            this.rb_opClCred.Name = "rb_opClCred";
            this.rb_opClCred.Size = new System.Drawing.Size(123, 31);
            this.rb_opClCred.TabIndex = 6;
            this.rb_opClCred.TabStop = true;
            this.rb_opClCred.Text = "T O/C Credits";
            this.rb_opClCred.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.rb_opClCred, "Displays total Open to Closed Credits");
            this.rb_opClCred.UseVisualStyleBackColor = false;
            this.rb_opClCred.Click += new System.EventHandler(this.rb_opClCred_Click);
            // 
            // rb_WarCred
            // 
            this.rb_WarCred.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb_WarCred.BackColor = System.Drawing.Color.Khaki;
            this.rb_WarCred.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_WarCred.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rb_WarCred.FlatAppearance.BorderSize = 2;
            this.rb_WarCred.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.rb_WarCred.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.rb_WarCred.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
            this.rb_WarCred.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_WarCred.ForeColor = System.Drawing.Color.Black;
            this.rb_WarCred.Location = new System.Drawing.Point(132, 40);
            this.rb_WarCred.Name = "rb_WarCred";
            this.rb_WarCred.Size = new System.Drawing.Size(123, 31);
            this.rb_WarCred.TabIndex = 7;
            this.rb_WarCred.TabStop = true;
            this.rb_WarCred.Text = "Warranties/Credits";
            this.rb_WarCred.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.rb_WarCred, "Shows ratio of Warranties to Credits");
            this.rb_WarCred.UseVisualStyleBackColor = false;
            this.rb_WarCred.Click += new System.EventHandler(this.rb_WarCred_Click);
            // 
            // rb_opClWarr
            // 
            this.rb_opClWarr.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb_opClWarr.BackColor = System.Drawing.Color.Khaki;
            this.rb_opClWarr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_opClWarr.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rb_opClWarr.FlatAppearance.BorderSize = 2;
            this.rb_opClWarr.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.rb_opClWarr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.rb_opClWarr.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
            this.rb_opClWarr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_opClWarr.ForeColor = System.Drawing.Color.Black;
            this.rb_opClWarr.Location = new System.Drawing.Point(3, 40);
            this.rb_opClWarr.Name = "rb_opClWarr";
            this.rb_opClWarr.Size = new System.Drawing.Size(123, 31);
            this.rb_opClWarr.TabIndex = 23;
            this.rb_opClWarr.TabStop = true;
            this.rb_opClWarr.Text = "T O/C Warranties";
            this.rb_opClWarr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.rb_opClWarr, "Displays total Open to Closed Warranties");
            this.rb_opClWarr.UseVisualStyleBackColor = false;
            this.rb_opClWarr.Click += new System.EventHandler(this.rb_opClWarr_Click);
            // 
            // rb_Top10Item
            // 
            this.rb_Top10Item.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb_Top10Item.BackColor = System.Drawing.Color.Khaki;
            this.rb_Top10Item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rb_Top10Item.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rb_Top10Item.FlatAppearance.BorderSize = 2;
            this.rb_Top10Item.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.rb_Top10Item.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.rb_Top10Item.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
            this.rb_Top10Item.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rb_Top10Item.ForeColor = System.Drawing.Color.Black;
            this.rb_Top10Item.Location = new System.Drawing.Point(519, 3);
            this.rb_Top10Item.Name = "rb_Top10Item";
            this.rb_Top10Item.Size = new System.Drawing.Size(127, 31);
            this.rb_Top10Item.TabIndex = 9;
            this.rb_Top10Item.TabStop = true;
            this.rb_Top10Item.Text = "Top Items";
            this.rb_Top10Item.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.rb_Top10Item, "Shows the top 10\r\nmost claimed items\r\n(excluding quantites)");
            this.rb_Top10Item.UseVisualStyleBackColor = false;
            this.rb_Top10Item.Click += new System.EventHandler(this.rb_Top10Item_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Enabled = false;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(1, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(649, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "Choose Statistic:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Enabled = false;
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(506, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 28);
            this.label1.TabIndex = 28;
            this.label1.Text = "Number to Show:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 0;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // Form_Stats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(671, 549);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(679, 575);
            this.Name = "Form_Stats";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ranger Statistics";
            this.toolTip1.SetToolTip(this, "This window will display options so you can see statistics of all of the claims");
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_Show)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.gradientPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Handles the click of the rb_opClCred to show the comparison between the closed and open 
        /// credits cases
        /// </summary>
        private void rb_opClCred_Click(object sender, System.EventArgs e)
        {
            // clear the chart
            chart_result.Bars.Clear();

            // count the number of open and closed
            int opCases = 0, clCases = 0;

            // we aren't using the custom items
            ActiveChart = ChartShown.Chart_None;

            // show the status bar
            using (Progress prog = new Progress())
            {
                // set all of the values
                prog.pb_Progress.Minimum = 0;
                // The maximum equals the number of claims, and each claim performs one step, so
                // the bar is full exactly when the scan ends.
                prog.pb_Progress.Maximum = Repository.Cases.Count;
                prog.pb_Progress.Style = ProgressBarStyle.Continuous;
                prog.pb_Progress.Step = 1;
                prog.Text = "Scanning Data...";
                // Show is non-modal, so the scan runs on this thread while the bar is visible. The
                // using block closes the window before the chart is built.
                prog.Show();

                // run through all of the data
                foreach (Claim item in Repository.Cases)
                {
                    // add to the values
                    if (item.ClaimType == TYPE_CREDIT)
                    {
                        // Only credit claims reach this test; claims of any other type are left
                        // out of both totals.
                        if (item.IsOpen)
                            opCases++;
                        else
                            clCases++;
                    }

                    // one more step
                    prog.pb_Progress.PerformStep();
                }
            }


            // create the text
            string strOpen = string.Concat( opCases, " Open Cases" );
            string strClose = string.Concat( clCases, " Closed Cases" );

            // add to the chart
            chart_result.Bars.Add(new BarItem(strOpen, opCases, strOpen));
            // The open bar is added first, so it is the first bar on the chart. A zero count still
            // adds a bar.
            chart_result.Bars.Add(new BarItem(strClose, clCases, strClose));
            
            // show the chart
            chart_result.RebuildChart();

            // describe what this says
            lab_Desc.Text = "Comparison of Open to Closed Credit Cases: (Total of " + (opCases + clCases)
                + " entries)";
        }

        /// <summary>
        /// Handles the click of the rb_opClWarr to show the comparison between the close 
        /// and open warranties
        /// </summary>
        private void rb_opClWarr_Click(object sender, System.EventArgs e)
        {
            // clear the chart
            chart_result.Bars.Clear();

            // count the number of open and closed
            int opCases = 0, clCases = 0;

            // we aren't using the custom items
            ActiveChart = ChartShown.Chart_None;

            // show the status bar
            using (Progress prog = new Progress())
            {
                // set all of the values
                prog.pb_Progress.Minimum = 0;
                // One step per claim, counted across all claims, not only warranties, so the bar
                // still fills fully.
                prog.pb_Progress.Maximum = Repository.Cases.Count;
                prog.pb_Progress.Style = ProgressBarStyle.Continuous;
                prog.pb_Progress.Step = 1;
                prog.Text = "Scanning Data...";
                prog.Show();

                // run through all of the data
                foreach (Claim item in Repository.Cases)
                {
                    // add to the values
                    if (item.ClaimType == TYPE_WARRANTY)
                    {
                        // Only warranty claims reach this test; other types are left out of both
                        // totals.
                        if (item.IsOpen)
                            opCases++;
                        else
                            clCases++;
                    }

                    // one more step
                    prog.pb_Progress.PerformStep();
                }
            }


            // create the text
            string strOpen = string.Concat( opCases, " Open Cases" );
            string strClose = string.Concat( clCases, " Closed Cases" ) ;

            // add to the chart
            chart_result.Bars.Add(new BarItem(strOpen, opCases, strOpen));
            // Same order as the credit chart, open then closed, including bars with a zero count.
            chart_result.Bars.Add(new BarItem(strClose, clCases, strClose));
            
            // show the chart
            chart_result.RebuildChart();

            // describe what this says
            lab_Desc.Text = "Comparison of Open to Closed Warranty Cases: (Total of " + (opCases + clCases)
                + " entries)";
        }

        /// <summary>
        /// Handles the click of the rb_WarCred to show the comparison of warranties and credits
        /// </summary>
        private void rb_WarCred_Click(object sender, System.EventArgs e)
        {
            // clear the chart
            chart_result.Bars.Clear();

            // count the number of credits and warranties
            int credCases = 0, warrCases = 0;

            // we aren't using the custom items
            ActiveChart = ChartShown.Chart_None;

            // show the status bar
            using (Progress prog = new Progress())
            {
                // set all of the values
                prog.pb_Progress.Minimum = 0;
                // One step per claim, covering every type, because every claim lands in one of the
                // two totals.
                prog.pb_Progress.Maximum = Repository.Cases.Count;
                prog.pb_Progress.Style = ProgressBarStyle.Continuous;
                prog.pb_Progress.Step = 1;
                prog.Text = "Scanning Data...";
                prog.Show();

                // run through all of the data
                foreach (Claim item in Repository.Cases)
                {
                    // add to the values
                    if (item.ClaimType == TYPE_CREDIT)
                        credCases++;
                    else
                        warrCases++;

                    // one more step
                    prog.pb_Progress.PerformStep();
                }
            }


            // create the text
            string strCred = "There are " + credCases + " Credits in Total" ;
            string strWarr = "There are " + warrCases + " Warranties in Total" ;

            // add to the chart
            chart_result.Bars.Add(new BarItem(strWarr, warrCases, strWarr));
            // The warranty bar is added first so it is drawn before the credit bar. Any claim that
            // is not a credit is counted as a warranty in the loop above, so the two bars always
            // add up to the full number of claims.
            chart_result.Bars.Add(new BarItem(strCred, credCases, strCred));
            
            // show the chart
            chart_result.RebuildChart();

            // describe what this says
            lab_Desc.Text = "Comparison of Warranties to Credits: (Total of " + (credCases + warrCases)
                + " entries)";
        }

        /// <summary>
        /// Stores a name together with the number of times it was counted
        /// </summary>
        public class Top10Base
        {
            /// <summary>
            /// Stores the name of the item
            /// </summary>
            public string name;
            /// <summary>
            /// Stores the count for the number of items
            /// </summary>
            public int count;
        }


        /// <summary>
        /// Compares the values of two items of type Top10Base.  Returns negative
        /// value if the x is less than y, 0 if x and y are equal, and postive if x
        /// is greater than y.
        /// </summary>
        /// <param name="x">The first item</param>
        /// <param name="y">The second item</param>
        /// <returns>0 if they are equal, negative if x &lt; y, positive 
        /// if x &gt; y.</returns>
        private static int CompareTop10( Top10Base x, Top10Base y )
        {
            // if the first item is null
            if( x == null )
            {
                // the it is less than or equal to the second item
                if( y == null )
                    return 0;
                else
                    return -1;
            }

            // if the first item isn't null, but the second is
            if( y == null )
                return 1;

            // both items are not null, then compare them
            int retval = x.count.CompareTo( y.count );

            // fail safe, if they are equal, sort alpha
            if( retval != 0 )
                return retval;

            // Equal counts fall back to an ordinal name comparison so the order stays stable
            // between redraws. Because the charts read the list from the end, tied entries show in
            // reverse name order.
            return x.name.CompareTo( y.name );
        }

        /// <summary>
        /// Shows the chart of the top 10 claimants (companies)
        /// </summary>
        private void rb_top10claim_Click(object sender, System.EventArgs e)
        {
            // create the array used to store the values
            List<Top10Base> customers = new List<Top10Base>();

            // clear the chart
            chart_result.Bars.Clear();

            // we are using the customer chart
            ActiveChart = ChartShown.Chart_Cust;

            // show the status bar
            using (Progress prog = new Progress())
            {
                // set all of the values
                prog.pb_Progress.Minimum = 0;
                // One step per claim; the inner name search does not advance the bar.
                prog.pb_Progress.Maximum = Repository.Cases.Count;
                prog.pb_Progress.Style = ProgressBarStyle.Continuous;
                prog.pb_Progress.Step = 1;
                prog.Text = "Scanning Data...";
                prog.Show();

                // run through all of the cases
                foreach( Claim item in Repository.Cases )
                {
                    // by default, this hasn't been added to the list
                    bool bFound = false;

                    // run through the customer list to see if this has been added
                    foreach( Top10Base entry in customers )
                    {
                        // if the customer matches, indicate it, and increase the count
                        if( entry.name == item.Customer )
                        {
                            // The scan keeps going after a match, but names are only ever added
                            // when no entry matched, so each name appears at most once. The match
                            // uses string ==, which is case-sensitive, so names differing only by
                            // case are counted apart.
                            entry.count++;
                            bFound = true;
                        }
                    }

                    // so check to see if this hasn't been found yet
                    if( bFound == false )
                    {
                        // create a new item
                        Top10Base newItem = new Top10Base();
                        // Claims are grouped by the exact Customer string, so spelling variants
                        // make separate entries.
                        newItem.name = item.Customer;
                        newItem.count = 1;

                        // add it
                        customers.Add(newItem);
                    }

                    // one more step
                    prog.pb_Progress.PerformStep();
                }
            }

            // sort the customer list
            customers.Sort( CompareTop10 );


            // count of all items added
            int totalCount = 0;

            // determine the largest number it can be
            int num_add = 0;
            // The smaller of the list size and num_Show is used, and the loop below then takes
            // entries from the end of the list. For example, 25 customers with num_Show at 12
            // gives 12 bars, 6 customers with num_Show at 3 gives 3 bars, and 15 customers with
            // num_Show at 30 gives 15 bars.
            if( customers.Count < (int)num_Show.Value )
                num_add = customers.Count;
            else
                num_add = (int)num_Show.Value;

            // now we should have the most claimant
            // Add them to the chart
            for( int i = 1; i < ( num_add + 1 ); i++ )
            {
                // tooltip
                string title = customers[customers.Count - i].name + "\nhas " + customers[customers.Count - i].count + " items claimed for";

                // chart data
                string graphstr = "with " + customers[customers.Count - i].count + " Claims\n"    
                    + customers[customers.Count - i].name;

                // add it to the chart
                chart_result.Bars.Add(new BarItem(graphstr, customers[customers.Count - i].count, title));

                // increase the value
                totalCount += customers[customers.Count - i].count;
            }

            // show the chart
            chart_result.RebuildChart();

            // show the description
            lab_Desc.Text = "The Top " + num_add + " Companies with most claims: (Total number of claims: " + 
                totalCount + ")";
        }

        /// <summary>
        /// Fires right before the form will close.  This then calls the SaveSize
        /// </summary>
        protected override void OnFormClosing( FormClosingEventArgs e)
        {
 	        // The size is saved before the base handler runs, while the form still has its final
 	        // bounds.
 	        FormPositionHelper.SaveSize( this );
            base.OnFormClosing( e );
        }

        /// <summary>
        /// Fires when the form loads.  This then calls the SetSize
        /// </summary>
        protected override void OnLoad( System.EventArgs e)
        {
            base.OnLoad( e );
 	        // Restores the saved size when the form is first shown.
 	        FormPositionHelper.SetSize( this );
        }

        /// <summary>
        /// Shows the chart of the top 10 items
        /// </summary>
        private void rb_Top10Item_Click(object sender, System.EventArgs e)
        {
            // create the array used to store the values
            List<Top10Base> items = new List<Top10Base>();

            // use the items chart
            ActiveChart = ChartShown.Chart_Items;

            // clear the chart
            chart_result.Bars.Clear();

          
            // show the status bar
            using (Progress prog = new Progress())
            {
                // set all of the values
                prog.pb_Progress.Minimum = 0;
                // Steps are per claim, not per item line, so claims with many lines make the bar
                // move unevenly.
                prog.pb_Progress.Maximum = Repository.Cases.Count ;
                prog.pb_Progress.Style = ProgressBarStyle.Continuous;
                prog.pb_Progress.Step = 1;
                prog.Text = "Scanning Data...";
                prog.Show();

                // run through all of the cases
                foreach( Claim item in Repository.Cases )
                {
                    // Index i runs from 0 to TotalItems - 1. A claim with no items adds nothing to
                    // the ranking but still advances the progress bar.
                    for( int i = 0; i < item.TotalItems; i++ )
                    {
                        // by default, this hasn't been added to the list
                        bool bFound = false;

                        // run through the item list to see if this has been added
                        foreach( Top10Base entry in items )
                        {
                            // if the item matches, indicate it, and increase the count
                            if( entry.name == item.GetItemName( i ) )
                            {
                                // Each item line on a claim adds one, so the same item listed
                                // twice on one claim counts twice here.
                                entry.count++;
                                bFound = true;
                            }
                        }

                        // so check to see if this hasn't been found yet
                        if( bFound == false )
                        {
                            // create a new item
                            Top10Base newItem = new Top10Base();
                            // The entry key is the item name as returned for index i, compared
                            // exactly.
                            newItem.name = item.GetItemName( i );
                            newItem.count = 1;

                            // add it
                            items.Add(newItem);
                        }
                    }

                    // one more step
                    prog.pb_Progress.PerformStep();
                }
            }

            // sort the item list
            items.Sort( CompareTop10 );


            // count of all items added
            int totalCount = 0;

            // determine the largest number it can be
            int num_add = 0;
            // Same rule as the customer chart: the smaller of the list size and num_Show. Bars
            // are read from the end of the ascending list, so the largest count comes first.
            if( items.Count < (int)num_Show.Value )
                num_add = items.Count;
            else
                num_add = (int)num_Show.Value;

            // now we should have the most items
            // Add them to the chart
            for( int i = 1; i < ( num_add + 1 ); i++ )
            {
                // tooltip
                string title = items[items.Count - i].name + 
                    " is claimed " + items[items.Count - i].count + " times";

                // chart data
                string graphstr =  "is claimed " + items[items.Count - i].count + " times\n" 
                    + items[items.Count - i].name;

                // add it to the chart
                chart_result.Bars.Add(new BarItem(graphstr, items[items.Count - i].count, title));

                // increase the value
                totalCount += items[items.Count - i].count;
            }

            // show the chart
            chart_result.RebuildChart();

            // show the description
            lab_Desc.Text = "The Top " + num_add + " Items with most claims: (Total number of Items: " + 
                totalCount + ")";
        }

        /// <summary>
        /// Shows the chart of the top 10 items based on the quantity
        /// </summary>
        private void rb_Top10ItemQuant_Click(object sender, System.EventArgs e)
        {
            // create the array used to store the values
            List<Top10Base> items = new List<Top10Base>();

            // use the items chart
            ActiveChart = ChartShown.chart_ItemQuant;

            // clear the chart
            chart_result.Bars.Clear();

          
            // show the status bar
            using (Progress prog = new Progress())
            {
                // set all of the values
                prog.pb_Progress.Minimum = 0;
                // Steps are per claim, as in the item-count chart.
                prog.pb_Progress.Maximum = Repository.Cases.Count ;
                prog.pb_Progress.Style = ProgressBarStyle.Continuous;
                prog.pb_Progress.Step = 1;
                prog.Text = "Scanning Data...";
                prog.Show();

                // run through all of the cases
                foreach( Claim item in Repository.Cases )
                {
                    // Walks every item line of the claim; the ranking is per line, with quantities
                    // added from each line.
                    for( int i = 0; i < item.TotalItems; i++ )
                    {
                        // by default, this hasn't been added to the list
                        bool bFound = false;

                        // run through the item list to see if this has been added
                        foreach( Top10Base entry in items )
                        {
                            // if the item matches, indicate it, and increase the count
                            if( entry.name == item.GetItemName( i ) )
                            {
                                // This adds the quantity of the line, not one, so one line of 5
                                // units and one line of 3 units give a total of 8. A zero quantity
                                // still creates an entry, with a count of zero.
                                entry.count += item.GetItemQuantity( i );
                                bFound = true;
                            }
                        }

                        // so check to see if this hasn't been found yet
                        if( bFound == false )
                        {
                            // create a new item
                            Top10Base newItem = new Top10Base();
                            newItem.name = item.GetItemName( i );
                            // The first sighting starts at the line's quantity rather than 1, to
                            // match the summing in the loop above.
                            newItem.count = item.GetItemQuantity( i );

                            // add it
                            items.Add(newItem);
                        }
                    }

                    // one more step
                    prog.pb_Progress.PerformStep();
                }
            }

            // sort the item list
            items.Sort( CompareTop10 );


            // count of all items added
            int totalCount = 0;

            // determine the largest number it can be
            int num_add = 0;
            // Same limit rule as the other rankings. The ranking here is on summed quantities, so
            // the sort and the bar order follow quantity rather than claim lines.
            if( items.Count < (int)num_Show.Value )
                num_add = items.Count;
            else
                num_add = (int)num_Show.Value;

            // now we should have the most items
            // Add them to the chart
            for( int i = 1; i < ( num_add + 1 ); i++ )
            {
                // tooltip
                string title = items[items.Count - i].name + 
                    " is claimed " + items[items.Count - i].count + " times";

                // chart data
                string graphstr =  "is claimed " + items[items.Count - i].count + " times\n" 
                    + items[items.Count - i].name;

                // add it to the chart
                chart_result.Bars.Add(new BarItem(graphstr, items[items.Count - i].count, title));

                // increase the value
                totalCount += items[items.Count - i].count;
            }

            // show the chart
            chart_result.RebuildChart();

            // show the description
            lab_Desc.Text = "The Top " + num_add + " Items with most claims: (Total number of Items: " + 
                totalCount + ")";
        }

        /// <summary>
        /// Only the ranking charts depend on num_Show, so only they are rebuilt. The case-count
        /// charts set Chart_None and are left as they are. Each rebuild rescans every claim.
        /// </summary>
        private void num_Show_ValueChanged(object sender, System.EventArgs e)
        {
            // determine what chart we are showing
            switch( ActiveChart )
            {
                // Re-runs the whole customer scan with the new limit, since the built list is not
                // kept between clicks.
                case ChartShown.Chart_Cust:
                    rb_top10claim_Click( sender, e );
                    break;
                    
                // The quantity chart must be matched here, or changing the number would leave the
                // item-count logic out of step with the chart shown.
                case ChartShown.chart_ItemQuant:
                    rb_Top10ItemQuant_Click( sender, e );
                    break;
                    
                // Item-count ranking; rebuilt from scratch like the others.
                case ChartShown.Chart_Items:
                    rb_Top10Item_Click( sender, e );
                    break;
            }
        }
    }
}
