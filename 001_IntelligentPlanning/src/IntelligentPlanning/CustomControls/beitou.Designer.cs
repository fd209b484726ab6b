namespace IntelligentPlanning.CustomControls
{
    partial class beitou
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.Pnl_MoneyTop = new System.Windows.Forms.Panel();
            this.tb_chengben = new System.Windows.Forms.NumericUpDown();
            this.Cbb_Cycle = new System.Windows.Forms.ComboBox();
            this.txt_number = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Lbl_Times3_2 = new System.Windows.Forms.Label();
            this.Txt_Times3_2 = new System.Windows.Forms.TextBox();
            this.Lbl_Times3_1 = new System.Windows.Forms.Label();
            this.Txt_Times3_1 = new System.Windows.Forms.TextBox();
            this.Rdb_Times3 = new System.Windows.Forms.RadioButton();
            this.Txt_Times2 = new System.Windows.Forms.TextBox();
            this.Rdb_Times2 = new System.Windows.Forms.RadioButton();
            this.Lbl_Times1 = new System.Windows.Forms.Label();
            this.Cbb_Times1 = new System.Windows.Forms.ComboBox();
            this.Rdb_Times1 = new System.Windows.Forms.RadioButton();
            this.Ckb_TimesCount = new System.Windows.Forms.CheckBox();
            this.Txt_Mode = new System.Windows.Forms.TextBox();
            this.Lbl_Mode = new System.Windows.Forms.Label();
            this.Cbb_Times = new System.Windows.Forms.ComboBox();
            this.Lbl_Times = new System.Windows.Forms.Label();
            this.Lbl_Money = new System.Windows.Forms.Label();
            this.Egv_TimesList = new IntelligentPlanning.ExDataGridView.ExpandGirdView(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.Pnl_MoneyTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_chengben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Egv_TimesList)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pnl_MoneyTop
            // 
            this.Pnl_MoneyTop.Controls.Add(this.tb_chengben);
            this.Pnl_MoneyTop.Controls.Add(this.Cbb_Cycle);
            this.Pnl_MoneyTop.Controls.Add(this.txt_number);
            this.Pnl_MoneyTop.Controls.Add(this.label1);
            this.Pnl_MoneyTop.Controls.Add(this.label2);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Times3_2);
            this.Pnl_MoneyTop.Controls.Add(this.Txt_Times3_2);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Times3_1);
            this.Pnl_MoneyTop.Controls.Add(this.Txt_Times3_1);
            this.Pnl_MoneyTop.Controls.Add(this.Rdb_Times3);
            this.Pnl_MoneyTop.Controls.Add(this.Txt_Times2);
            this.Pnl_MoneyTop.Controls.Add(this.Rdb_Times2);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Times1);
            this.Pnl_MoneyTop.Controls.Add(this.Cbb_Times1);
            this.Pnl_MoneyTop.Controls.Add(this.Rdb_Times1);
            this.Pnl_MoneyTop.Controls.Add(this.Ckb_TimesCount);
            this.Pnl_MoneyTop.Controls.Add(this.Txt_Mode);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Mode);
            this.Pnl_MoneyTop.Controls.Add(this.Cbb_Times);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Times);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Money);
            this.Pnl_MoneyTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_MoneyTop.Location = new System.Drawing.Point(0, 0);
            this.Pnl_MoneyTop.Name = "Pnl_MoneyTop";
            this.Pnl_MoneyTop.Size = new System.Drawing.Size(658, 106);
            this.Pnl_MoneyTop.TabIndex = 1;
            // 
            // tb_chengben
            // 
            this.tb_chengben.DecimalPlaces = 2;
            this.tb_chengben.Location = new System.Drawing.Point(176, 9);
            this.tb_chengben.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.tb_chengben.Name = "tb_chengben";
            this.tb_chengben.Size = new System.Drawing.Size(61, 21);
            this.tb_chengben.TabIndex = 162;
            this.tb_chengben.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_chengben.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // Cbb_Cycle
            // 
            this.Cbb_Cycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_Cycle.Items.AddRange(new object[] { "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            this.Cbb_Cycle.Location = new System.Drawing.Point(53, 6);
            this.Cbb_Cycle.Name = "Cbb_Cycle";
            this.Cbb_Cycle.Size = new System.Drawing.Size(42, 20);
            this.Cbb_Cycle.TabIndex = 160;
            // 
            // txt_number
            // 
            this.txt_number.Location = new System.Drawing.Point(53, 40);
            this.txt_number.Name = "txt_number";
            this.txt_number.Size = new System.Drawing.Size(42, 21);
            this.txt_number.TabIndex = 159;
            this.txt_number.Text = "300";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 158;
            this.label1.Text = "注数：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 157;
            this.label2.Text = "计划期：";
            // 
            // Lbl_Times3_2
            // 
            this.Lbl_Times3_2.AutoSize = true;
            this.Lbl_Times3_2.Enabled = false;
            this.Lbl_Times3_2.Location = new System.Drawing.Point(420, 80);
            this.Lbl_Times3_2.Name = "Lbl_Times3_2";
            this.Lbl_Times3_2.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Times3_2.TabIndex = 155;
            this.Lbl_Times3_2.Text = "累进";
            // 
            // Txt_Times3_2
            // 
            this.Txt_Times3_2.Enabled = false;
            this.Txt_Times3_2.Location = new System.Drawing.Point(459, 77);
            this.Txt_Times3_2.Name = "Txt_Times3_2";
            this.Txt_Times3_2.Size = new System.Drawing.Size(40, 21);
            this.Txt_Times3_2.TabIndex = 154;
            this.Txt_Times3_2.Text = "5";
            // 
            // Lbl_Times3_1
            // 
            this.Lbl_Times3_1.AutoSize = true;
            this.Lbl_Times3_1.Enabled = false;
            this.Lbl_Times3_1.Location = new System.Drawing.Point(335, 80);
            this.Lbl_Times3_1.Name = "Lbl_Times3_1";
            this.Lbl_Times3_1.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Times3_1.TabIndex = 153;
            this.Lbl_Times3_1.Text = "起步";
            // 
            // Txt_Times3_1
            // 
            this.Txt_Times3_1.Enabled = false;
            this.Txt_Times3_1.Location = new System.Drawing.Point(374, 77);
            this.Txt_Times3_1.Name = "Txt_Times3_1";
            this.Txt_Times3_1.Size = new System.Drawing.Size(40, 21);
            this.Txt_Times3_1.TabIndex = 152;
            this.Txt_Times3_1.Text = "0";
            // 
            // Rdb_Times3
            // 
            this.Rdb_Times3.AutoSize = true;
            this.Rdb_Times3.Location = new System.Drawing.Point(247, 77);
            this.Rdb_Times3.Name = "Rdb_Times3";
            this.Rdb_Times3.Size = new System.Drawing.Size(83, 16);
            this.Rdb_Times3.TabIndex = 151;
            this.Rdb_Times3.Text = "累加利润：";
            this.Rdb_Times3.UseVisualStyleBackColor = true;
            this.Rdb_Times3.CheckedChanged += new System.EventHandler(this.Rdb_Times1_CheckedChanged);
            // 
            // Txt_Times2
            // 
            this.Txt_Times2.Enabled = false;
            this.Txt_Times2.Location = new System.Drawing.Point(338, 42);
            this.Txt_Times2.Name = "Txt_Times2";
            this.Txt_Times2.Size = new System.Drawing.Size(61, 21);
            this.Txt_Times2.TabIndex = 150;
            this.Txt_Times2.Text = "100";
            // 
            // Rdb_Times2
            // 
            this.Rdb_Times2.AutoSize = true;
            this.Rdb_Times2.Location = new System.Drawing.Point(248, 43);
            this.Rdb_Times2.Name = "Rdb_Times2";
            this.Rdb_Times2.Size = new System.Drawing.Size(83, 16);
            this.Rdb_Times2.TabIndex = 149;
            this.Rdb_Times2.Text = "固定收益：";
            this.Rdb_Times2.UseVisualStyleBackColor = true;
            this.Rdb_Times2.CheckedChanged += new System.EventHandler(this.Rdb_Times1_CheckedChanged);
            // 
            // Lbl_Times1
            // 
            this.Lbl_Times1.AutoSize = true;
            this.Lbl_Times1.Location = new System.Drawing.Point(405, 12);
            this.Lbl_Times1.Name = "Lbl_Times1";
            this.Lbl_Times1.Size = new System.Drawing.Size(11, 12);
            this.Lbl_Times1.TabIndex = 148;
            this.Lbl_Times1.Text = "%";
            // 
            // Cbb_Times1
            // 
            this.Cbb_Times1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_Times1.Items.AddRange(new object[] { "10", "20", "30", "40", "50", "60", "70", "80", "90" });
            this.Cbb_Times1.Location = new System.Drawing.Point(338, 9);
            this.Cbb_Times1.Name = "Cbb_Times1";
            this.Cbb_Times1.Size = new System.Drawing.Size(61, 20);
            this.Cbb_Times1.TabIndex = 147;
            // 
            // Rdb_Times1
            // 
            this.Rdb_Times1.AutoSize = true;
            this.Rdb_Times1.Checked = true;
            this.Rdb_Times1.Location = new System.Drawing.Point(248, 10);
            this.Rdb_Times1.Name = "Rdb_Times1";
            this.Rdb_Times1.Size = new System.Drawing.Size(83, 16);
            this.Rdb_Times1.TabIndex = 146;
            this.Rdb_Times1.TabStop = true;
            this.Rdb_Times1.Text = "收益比率：";
            this.Rdb_Times1.UseVisualStyleBackColor = true;
            this.Rdb_Times1.CheckedChanged += new System.EventHandler(this.Rdb_Times1_CheckedChanged);
            // 
            // Ckb_TimesCount
            // 
            this.Ckb_TimesCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_TimesCount.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_TimesCount.AutoCheck = false;
            this.Ckb_TimesCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_TimesCount.Font = new System.Drawing.Font("宋体", 14F);
            this.Ckb_TimesCount.Image = IntelligentPlanning.Properties.Resources.SelfScenarion;
            this.Ckb_TimesCount.Location = new System.Drawing.Point(507, 10);
            this.Ckb_TimesCount.Name = "Ckb_TimesCount";
            this.Ckb_TimesCount.Size = new System.Drawing.Size(135, 85);
            this.Ckb_TimesCount.TabIndex = 145;
            this.Ckb_TimesCount.Text = "计算倍投";
            this.Ckb_TimesCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_TimesCount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_TimesCount.UseVisualStyleBackColor = true;
            this.Ckb_TimesCount.Click += new System.EventHandler(this.Ckb_TimesCount_CheckedChanged);
            // 
            // Txt_Mode
            // 
            this.Txt_Mode.Location = new System.Drawing.Point(176, 42);
            this.Txt_Mode.Name = "Txt_Mode";
            this.Txt_Mode.Size = new System.Drawing.Size(61, 21);
            this.Txt_Mode.TabIndex = 143;
            this.Txt_Mode.Text = "1000";
            // 
            // Lbl_Mode
            // 
            this.Lbl_Mode.AutoSize = true;
            this.Lbl_Mode.Location = new System.Drawing.Point(101, 45);
            this.Lbl_Mode.Name = "Lbl_Mode";
            this.Lbl_Mode.Size = new System.Drawing.Size(65, 12);
            this.Lbl_Mode.TabIndex = 141;
            this.Lbl_Mode.Text = "中奖奖金：";
            // 
            // Cbb_Times
            // 
            this.Cbb_Times.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_Times.FormattingEnabled = true;
            this.Cbb_Times.Location = new System.Drawing.Point(-1000, 6);
            this.Cbb_Times.Name = "Cbb_Times";
            this.Cbb_Times.Size = new System.Drawing.Size(60, 20);
            this.Cbb_Times.TabIndex = 140;
            // 
            // Lbl_Times
            // 
            this.Lbl_Times.AutoSize = true;
            this.Lbl_Times.Location = new System.Drawing.Point(-1000, 10);
            this.Lbl_Times.Name = "Lbl_Times";
            this.Lbl_Times.Size = new System.Drawing.Size(41, 12);
            this.Lbl_Times.TabIndex = 139;
            this.Lbl_Times.Text = "倍数：";
            // 
            // Lbl_Money
            // 
            this.Lbl_Money.AutoSize = true;
            this.Lbl_Money.Location = new System.Drawing.Point(101, 12);
            this.Lbl_Money.Name = "Lbl_Money";
            this.Lbl_Money.Size = new System.Drawing.Size(65, 12);
            this.Lbl_Money.TabIndex = 0;
            this.Lbl_Money.Text = "单注成本：";
            // 
            // Egv_TimesList
            // 
            this.Egv_TimesList.AllowUserToAddRows = false;
            this.Egv_TimesList.AllowUserToDeleteRows = false;
            this.Egv_TimesList.AllowUserToResizeColumns = false;
            this.Egv_TimesList.AllowUserToResizeRows = false;
            this.Egv_TimesList.BackgroundColor = System.Drawing.Color.White;
            this.Egv_TimesList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Egv_TimesList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Window;
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Egv_TimesList.ColumnHeadersDefaultCellStyle = headerStyle;
            this.Egv_TimesList.ColumnHeadersHeight = 30;
            this.Egv_TimesList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            cellStyle.BackColor = System.Drawing.SystemColors.Control;
            cellStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.Color.SteelBlue;
            cellStyle.SelectionForeColor = System.Drawing.Color.White;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Egv_TimesList.DefaultCellStyle = cellStyle;
            this.Egv_TimesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Egv_TimesList.DragLineColor = System.Drawing.Color.Silver;
            this.Egv_TimesList.ExternalVirtualMode = true;
            this.Egv_TimesList.GridColor = System.Drawing.Color.Silver;
            this.Egv_TimesList.HeadersCheckDefult = System.Windows.Forms.CheckState.Checked;
            this.Egv_TimesList.Location = new System.Drawing.Point(0, 0);
            this.Egv_TimesList.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.Egv_TimesList.MultiSelect = false;
            this.Egv_TimesList.Name = "Egv_TimesList";
            this.Egv_TimesList.RowHeadersVisible = false;
            this.Egv_TimesList.RowNum = 17;
            rowsStyle.BackColor = System.Drawing.Color.White;
            rowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(232)))), ((int)(((byte)(252)))));
            rowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.Egv_TimesList.RowsDefaultCellStyle = rowsStyle;
            this.Egv_TimesList.RowTemplate.Height = 23;
            this.Egv_TimesList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Egv_TimesList.Size = new System.Drawing.Size(658, 202);
            this.Egv_TimesList.TabIndex = 73;
            this.Egv_TimesList.VirtualMode = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Egv_TimesList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 106);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(658, 202);
            this.panel1.TabIndex = 74;
            // 
            // beitou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Pnl_MoneyTop);
            this.Name = "beitou";
            this.Size = new System.Drawing.Size(658, 308);
            this.Load += new System.EventHandler(this.beitou_Load);
            this.Pnl_MoneyTop.ResumeLayout(false);
            this.Pnl_MoneyTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_chengben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Egv_TimesList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel Pnl_MoneyTop;
        private System.Windows.Forms.Label Lbl_Times3_2;
        private System.Windows.Forms.TextBox Txt_Times3_2;
        private System.Windows.Forms.Label Lbl_Times3_1;
        private System.Windows.Forms.TextBox Txt_Times3_1;
        private System.Windows.Forms.RadioButton Rdb_Times3;
        private System.Windows.Forms.TextBox Txt_Times2;
        private System.Windows.Forms.RadioButton Rdb_Times2;
        private System.Windows.Forms.Label Lbl_Times1;
        private System.Windows.Forms.ComboBox Cbb_Times1;
        private System.Windows.Forms.RadioButton Rdb_Times1;
        private System.Windows.Forms.CheckBox Ckb_TimesCount;
        private System.Windows.Forms.TextBox Txt_Mode;
        private System.Windows.Forms.Label Lbl_Mode;
        private System.Windows.Forms.ComboBox Cbb_Times;
        private System.Windows.Forms.Label Lbl_Times;
        private System.Windows.Forms.Label Lbl_Money;
        private IntelligentPlanning.ExDataGridView.ExpandGirdView Egv_TimesList;
        private System.Windows.Forms.ComboBox Cbb_Cycle;
        private System.Windows.Forms.TextBox txt_number;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown tb_chengben;
        private System.Windows.Forms.Panel panel1;
    }
}
