namespace IntelligentPlanning
{
    partial class MainWindow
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Mnu_Main = new System.Windows.Forms.MenuStrip();
            this.Mnu_System = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu_Information = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu_User = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu_Register = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu_Recover = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu_Modify = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu_Tools = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu_TB = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu_BeiTou = new System.Windows.Forms.ToolStripMenuItem();
            this.Mnu_ViewPlan = new System.Windows.Forms.ToolStripMenuItem();
            this.Pnl_Top = new System.Windows.Forms.Panel();
            this.Txt_PlanID = new System.Windows.Forms.TextBox();
            this.Lbl_PlanID = new System.Windows.Forms.Label();
            this.Lbl_NextExpect = new System.Windows.Forms.Label();
            this.Lbl_State = new System.Windows.Forms.Label();
            this.Ckb_Automation = new System.Windows.Forms.CheckBox();
            this.Cmb_Lottery = new System.Windows.Forms.ComboBox();
            this.Lbl_Lottery = new System.Windows.Forms.Label();
            this.Pnl_Left = new System.Windows.Forms.Panel();
            this.Lvw_Data = new System.Windows.Forms.ListView();
            this.Col_Expect = new System.Windows.Forms.ColumnHeader();
            this.Col_Code = new System.Windows.Forms.ColumnHeader();
            this.Lst_Alarm = new System.Windows.Forms.ListBox();
            this.Lbl_Current = new System.Windows.Forms.Label();
            this.Pnl_Plan = new System.Windows.Forms.Panel();
            this.Tmr_CountDown = new System.Windows.Forms.Timer(this.components);
            this.Mnu_Main.SuspendLayout();
            this.Pnl_Top.SuspendLayout();
            this.Pnl_Left.SuspendLayout();
            this.SuspendLayout();
            // 
            // Mnu_Main
            // 
            this.Mnu_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu_System,
            this.Mnu_Information,
            this.Mnu_User,
            this.Mnu_Tools,
            this.Mnu_ViewPlan});
            this.Mnu_Main.Location = new System.Drawing.Point(0, 0);
            this.Mnu_Main.Name = "Mnu_Main";
            this.Mnu_Main.Size = new System.Drawing.Size(1090, 27);
            this.Mnu_Main.TabIndex = 0;
            // 
            // Mnu_System
            // 
            this.Mnu_System.Name = "Mnu_System";
            this.Mnu_System.Size = new System.Drawing.Size(68, 23);
            this.Mnu_System.Text = "系统设置";
            this.Mnu_System.Click += new System.EventHandler(this.Mnu_System_Click);
            // 
            // Mnu_Information
            // 
            this.Mnu_Information.Name = "Mnu_Information";
            this.Mnu_Information.Size = new System.Drawing.Size(68, 23);
            this.Mnu_Information.Text = "信息公告";
            this.Mnu_Information.Click += new System.EventHandler(this.Mnu_Information_Click);
            // 
            // Mnu_User
            // 
            this.Mnu_User.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu_Register,
            this.Mnu_Recover,
            this.Mnu_Modify});
            this.Mnu_User.Name = "Mnu_User";
            this.Mnu_User.Size = new System.Drawing.Size(44, 23);
            this.Mnu_User.Text = "用户";
            // 
            // Mnu_Register
            // 
            this.Mnu_Register.Name = "Mnu_Register";
            this.Mnu_Register.Size = new System.Drawing.Size(124, 22);
            this.Mnu_Register.Text = "注册";
            this.Mnu_Register.Click += new System.EventHandler(this.Mnu_Register_Click);
            // 
            // Mnu_Recover
            // 
            this.Mnu_Recover.Name = "Mnu_Recover";
            this.Mnu_Recover.Size = new System.Drawing.Size(124, 22);
            this.Mnu_Recover.Text = "找回密码";
            this.Mnu_Recover.Click += new System.EventHandler(this.Mnu_Recover_Click);
            // 
            // Mnu_Modify
            // 
            this.Mnu_Modify.Name = "Mnu_Modify";
            this.Mnu_Modify.Size = new System.Drawing.Size(124, 22);
            this.Mnu_Modify.Text = "修改密码";
            this.Mnu_Modify.Click += new System.EventHandler(this.Mnu_Modify_Click);
            // 
            // Mnu_Tools
            // 
            this.Mnu_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Mnu_TB,
            this.Mnu_BeiTou});
            this.Mnu_Tools.Name = "Mnu_Tools";
            this.Mnu_Tools.Size = new System.Drawing.Size(44, 23);
            this.Mnu_Tools.Text = "工具";
            // 
            // Mnu_TB
            // 
            this.Mnu_TB.Name = "Mnu_TB";
            this.Mnu_TB.Size = new System.Drawing.Size(124, 22);
            this.Mnu_TB.Text = "推波计算";
            this.Mnu_TB.Click += new System.EventHandler(this.Mnu_TB_Click);
            // 
            // Mnu_BeiTou
            // 
            this.Mnu_BeiTou.Name = "Mnu_BeiTou";
            this.Mnu_BeiTou.Size = new System.Drawing.Size(124, 22);
            this.Mnu_BeiTou.Text = "倍投计算";
            this.Mnu_BeiTou.Click += new System.EventHandler(this.Mnu_BeiTou_Click);
            // 
            // Mnu_ViewPlan
            // 
            this.Mnu_ViewPlan.Name = "Mnu_ViewPlan";
            this.Mnu_ViewPlan.Size = new System.Drawing.Size(68, 23);
            this.Mnu_ViewPlan.Text = "计划详情";
            this.Mnu_ViewPlan.Click += new System.EventHandler(this.Mnu_ViewPlan_Click);
            // 
            // Pnl_Top
            // 
            this.Pnl_Top.Controls.Add(this.Txt_PlanID);
            this.Pnl_Top.Controls.Add(this.Lbl_PlanID);
            this.Pnl_Top.Controls.Add(this.Lbl_NextExpect);
            this.Pnl_Top.Controls.Add(this.Lbl_State);
            this.Pnl_Top.Controls.Add(this.Ckb_Automation);
            this.Pnl_Top.Controls.Add(this.Cmb_Lottery);
            this.Pnl_Top.Controls.Add(this.Lbl_Lottery);
            this.Pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pnl_Top.Location = new System.Drawing.Point(0, 27);
            this.Pnl_Top.Name = "Pnl_Top";
            this.Pnl_Top.Size = new System.Drawing.Size(1090, 32);
            this.Pnl_Top.TabIndex = 1;
            // 
            // Txt_PlanID
            // 
            this.Txt_PlanID.Location = new System.Drawing.Point(922, 5);
            this.Txt_PlanID.Name = "Txt_PlanID";
            this.Txt_PlanID.Size = new System.Drawing.Size(100, 21);
            this.Txt_PlanID.TabIndex = 6;
            // 
            // Lbl_PlanID
            // 
            this.Lbl_PlanID.AutoSize = true;
            this.Lbl_PlanID.Location = new System.Drawing.Point(860, 9);
            this.Lbl_PlanID.Name = "Lbl_PlanID";
            this.Lbl_PlanID.Size = new System.Drawing.Size(65, 12);
            this.Lbl_PlanID.TabIndex = 5;
            this.Lbl_PlanID.Text = "计划编号：";
            // 
            // Lbl_NextExpect
            // 
            this.Lbl_NextExpect.AutoSize = true;
            this.Lbl_NextExpect.Location = new System.Drawing.Point(520, 9);
            this.Lbl_NextExpect.Name = "Lbl_NextExpect";
            this.Lbl_NextExpect.Size = new System.Drawing.Size(0, 12);
            this.Lbl_NextExpect.TabIndex = 4;
            // 
            // Lbl_State
            // 
            this.Lbl_State.AutoSize = true;
            this.Lbl_State.Location = new System.Drawing.Point(340, 9);
            this.Lbl_State.Name = "Lbl_State";
            this.Lbl_State.Size = new System.Drawing.Size(0, 12);
            this.Lbl_State.TabIndex = 3;
            // 
            // Ckb_Automation
            // 
            this.Ckb_Automation.AutoSize = true;
            this.Ckb_Automation.Checked = true;
            this.Ckb_Automation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ckb_Automation.Location = new System.Drawing.Point(250, 7);
            this.Ckb_Automation.Name = "Ckb_Automation";
            this.Ckb_Automation.Size = new System.Drawing.Size(72, 16);
            this.Ckb_Automation.TabIndex = 2;
            this.Ckb_Automation.Text = "自动刷新";
            this.Ckb_Automation.UseVisualStyleBackColor = true;
            // 
            // Cmb_Lottery
            // 
            this.Cmb_Lottery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Lottery.Location = new System.Drawing.Point(50, 5);
            this.Cmb_Lottery.MaxDropDownItems = 20;
            this.Cmb_Lottery.Name = "Cmb_Lottery";
            this.Cmb_Lottery.Size = new System.Drawing.Size(180, 20);
            this.Cmb_Lottery.TabIndex = 1;
            this.Cmb_Lottery.SelectedIndexChanged += new System.EventHandler(this.Cmb_Lottery_SelectedIndexChanged);
            // 
            // Lbl_Lottery
            // 
            this.Lbl_Lottery.AutoSize = true;
            this.Lbl_Lottery.Location = new System.Drawing.Point(8, 9);
            this.Lbl_Lottery.Name = "Lbl_Lottery";
            this.Lbl_Lottery.Size = new System.Drawing.Size(41, 12);
            this.Lbl_Lottery.TabIndex = 0;
            this.Lbl_Lottery.Text = "彩种：";
            // 
            // Pnl_Left
            // 
            this.Pnl_Left.Controls.Add(this.Lvw_Data);
            this.Pnl_Left.Controls.Add(this.Lst_Alarm);
            this.Pnl_Left.Controls.Add(this.Lbl_Current);
            this.Pnl_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.Pnl_Left.Location = new System.Drawing.Point(0, 59);
            this.Pnl_Left.Name = "Pnl_Left";
            this.Pnl_Left.Size = new System.Drawing.Size(300, 461);
            this.Pnl_Left.TabIndex = 2;
            // 
            // Lvw_Data
            // 
            this.Lvw_Data.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Col_Expect,
            this.Col_Code});
            this.Lvw_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lvw_Data.FullRowSelect = true;
            this.Lvw_Data.GridLines = true;
            this.Lvw_Data.HideSelection = false;
            this.Lvw_Data.Location = new System.Drawing.Point(0, 36);
            this.Lvw_Data.Name = "Lvw_Data";
            this.Lvw_Data.Size = new System.Drawing.Size(300, 325);
            this.Lvw_Data.TabIndex = 1;
            this.Lvw_Data.UseCompatibleStateImageBehavior = false;
            this.Lvw_Data.View = System.Windows.Forms.View.Details;
            // 
            // Col_Expect
            // 
            this.Col_Expect.Text = "期号";
            this.Col_Expect.Width = 90;
            // 
            // Col_Code
            // 
            this.Col_Code.Text = "开奖号码";
            this.Col_Code.Width = 190;
            // 
            // Lst_Alarm
            // 
            this.Lst_Alarm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Lst_Alarm.Location = new System.Drawing.Point(0, 361);
            this.Lst_Alarm.Name = "Lst_Alarm";
            this.Lst_Alarm.Size = new System.Drawing.Size(300, 100);
            this.Lst_Alarm.TabIndex = 2;
            // 
            // Lbl_Current
            // 
            this.Lbl_Current.Dock = System.Windows.Forms.DockStyle.Top;
            this.Lbl_Current.Location = new System.Drawing.Point(0, 0);
            this.Lbl_Current.Name = "Lbl_Current";
            this.Lbl_Current.Size = new System.Drawing.Size(300, 36);
            this.Lbl_Current.TabIndex = 0;
            this.Lbl_Current.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Pnl_Plan
            // 
            this.Pnl_Plan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Plan.Location = new System.Drawing.Point(300, 59);
            this.Pnl_Plan.Name = "Pnl_Plan";
            this.Pnl_Plan.Size = new System.Drawing.Size(790, 461);
            this.Pnl_Plan.TabIndex = 3;
            // 
            // Tmr_CountDown
            // 
            this.Tmr_CountDown.Interval = 1000;
            this.Tmr_CountDown.Tick += new System.EventHandler(this.Tmr_CountDown_Tick);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 520);
            this.Controls.Add(this.Pnl_Plan);
            this.Controls.Add(this.Pnl_Left);
            this.Controls.Add(this.Pnl_Top);
            this.Controls.Add(this.Mnu_Main);
            this.MainMenuStrip = this.Mnu_Main;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "彩八仙人工计划验证软件";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindow_FormClosed);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.Mnu_Main.ResumeLayout(false);
            this.Mnu_Main.PerformLayout();
            this.Pnl_Top.ResumeLayout(false);
            this.Pnl_Top.PerformLayout();
            this.Pnl_Left.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip Mnu_Main;
        private System.Windows.Forms.ToolStripMenuItem Mnu_System;
        private System.Windows.Forms.ToolStripMenuItem Mnu_Information;
        private System.Windows.Forms.ToolStripMenuItem Mnu_User;
        private System.Windows.Forms.ToolStripMenuItem Mnu_Register;
        private System.Windows.Forms.ToolStripMenuItem Mnu_Recover;
        private System.Windows.Forms.ToolStripMenuItem Mnu_Modify;
        private System.Windows.Forms.ToolStripMenuItem Mnu_Tools;
        private System.Windows.Forms.ToolStripMenuItem Mnu_TB;
        private System.Windows.Forms.ToolStripMenuItem Mnu_BeiTou;
        private System.Windows.Forms.ToolStripMenuItem Mnu_ViewPlan;
        private System.Windows.Forms.Panel Pnl_Top;
        private System.Windows.Forms.Label Lbl_Lottery;
        private System.Windows.Forms.ComboBox Cmb_Lottery;
        private System.Windows.Forms.CheckBox Ckb_Automation;
        private System.Windows.Forms.Label Lbl_State;
        private System.Windows.Forms.Label Lbl_NextExpect;
        private System.Windows.Forms.Label Lbl_PlanID;
        private System.Windows.Forms.TextBox Txt_PlanID;
        private System.Windows.Forms.Panel Pnl_Left;
        private System.Windows.Forms.Label Lbl_Current;
        private System.Windows.Forms.ListView Lvw_Data;
        private System.Windows.Forms.ColumnHeader Col_Expect;
        private System.Windows.Forms.ColumnHeader Col_Code;
        private System.Windows.Forms.ListBox Lst_Alarm;
        private System.Windows.Forms.Panel Pnl_Plan;
        private System.Windows.Forms.Timer Tmr_CountDown;
    }
}
