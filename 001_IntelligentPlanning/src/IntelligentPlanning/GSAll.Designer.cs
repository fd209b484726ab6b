namespace IntelligentPlanning
{
    partial class GSAll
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GSAll));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Text_DataTongji = new System.Windows.Forms.Label();
            this.DataGrid_Main = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CheckBox_ShowParam = new System.Windows.Forms.CheckBox();
            this.NumberEditor_CurRight = new System.Windows.Forms.NumericUpDown();
            this.ComboBox_CurRight_Logic = new System.Windows.Forms.ComboBox();
            this.CheckBox_CurRight = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.NumberEditor_MaxRight = new System.Windows.Forms.NumericUpDown();
            this.ComboBox_MaxRight_Logic = new System.Windows.Forms.ComboBox();
            this.CheckBox_MaxRight = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.NumberEditor_CurError = new System.Windows.Forms.NumericUpDown();
            this.ComboBox_CurError_Logic = new System.Windows.Forms.ComboBox();
            this.CheckBox_CurError = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.NumberEditor_MaxError = new System.Windows.Forms.NumericUpDown();
            this.ComboBox_MaxError_Logic = new System.Windows.Forms.ComboBox();
            this.CheckBox_MaxError = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.NumberEditor_RemainTermCount = new System.Windows.Forms.NumericUpDown();
            this.ComboBox_RemainTermCount_Logic = new System.Windows.Forms.ComboBox();
            this.CheckBox_RemainTermCount = new System.Windows.Forms.CheckBox();
            this.NumberEditor_ClycleCount = new System.Windows.Forms.NumericUpDown();
            this.ComboBox_ClycleCount_Logic = new System.Windows.Forms.ComboBox();
            this.CheckBox_ClycleCount = new System.Windows.Forms.CheckBox();
            this.NumberEditor_Correction = new System.Windows.Forms.NumericUpDown();
            this.ComboBox_Correction_Logic = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CheckBox_Correction = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Button_Copy = new System.Windows.Forms.Button();
            this.Button_Delete = new System.Windows.Forms.Button();
            this.Button_SelectAll = new System.Windows.Forms.Button();
            this.Button_RefreshData = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlanParameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModulusString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Correction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClycleCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemainTermCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NextData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DMSMResultData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid_Main)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_CurRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_MaxRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_CurError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_MaxError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_RemainTermCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_ClycleCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_Correction)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Text_DataTongji);
            this.groupBox2.Location = new System.Drawing.Point(970, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(112, 393);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "数据统计";
            // 
            // Text_DataTongji
            // 
            this.Text_DataTongji.Location = new System.Drawing.Point(6, 17);
            this.Text_DataTongji.Name = "Text_DataTongji";
            this.Text_DataTongji.Size = new System.Drawing.Size(100, 373);
            this.Text_DataTongji.TabIndex = 0;
            // 
            // DataGrid_Main
            // 
            this.DataGrid_Main.AllowUserToAddRows = false;
            this.DataGrid_Main.AllowUserToDeleteRows = false;
            this.DataGrid_Main.BackgroundColor = System.Drawing.Color.White;
            this.DataGrid_Main.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGrid_Main.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PlanParameterName,
            this.ModulusString,
            this.Correction,
            this.ClycleCount,
            this.RemainTermCount,
            this.CurRight,
            this.CurError,
            this.MaxRight,
            this.MaxError,
            this.NextData,
            this.DMSMResultData,
            this.Parameter});
            this.DataGrid_Main.Location = new System.Drawing.Point(264, 12);
            this.DataGrid_Main.Name = "DataGrid_Main";
            this.DataGrid_Main.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGrid_Main.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGrid_Main.RowTemplate.Height = 23;
            this.DataGrid_Main.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGrid_Main.Size = new System.Drawing.Size(700, 393);
            this.DataGrid_Main.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CheckBox_ShowParam);
            this.groupBox1.Controls.Add(this.NumberEditor_CurRight);
            this.groupBox1.Controls.Add(this.ComboBox_CurRight_Logic);
            this.groupBox1.Controls.Add(this.CheckBox_CurRight);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.NumberEditor_MaxRight);
            this.groupBox1.Controls.Add(this.ComboBox_MaxRight_Logic);
            this.groupBox1.Controls.Add(this.CheckBox_MaxRight);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.NumberEditor_CurError);
            this.groupBox1.Controls.Add(this.ComboBox_CurError_Logic);
            this.groupBox1.Controls.Add(this.CheckBox_CurError);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.NumberEditor_MaxError);
            this.groupBox1.Controls.Add(this.ComboBox_MaxError_Logic);
            this.groupBox1.Controls.Add(this.CheckBox_MaxError);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.NumberEditor_RemainTermCount);
            this.groupBox1.Controls.Add(this.ComboBox_RemainTermCount_Logic);
            this.groupBox1.Controls.Add(this.CheckBox_RemainTermCount);
            this.groupBox1.Controls.Add(this.NumberEditor_ClycleCount);
            this.groupBox1.Controls.Add(this.ComboBox_ClycleCount_Logic);
            this.groupBox1.Controls.Add(this.CheckBox_ClycleCount);
            this.groupBox1.Controls.Add(this.NumberEditor_Correction);
            this.groupBox1.Controls.Add(this.ComboBox_Correction_Logic);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.CheckBox_Correction);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(246, 393);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "公式过滤条件";
            // 
            // CheckBox_ShowParam
            // 
            this.CheckBox_ShowParam.AutoSize = true;
            this.CheckBox_ShowParam.Location = new System.Drawing.Point(6, 269);
            this.CheckBox_ShowParam.Name = "CheckBox_ShowParam";
            this.CheckBox_ShowParam.Size = new System.Drawing.Size(96, 16);
            this.CheckBox_ShowParam.TabIndex = 32;
            this.CheckBox_ShowParam.Text = "显示公式系数";
            this.CheckBox_ShowParam.UseVisualStyleBackColor = true;
            this.CheckBox_ShowParam.CheckStateChanged += new System.EventHandler(this.CheckBox_ShowParam_CheckStateChanged);
            // 
            // NumberEditor_CurRight
            // 
            this.NumberEditor_CurRight.Enabled = false;
            this.NumberEditor_CurRight.Location = new System.Drawing.Point(169, 229);
            this.NumberEditor_CurRight.Name = "NumberEditor_CurRight";
            this.NumberEditor_CurRight.Size = new System.Drawing.Size(46, 21);
            this.NumberEditor_CurRight.TabIndex = 31;
            // 
            // ComboBox_CurRight_Logic
            // 
            this.ComboBox_CurRight_Logic.Enabled = false;
            this.ComboBox_CurRight_Logic.FormattingEnabled = true;
            this.ComboBox_CurRight_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
            this.ComboBox_CurRight_Logic.Location = new System.Drawing.Point(120, 230);
            this.ComboBox_CurRight_Logic.Name = "ComboBox_CurRight_Logic";
            this.ComboBox_CurRight_Logic.Size = new System.Drawing.Size(43, 20);
            this.ComboBox_CurRight_Logic.TabIndex = 30;
            // 
            // CheckBox_CurRight
            // 
            this.CheckBox_CurRight.AutoSize = true;
            this.CheckBox_CurRight.Location = new System.Drawing.Point(6, 232);
            this.CheckBox_CurRight.Name = "CheckBox_CurRight";
            this.CheckBox_CurRight.Size = new System.Drawing.Size(96, 16);
            this.CheckBox_CurRight.TabIndex = 29;
            this.CheckBox_CurRight.Text = "计划当前连对";
            this.CheckBox_CurRight.UseVisualStyleBackColor = true;
            this.CheckBox_CurRight.CheckStateChanged += new System.EventHandler(this.CheckBox_CurRight_CheckStateChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(221, 233);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 28;
            this.label7.Text = "个";
            // 
            // NumberEditor_MaxRight
            // 
            this.NumberEditor_MaxRight.Enabled = false;
            this.NumberEditor_MaxRight.Location = new System.Drawing.Point(169, 196);
            this.NumberEditor_MaxRight.Name = "NumberEditor_MaxRight";
            this.NumberEditor_MaxRight.Size = new System.Drawing.Size(46, 21);
            this.NumberEditor_MaxRight.TabIndex = 27;
            // 
            // ComboBox_MaxRight_Logic
            // 
            this.ComboBox_MaxRight_Logic.Enabled = false;
            this.ComboBox_MaxRight_Logic.FormattingEnabled = true;
            this.ComboBox_MaxRight_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
            this.ComboBox_MaxRight_Logic.Location = new System.Drawing.Point(120, 197);
            this.ComboBox_MaxRight_Logic.Name = "ComboBox_MaxRight_Logic";
            this.ComboBox_MaxRight_Logic.Size = new System.Drawing.Size(43, 20);
            this.ComboBox_MaxRight_Logic.TabIndex = 26;
            // 
            // CheckBox_MaxRight
            // 
            this.CheckBox_MaxRight.AutoSize = true;
            this.CheckBox_MaxRight.Location = new System.Drawing.Point(6, 199);
            this.CheckBox_MaxRight.Name = "CheckBox_MaxRight";
            this.CheckBox_MaxRight.Size = new System.Drawing.Size(120, 16);
            this.CheckBox_MaxRight.TabIndex = 25;
            this.CheckBox_MaxRight.Text = "计划历史最大连对";
            this.CheckBox_MaxRight.UseVisualStyleBackColor = true;
            this.CheckBox_MaxRight.CheckStateChanged += new System.EventHandler(this.CheckBox_MaxRight_CheckStateChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(221, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 24;
            this.label6.Text = "个";
            // 
            // NumberEditor_CurError
            // 
            this.NumberEditor_CurError.Enabled = false;
            this.NumberEditor_CurError.Location = new System.Drawing.Point(169, 163);
            this.NumberEditor_CurError.Name = "NumberEditor_CurError";
            this.NumberEditor_CurError.Size = new System.Drawing.Size(46, 21);
            this.NumberEditor_CurError.TabIndex = 23;
            // 
            // ComboBox_CurError_Logic
            // 
            this.ComboBox_CurError_Logic.Enabled = false;
            this.ComboBox_CurError_Logic.FormattingEnabled = true;
            this.ComboBox_CurError_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
            this.ComboBox_CurError_Logic.Location = new System.Drawing.Point(120, 164);
            this.ComboBox_CurError_Logic.Name = "ComboBox_CurError_Logic";
            this.ComboBox_CurError_Logic.Size = new System.Drawing.Size(43, 20);
            this.ComboBox_CurError_Logic.TabIndex = 22;
            // 
            // CheckBox_CurError
            // 
            this.CheckBox_CurError.AutoSize = true;
            this.CheckBox_CurError.Location = new System.Drawing.Point(6, 166);
            this.CheckBox_CurError.Name = "CheckBox_CurError";
            this.CheckBox_CurError.Size = new System.Drawing.Size(96, 16);
            this.CheckBox_CurError.TabIndex = 21;
            this.CheckBox_CurError.Text = "计划当前连错";
            this.CheckBox_CurError.UseVisualStyleBackColor = true;
            this.CheckBox_CurError.CheckStateChanged += new System.EventHandler(this.CheckBox_CurError_CheckStateChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(221, 167);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 20;
            this.label5.Text = "个";
            // 
            // NumberEditor_MaxError
            // 
            this.NumberEditor_MaxError.Enabled = false;
            this.NumberEditor_MaxError.Location = new System.Drawing.Point(169, 132);
            this.NumberEditor_MaxError.Name = "NumberEditor_MaxError";
            this.NumberEditor_MaxError.Size = new System.Drawing.Size(46, 21);
            this.NumberEditor_MaxError.TabIndex = 19;
            this.NumberEditor_MaxError.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // ComboBox_MaxError_Logic
            // 
            this.ComboBox_MaxError_Logic.Enabled = false;
            this.ComboBox_MaxError_Logic.FormattingEnabled = true;
            this.ComboBox_MaxError_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
            this.ComboBox_MaxError_Logic.Location = new System.Drawing.Point(120, 133);
            this.ComboBox_MaxError_Logic.Name = "ComboBox_MaxError_Logic";
            this.ComboBox_MaxError_Logic.Size = new System.Drawing.Size(43, 20);
            this.ComboBox_MaxError_Logic.TabIndex = 18;
            // 
            // CheckBox_MaxError
            // 
            this.CheckBox_MaxError.AutoSize = true;
            this.CheckBox_MaxError.Location = new System.Drawing.Point(6, 135);
            this.CheckBox_MaxError.Name = "CheckBox_MaxError";
            this.CheckBox_MaxError.Size = new System.Drawing.Size(120, 16);
            this.CheckBox_MaxError.TabIndex = 17;
            this.CheckBox_MaxError.Text = "计划历史最大连错";
            this.CheckBox_MaxError.UseVisualStyleBackColor = true;
            this.CheckBox_MaxError.CheckStateChanged += new System.EventHandler(this.CheckBox_MaxError_CheckStateChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(221, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "个";
            // 
            // NumberEditor_RemainTermCount
            // 
            this.NumberEditor_RemainTermCount.Enabled = false;
            this.NumberEditor_RemainTermCount.Location = new System.Drawing.Point(169, 101);
            this.NumberEditor_RemainTermCount.Name = "NumberEditor_RemainTermCount";
            this.NumberEditor_RemainTermCount.Size = new System.Drawing.Size(46, 21);
            this.NumberEditor_RemainTermCount.TabIndex = 15;
            // 
            // ComboBox_RemainTermCount_Logic
            // 
            this.ComboBox_RemainTermCount_Logic.Enabled = false;
            this.ComboBox_RemainTermCount_Logic.FormattingEnabled = true;
            this.ComboBox_RemainTermCount_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
            this.ComboBox_RemainTermCount_Logic.Location = new System.Drawing.Point(120, 102);
            this.ComboBox_RemainTermCount_Logic.Name = "ComboBox_RemainTermCount_Logic";
            this.ComboBox_RemainTermCount_Logic.Size = new System.Drawing.Size(43, 20);
            this.ComboBox_RemainTermCount_Logic.TabIndex = 14;
            // 
            // CheckBox_RemainTermCount
            // 
            this.CheckBox_RemainTermCount.AutoSize = true;
            this.CheckBox_RemainTermCount.Location = new System.Drawing.Point(6, 104);
            this.CheckBox_RemainTermCount.Name = "CheckBox_RemainTermCount";
            this.CheckBox_RemainTermCount.Size = new System.Drawing.Size(120, 16);
            this.CheckBox_RemainTermCount.TabIndex = 12;
            this.CheckBox_RemainTermCount.Text = "计划当前周期剩余";
            this.CheckBox_RemainTermCount.UseVisualStyleBackColor = true;
            this.CheckBox_RemainTermCount.CheckStateChanged += new System.EventHandler(this.CheckBox_RemainTermCount_CheckStateChanged);
            // 
            // NumberEditor_ClycleCount
            // 
            this.NumberEditor_ClycleCount.Enabled = false;
            this.NumberEditor_ClycleCount.Location = new System.Drawing.Point(169, 69);
            this.NumberEditor_ClycleCount.Name = "NumberEditor_ClycleCount";
            this.NumberEditor_ClycleCount.Size = new System.Drawing.Size(46, 21);
            this.NumberEditor_ClycleCount.TabIndex = 11;
            // 
            // ComboBox_ClycleCount_Logic
            // 
            this.ComboBox_ClycleCount_Logic.Enabled = false;
            this.ComboBox_ClycleCount_Logic.FormattingEnabled = true;
            this.ComboBox_ClycleCount_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
            this.ComboBox_ClycleCount_Logic.Location = new System.Drawing.Point(120, 70);
            this.ComboBox_ClycleCount_Logic.Name = "ComboBox_ClycleCount_Logic";
            this.ComboBox_ClycleCount_Logic.Size = new System.Drawing.Size(43, 20);
            this.ComboBox_ClycleCount_Logic.TabIndex = 10;
            // 
            // CheckBox_ClycleCount
            // 
            this.CheckBox_ClycleCount.AutoSize = true;
            this.CheckBox_ClycleCount.Location = new System.Drawing.Point(6, 72);
            this.CheckBox_ClycleCount.Name = "CheckBox_ClycleCount";
            this.CheckBox_ClycleCount.Size = new System.Drawing.Size(108, 16);
            this.CheckBox_ClycleCount.TabIndex = 8;
            this.CheckBox_ClycleCount.Text = "计划已完成周期";
            this.CheckBox_ClycleCount.UseVisualStyleBackColor = true;
            this.CheckBox_ClycleCount.CheckStateChanged += new System.EventHandler(this.CheckBox_ClycleCount_CheckStateChanged);
            // 
            // NumberEditor_Correction
            // 
            this.NumberEditor_Correction.Enabled = false;
            this.NumberEditor_Correction.Location = new System.Drawing.Point(169, 34);
            this.NumberEditor_Correction.Name = "NumberEditor_Correction";
            this.NumberEditor_Correction.Size = new System.Drawing.Size(46, 21);
            this.NumberEditor_Correction.TabIndex = 7;
            // 
            // ComboBox_Correction_Logic
            // 
            this.ComboBox_Correction_Logic.Enabled = false;
            this.ComboBox_Correction_Logic.FormattingEnabled = true;
            this.ComboBox_Correction_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
            this.ComboBox_Correction_Logic.Location = new System.Drawing.Point(120, 35);
            this.ComboBox_Correction_Logic.Name = "ComboBox_Correction_Logic";
            this.ComboBox_Correction_Logic.Size = new System.Drawing.Size(43, 20);
            this.ComboBox_Correction_Logic.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(221, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(221, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "期";
            // 
            // CheckBox_Correction
            // 
            this.CheckBox_Correction.AutoSize = true;
            this.CheckBox_Correction.Location = new System.Drawing.Point(6, 37);
            this.CheckBox_Correction.Name = "CheckBox_Correction";
            this.CheckBox_Correction.Size = new System.Drawing.Size(108, 16);
            this.CheckBox_Correction.TabIndex = 2;
            this.CheckBox_Correction.Text = "计划目标准确率";
            this.CheckBox_Correction.UseVisualStyleBackColor = true;
            this.CheckBox_Correction.CheckStateChanged += new System.EventHandler(this.CheckBox_Correction_CheckStateChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(221, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "%";
            // 
            // Button_Copy
            // 
            this.Button_Copy.Location = new System.Drawing.Point(679, 421);
            this.Button_Copy.Name = "Button_Copy";
            this.Button_Copy.Size = new System.Drawing.Size(98, 23);
            this.Button_Copy.TabIndex = 9;
            this.Button_Copy.Text = "复制预测数据";
            this.Button_Copy.UseVisualStyleBackColor = true;
            this.Button_Copy.Click += new System.EventHandler(this.Button_Copy_Click);
            // 
            // Button_Delete
            // 
            this.Button_Delete.Location = new System.Drawing.Point(573, 421);
            this.Button_Delete.Name = "Button_Delete";
            this.Button_Delete.Size = new System.Drawing.Size(75, 23);
            this.Button_Delete.TabIndex = 8;
            this.Button_Delete.Text = "删除公式";
            this.Button_Delete.UseVisualStyleBackColor = true;
            this.Button_Delete.Click += new System.EventHandler(this.Button_Delete_Click);
            // 
            // Button_SelectAll
            // 
            this.Button_SelectAll.Location = new System.Drawing.Point(466, 421);
            this.Button_SelectAll.Name = "Button_SelectAll";
            this.Button_SelectAll.Size = new System.Drawing.Size(75, 23);
            this.Button_SelectAll.TabIndex = 7;
            this.Button_SelectAll.Text = "全选公式";
            this.Button_SelectAll.UseVisualStyleBackColor = true;
            this.Button_SelectAll.Click += new System.EventHandler(this.Button_SelectAll_Click);
            // 
            // Button_RefreshData
            // 
            this.Button_RefreshData.Location = new System.Drawing.Point(359, 421);
            this.Button_RefreshData.Name = "Button_RefreshData";
            this.Button_RefreshData.Size = new System.Drawing.Size(75, 23);
            this.Button_RefreshData.TabIndex = 6;
            this.Button_RefreshData.Text = "刷新数据";
            this.Button_RefreshData.UseVisualStyleBackColor = true;
            this.Button_RefreshData.Click += new System.EventHandler(this.Button_RefreshData_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(82, 425);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 12);
            this.label8.TabIndex = 10;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "PlanParameterName";
            this.dataGridViewTextBoxColumn1.HeaderText = "公式名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "ModulusString";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "公式系数";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Correction";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "0.00%";
            dataGridViewCellStyle3.NullValue = null;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn3.HeaderText = "准确率";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "ClycleCount";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn4.HeaderText = "已完成周期";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 90;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "RemainTermCount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn5.HeaderText = "剩余期数";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 80;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "CurRight";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn6.HeaderText = "当前连对";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Width = 80;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "CurError";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn7.HeaderText = "当前连错";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 80;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "MaxRight";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn8.HeaderText = "历史最大连对";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 120;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "MaxError";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn9.HeaderText = "历史最大连错";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 120;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "NextData";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn10.HeaderText = "当前周期预测";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Width = 120;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "DMSMResultData";
            this.dataGridViewTextBoxColumn11.HeaderText = "";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.Visible = false;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "Parameter";
            this.dataGridViewTextBoxColumn12.HeaderText = "";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Width = 80;
            // 
            // PlanParameterName
            // 
            this.PlanParameterName.DataPropertyName = "PlanParameterName";
            this.PlanParameterName.HeaderText = "公式名称";
            this.PlanParameterName.Name = "PlanParameterName";
            this.PlanParameterName.ReadOnly = true;
            this.PlanParameterName.Width = 80;
            // 
            // ModulusString
            // 
            this.ModulusString.DataPropertyName = "ModulusString";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ModulusString.DefaultCellStyle = dataGridViewCellStyle11;
            this.ModulusString.HeaderText = "公式系数";
            this.ModulusString.Name = "ModulusString";
            this.ModulusString.ReadOnly = true;
            this.ModulusString.Visible = false;
            this.ModulusString.Width = 200;
            // 
            // Correction
            // 
            this.Correction.DataPropertyName = "Correction";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Format = "0.00%";
            dataGridViewCellStyle12.NullValue = null;
            this.Correction.DefaultCellStyle = dataGridViewCellStyle12;
            this.Correction.HeaderText = "准确率";
            this.Correction.Name = "Correction";
            this.Correction.ReadOnly = true;
            this.Correction.Width = 80;
            // 
            // ClycleCount
            // 
            this.ClycleCount.DataPropertyName = "ClycleCount";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ClycleCount.DefaultCellStyle = dataGridViewCellStyle13;
            this.ClycleCount.HeaderText = "已完成周期";
            this.ClycleCount.Name = "ClycleCount";
            this.ClycleCount.ReadOnly = true;
            this.ClycleCount.Width = 90;
            // 
            // RemainTermCount
            // 
            this.RemainTermCount.DataPropertyName = "RemainTermCount";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.RemainTermCount.DefaultCellStyle = dataGridViewCellStyle14;
            this.RemainTermCount.HeaderText = "剩余期数";
            this.RemainTermCount.Name = "RemainTermCount";
            this.RemainTermCount.ReadOnly = true;
            this.RemainTermCount.Width = 80;
            // 
            // CurRight
            // 
            this.CurRight.DataPropertyName = "CurRight";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CurRight.DefaultCellStyle = dataGridViewCellStyle15;
            this.CurRight.HeaderText = "当前连对";
            this.CurRight.Name = "CurRight";
            this.CurRight.ReadOnly = true;
            this.CurRight.Width = 80;
            // 
            // CurError
            // 
            this.CurError.DataPropertyName = "CurError";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.CurError.DefaultCellStyle = dataGridViewCellStyle16;
            this.CurError.HeaderText = "当前连错";
            this.CurError.Name = "CurError";
            this.CurError.ReadOnly = true;
            this.CurError.Width = 80;
            // 
            // MaxRight
            // 
            this.MaxRight.DataPropertyName = "MaxRight";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MaxRight.DefaultCellStyle = dataGridViewCellStyle17;
            this.MaxRight.HeaderText = "历史最大连对";
            this.MaxRight.Name = "MaxRight";
            this.MaxRight.ReadOnly = true;
            this.MaxRight.Width = 120;
            // 
            // MaxError
            // 
            this.MaxError.DataPropertyName = "MaxError";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MaxError.DefaultCellStyle = dataGridViewCellStyle18;
            this.MaxError.HeaderText = "历史最大连错";
            this.MaxError.Name = "MaxError";
            this.MaxError.ReadOnly = true;
            this.MaxError.Width = 120;
            // 
            // NextData
            // 
            this.NextData.DataPropertyName = "NextData";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NextData.DefaultCellStyle = dataGridViewCellStyle19;
            this.NextData.HeaderText = "当前周期预测";
            this.NextData.Name = "NextData";
            this.NextData.ReadOnly = true;
            this.NextData.Width = 120;
            // 
            // DMSMResultData
            // 
            this.DMSMResultData.DataPropertyName = "DMSMResultData";
            this.DMSMResultData.HeaderText = "";
            this.DMSMResultData.Name = "DMSMResultData";
            this.DMSMResultData.ReadOnly = true;
            this.DMSMResultData.Visible = false;
            // 
            // Parameter
            // 
            this.Parameter.DataPropertyName = "Parameter";
            this.Parameter.HeaderText = "";
            this.Parameter.Name = "Parameter";
            this.Parameter.ReadOnly = true;
            this.Parameter.Width = 80;
            // 
            // GSAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 456);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.Button_Copy);
            this.Controls.Add(this.Button_Delete);
            this.Controls.Add(this.Button_SelectAll);
            this.Controls.Add(this.Button_RefreshData);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.DataGrid_Main);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GSAll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "全部公式";
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid_Main)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_CurRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_MaxRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_CurError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_MaxError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_RemainTermCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_ClycleCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberEditor_Correction)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label Text_DataTongji;
        private System.Windows.Forms.DataGridView DataGrid_Main;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox CheckBox_ShowParam;
        private System.Windows.Forms.NumericUpDown NumberEditor_CurRight;
        private System.Windows.Forms.ComboBox ComboBox_CurRight_Logic;
        private System.Windows.Forms.CheckBox CheckBox_CurRight;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown NumberEditor_MaxRight;
        private System.Windows.Forms.ComboBox ComboBox_MaxRight_Logic;
        private System.Windows.Forms.CheckBox CheckBox_MaxRight;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown NumberEditor_CurError;
        private System.Windows.Forms.ComboBox ComboBox_CurError_Logic;
        private System.Windows.Forms.CheckBox CheckBox_CurError;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown NumberEditor_MaxError;
        private System.Windows.Forms.ComboBox ComboBox_MaxError_Logic;
        private System.Windows.Forms.CheckBox CheckBox_MaxError;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown NumberEditor_RemainTermCount;
        private System.Windows.Forms.ComboBox ComboBox_RemainTermCount_Logic;
        private System.Windows.Forms.CheckBox CheckBox_RemainTermCount;
        private System.Windows.Forms.NumericUpDown NumberEditor_ClycleCount;
        private System.Windows.Forms.ComboBox ComboBox_ClycleCount_Logic;
        private System.Windows.Forms.CheckBox CheckBox_ClycleCount;
        private System.Windows.Forms.NumericUpDown NumberEditor_Correction;
        private System.Windows.Forms.ComboBox ComboBox_Correction_Logic;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox CheckBox_Correction;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Button_Copy;
        private System.Windows.Forms.Button Button_Delete;
        private System.Windows.Forms.Button Button_SelectAll;
        private System.Windows.Forms.Button Button_RefreshData;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlanParameterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModulusString;
        private System.Windows.Forms.DataGridViewTextBoxColumn Correction;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClycleCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn RemainTermCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurError;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxError;
        private System.Windows.Forms.DataGridViewTextBoxColumn NextData;
        private System.Windows.Forms.DataGridViewTextBoxColumn DMSMResultData;
        private System.Windows.Forms.DataGridViewTextBoxColumn Parameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
    }
}
