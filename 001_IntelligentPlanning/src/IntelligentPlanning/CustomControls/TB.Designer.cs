namespace IntelligentPlanning.CustomControls
{
    partial class TB
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Egv_TimesList = new IntelligentPlanning.ExDataGridView.ExpandGirdView(this.components);
            this.Pnl_MoneyTop = new System.Windows.Forms.Panel();
            this.Ckb_TimesCount = new System.Windows.Forms.CheckBox();
            this.Cbb_Times = new System.Windows.Forms.ComboBox();
            this.Lbl_Times = new System.Windows.Forms.Label();
            this.baifenbi = new System.Windows.Forms.NumericUpDown();
            this.isbaifenbi = new System.Windows.Forms.RadioButton();
            this.tb_guding = new System.Windows.Forms.NumericUpDown();
            this.isguding = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_zhouqi = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_beishu = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_jiangjin = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_chengben = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_zhushu = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_qishu = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Egv_TimesList)).BeginInit();
            this.Pnl_MoneyTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baifenbi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_guding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_zhouqi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_beishu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_jiangjin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_chengben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_zhushu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_qishu)).BeginInit();
            this.SuspendLayout();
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Egv_TimesList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Egv_TimesList.ColumnHeadersHeight = 30;
            this.Egv_TimesList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Egv_TimesList.DefaultCellStyle = dataGridViewCellStyle2;
            this.Egv_TimesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Egv_TimesList.DragLineColor = System.Drawing.Color.Silver;
            this.Egv_TimesList.ExternalVirtualMode = true;
            this.Egv_TimesList.GridColor = System.Drawing.Color.Silver;
            this.Egv_TimesList.HeadersCheckDefult = System.Windows.Forms.CheckState.Checked;
            this.Egv_TimesList.Location = new System.Drawing.Point(0, 106);
            this.Egv_TimesList.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.Egv_TimesList.MultiSelect = false;
            this.Egv_TimesList.Name = "Egv_TimesList";
            this.Egv_TimesList.RowHeadersVisible = false;
            this.Egv_TimesList.RowNum = 17;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(232)))), ((int)(((byte)(252)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.Egv_TimesList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.Egv_TimesList.RowTemplate.Height = 23;
            this.Egv_TimesList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Egv_TimesList.Size = new System.Drawing.Size(690, 228);
            this.Egv_TimesList.TabIndex = 75;
            this.Egv_TimesList.VirtualMode = true;
            // 
            // Pnl_MoneyTop
            // 
            this.Pnl_MoneyTop.Controls.Add(this.baifenbi);
            this.Pnl_MoneyTop.Controls.Add(this.isbaifenbi);
            this.Pnl_MoneyTop.Controls.Add(this.tb_guding);
            this.Pnl_MoneyTop.Controls.Add(this.isguding);
            this.Pnl_MoneyTop.Controls.Add(this.label9);
            this.Pnl_MoneyTop.Controls.Add(this.label7);
            this.Pnl_MoneyTop.Controls.Add(this.tb_zhouqi);
            this.Pnl_MoneyTop.Controls.Add(this.label5);
            this.Pnl_MoneyTop.Controls.Add(this.tb_beishu);
            this.Pnl_MoneyTop.Controls.Add(this.label6);
            this.Pnl_MoneyTop.Controls.Add(this.tb_jiangjin);
            this.Pnl_MoneyTop.Controls.Add(this.label3);
            this.Pnl_MoneyTop.Controls.Add(this.tb_chengben);
            this.Pnl_MoneyTop.Controls.Add(this.label4);
            this.Pnl_MoneyTop.Controls.Add(this.tb_zhushu);
            this.Pnl_MoneyTop.Controls.Add(this.label2);
            this.Pnl_MoneyTop.Controls.Add(this.tb_qishu);
            this.Pnl_MoneyTop.Controls.Add(this.label1);
            this.Pnl_MoneyTop.Controls.Add(this.Ckb_TimesCount);
            this.Pnl_MoneyTop.Controls.Add(this.Cbb_Times);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Times);
            this.Pnl_MoneyTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_MoneyTop.Location = new System.Drawing.Point(0, 0);
            this.Pnl_MoneyTop.Name = "Pnl_MoneyTop";
            this.Pnl_MoneyTop.Size = new System.Drawing.Size(690, 106);
            this.Pnl_MoneyTop.TabIndex = 74;
            // 
            // Ckb_TimesCount
            // 
            this.Ckb_TimesCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_TimesCount.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_TimesCount.AutoCheck = false;
            this.Ckb_TimesCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_TimesCount.Font = new System.Drawing.Font("宋体", 14F);
            this.Ckb_TimesCount.Image = global::IntelligentPlanning.Properties.Resources.SelfScenarion;
            this.Ckb_TimesCount.Location = new System.Drawing.Point(513, 9);
            this.Ckb_TimesCount.Name = "Ckb_TimesCount";
            this.Ckb_TimesCount.Size = new System.Drawing.Size(135, 85);
            this.Ckb_TimesCount.TabIndex = 145;
            this.Ckb_TimesCount.Text = "推波计算";
            this.Ckb_TimesCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_TimesCount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_TimesCount.UseVisualStyleBackColor = true;
            this.Ckb_TimesCount.Click += new System.EventHandler(this.Ckb_TimesCount_Click);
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
            // baifenbi
            // 
            this.baifenbi.Location = new System.Drawing.Point(247, 75);
            this.baifenbi.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.baifenbi.Name = "baifenbi";
            this.baifenbi.Size = new System.Drawing.Size(49, 21);
            this.baifenbi.TabIndex = 163;
            this.baifenbi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.baifenbi.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // isbaifenbi
            // 
            this.isbaifenbi.AutoSize = true;
            this.isbaifenbi.Location = new System.Drawing.Point(160, 78);
            this.isbaifenbi.Name = "isbaifenbi";
            this.isbaifenbi.Size = new System.Drawing.Size(95, 16);
            this.isbaifenbi.TabIndex = 162;
            this.isbaifenbi.Text = "百分比利润：";
            this.isbaifenbi.UseVisualStyleBackColor = true;
            // 
            // tb_guding
            // 
            this.tb_guding.Location = new System.Drawing.Point(84, 75);
            this.tb_guding.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.tb_guding.Name = "tb_guding";
            this.tb_guding.Size = new System.Drawing.Size(69, 21);
            this.tb_guding.TabIndex = 161;
            this.tb_guding.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_guding.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // isguding
            // 
            this.isguding.AutoSize = true;
            this.isguding.Checked = true;
            this.isguding.Location = new System.Drawing.Point(7, 76);
            this.isguding.Name = "isguding";
            this.isguding.Size = new System.Drawing.Size(83, 16);
            this.isguding.TabIndex = 160;
            this.isguding.TabStop = true;
            this.isguding.Text = "固定利润：";
            this.isguding.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(300, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 12);
            this.label9.TabIndex = 159;
            this.label9.Text = "%";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(36, 79);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 12);
            this.label7.TabIndex = 158;
            // 
            // tb_zhouqi
            // 
            this.tb_zhouqi.Location = new System.Drawing.Point(403, 39);
            this.tb_zhouqi.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.tb_zhouqi.Name = "tb_zhouqi";
            this.tb_zhouqi.Size = new System.Drawing.Size(69, 21);
            this.tb_zhouqi.TabIndex = 157;
            this.tb_zhouqi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_zhouqi.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(342, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 156;
            this.label5.Text = "推波几期：";
            // 
            // tb_beishu
            // 
            this.tb_beishu.DecimalPlaces = 2;
            this.tb_beishu.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.tb_beishu.Location = new System.Drawing.Point(403, 6);
            this.tb_beishu.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.tb_beishu.Name = "tb_beishu";
            this.tb_beishu.Size = new System.Drawing.Size(69, 21);
            this.tb_beishu.TabIndex = 155;
            this.tb_beishu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_beishu.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(342, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 154;
            this.label6.Text = "开始倍数：";
            // 
            // tb_jiangjin
            // 
            this.tb_jiangjin.DecimalPlaces = 2;
            this.tb_jiangjin.Location = new System.Drawing.Point(245, 39);
            this.tb_jiangjin.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.tb_jiangjin.Name = "tb_jiangjin";
            this.tb_jiangjin.Size = new System.Drawing.Size(69, 21);
            this.tb_jiangjin.TabIndex = 153;
            this.tb_jiangjin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_jiangjin.Value = new decimal(new int[] {
            193,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(181, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 152;
            this.label3.Text = "单注奖金：";
            // 
            // tb_chengben
            // 
            this.tb_chengben.DecimalPlaces = 2;
            this.tb_chengben.Location = new System.Drawing.Point(245, 6);
            this.tb_chengben.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.tb_chengben.Name = "tb_chengben";
            this.tb_chengben.Size = new System.Drawing.Size(69, 21);
            this.tb_chengben.TabIndex = 151;
            this.tb_chengben.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_chengben.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(181, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 150;
            this.label4.Text = "单注成本：";
            // 
            // tb_zhushu
            // 
            this.tb_zhushu.Location = new System.Drawing.Point(84, 39);
            this.tb_zhushu.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.tb_zhushu.Name = "tb_zhushu";
            this.tb_zhushu.Size = new System.Drawing.Size(69, 21);
            this.tb_zhushu.TabIndex = 149;
            this.tb_zhushu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_zhushu.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 148;
            this.label2.Text = "注    数：";
            // 
            // tb_qishu
            // 
            this.tb_qishu.Location = new System.Drawing.Point(84, 6);
            this.tb_qishu.Name = "tb_qishu";
            this.tb_qishu.Size = new System.Drawing.Size(69, 21);
            this.tb_qishu.TabIndex = 147;
            this.tb_qishu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_qishu.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 146;
            this.label1.Text = "期    数：";
            // 
            // TB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Egv_TimesList);
            this.Controls.Add(this.Pnl_MoneyTop);
            this.Name = "TB";
            this.Size = new System.Drawing.Size(690, 334);
            this.Load += new System.EventHandler(this.TB_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Egv_TimesList)).EndInit();
            this.Pnl_MoneyTop.ResumeLayout(false);
            this.Pnl_MoneyTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baifenbi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_guding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_zhouqi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_beishu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_jiangjin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_chengben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_zhushu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_qishu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IntelligentPlanning.ExDataGridView.ExpandGirdView Egv_TimesList;
        private System.Windows.Forms.Panel Pnl_MoneyTop;
        private System.Windows.Forms.NumericUpDown baifenbi;
        private System.Windows.Forms.RadioButton isbaifenbi;
        private System.Windows.Forms.NumericUpDown tb_guding;
        private System.Windows.Forms.RadioButton isguding;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown tb_zhouqi;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown tb_beishu;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown tb_jiangjin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown tb_chengben;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown tb_zhushu;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown tb_qishu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox Ckb_TimesCount;
        private System.Windows.Forms.ComboBox Cbb_Times;
        private System.Windows.Forms.Label Lbl_Times;
    }
}
