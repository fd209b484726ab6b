namespace IntelligentPlanning
{
    partial class FrmViewPlanRow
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
            this.Pnl_Template = new System.Windows.Forms.Panel();
            this.Pnl_PlanMain = new System.Windows.Forms.Panel();
            this.Txl_Mode = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Txl_Money = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Txl_Number = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Txl_Times = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Txl_Index = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Txl_UploadTime = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Pnl_PlanMainLeft = new System.Windows.Forms.Panel();
            this.Txl_Gain = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Txl_Cycle = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Txl_EndExpect = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Txl_BeginExpect = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Txl_Play = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Txl_ID = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Pnl_PlanBottom = new System.Windows.Forms.Panel();
            this.Txl_Value = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Txl_State = new IntelligentPlanning.CustomControls.TextboxLable();
            this.Pnl_Bottom = new System.Windows.Forms.Panel();
            this.Ckb_Copy = new System.Windows.Forms.CheckBox();
            this.Pnl_Template.SuspendLayout();
            this.Pnl_PlanMain.SuspendLayout();
            this.Pnl_PlanMainLeft.SuspendLayout();
            this.Pnl_PlanBottom.SuspendLayout();
            this.Pnl_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pnl_Template
            // 
            this.Pnl_Template.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Template.Controls.Add(this.Pnl_PlanMain);
            this.Pnl_Template.Controls.Add(this.Pnl_PlanMainLeft);
            this.Pnl_Template.Controls.Add(this.Pnl_PlanBottom);
            this.Pnl_Template.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Template.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Template.Name = "Pnl_Template";
            this.Pnl_Template.Size = new System.Drawing.Size(594, 671);
            this.Pnl_Template.TabIndex = 2;
            // 
            // Pnl_PlanMain
            // 
            this.Pnl_PlanMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_PlanMain.Controls.Add(this.Txl_Mode);
            this.Pnl_PlanMain.Controls.Add(this.Txl_Money);
            this.Pnl_PlanMain.Controls.Add(this.Txl_Number);
            this.Pnl_PlanMain.Controls.Add(this.Txl_Times);
            this.Pnl_PlanMain.Controls.Add(this.Txl_Index);
            this.Pnl_PlanMain.Controls.Add(this.Txl_UploadTime);
            this.Pnl_PlanMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_PlanMain.Location = new System.Drawing.Point(250, 0);
            this.Pnl_PlanMain.Name = "Pnl_PlanMain";
            this.Pnl_PlanMain.Size = new System.Drawing.Size(342, 161);
            this.Pnl_PlanMain.TabIndex = 1;
            // 
            // Txl_Mode
            // 
            this.Txl_Mode.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_Mode.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_Mode.Hint = "奖金模式";
            this.Txl_Mode.Location = new System.Drawing.Point(0, 135);
            this.Txl_Mode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_Mode.Name = "Txl_Mode";
            this.Txl_Mode.Size = new System.Drawing.Size(340, 27);
            this.Txl_Mode.TabIndex = 11;
            this.Txl_Mode.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Txl_Money
            // 
            this.Txl_Money.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_Money.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_Money.Hint = "当期投入";
            this.Txl_Money.Location = new System.Drawing.Point(0, 108);
            this.Txl_Money.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_Money.Name = "Txl_Money";
            this.Txl_Money.Size = new System.Drawing.Size(340, 27);
            this.Txl_Money.TabIndex = 10;
            this.Txl_Money.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Txl_Number
            // 
            this.Txl_Number.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_Number.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_Number.Hint = "注数";
            this.Txl_Number.Location = new System.Drawing.Point(0, 81);
            this.Txl_Number.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_Number.Name = "Txl_Number";
            this.Txl_Number.Size = new System.Drawing.Size(340, 27);
            this.Txl_Number.TabIndex = 9;
            this.Txl_Number.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Txl_Times
            // 
            this.Txl_Times.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_Times.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_Times.Hint = "倍投";
            this.Txl_Times.Location = new System.Drawing.Point(0, 54);
            this.Txl_Times.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_Times.Name = "Txl_Times";
            this.Txl_Times.Size = new System.Drawing.Size(340, 27);
            this.Txl_Times.TabIndex = 8;
            this.Txl_Times.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Txl_Index
            // 
            this.Txl_Index.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_Index.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_Index.Hint = "位置";
            this.Txl_Index.Location = new System.Drawing.Point(0, 27);
            this.Txl_Index.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_Index.Name = "Txl_Index";
            this.Txl_Index.Size = new System.Drawing.Size(340, 27);
            this.Txl_Index.TabIndex = 7;
            this.Txl_Index.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Txl_UploadTime
            // 
            this.Txl_UploadTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_UploadTime.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_UploadTime.Hint = "添加时间";
            this.Txl_UploadTime.Location = new System.Drawing.Point(0, 0);
            this.Txl_UploadTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_UploadTime.Name = "Txl_UploadTime";
            this.Txl_UploadTime.Size = new System.Drawing.Size(340, 27);
            this.Txl_UploadTime.TabIndex = 6;
            this.Txl_UploadTime.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Pnl_PlanMainLeft
            // 
            this.Pnl_PlanMainLeft.Controls.Add(this.Txl_Gain);
            this.Pnl_PlanMainLeft.Controls.Add(this.Txl_Cycle);
            this.Pnl_PlanMainLeft.Controls.Add(this.Txl_EndExpect);
            this.Pnl_PlanMainLeft.Controls.Add(this.Txl_BeginExpect);
            this.Pnl_PlanMainLeft.Controls.Add(this.Txl_Play);
            this.Pnl_PlanMainLeft.Controls.Add(this.Txl_ID);
            this.Pnl_PlanMainLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.Pnl_PlanMainLeft.Location = new System.Drawing.Point(0, 0);
            this.Pnl_PlanMainLeft.Name = "Pnl_PlanMainLeft";
            this.Pnl_PlanMainLeft.Size = new System.Drawing.Size(250, 161);
            this.Pnl_PlanMainLeft.TabIndex = 0;
            // 
            // Txl_Gain
            // 
            this.Txl_Gain.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_Gain.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_Gain.Hint = "盈亏";
            this.Txl_Gain.Location = new System.Drawing.Point(0, 135);
            this.Txl_Gain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_Gain.Name = "Txl_Gain";
            this.Txl_Gain.Size = new System.Drawing.Size(250, 27);
            this.Txl_Gain.TabIndex = 5;
            this.Txl_Gain.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Txl_Cycle
            // 
            this.Txl_Cycle.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_Cycle.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_Cycle.Hint = "计划期";
            this.Txl_Cycle.Location = new System.Drawing.Point(0, 108);
            this.Txl_Cycle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_Cycle.Name = "Txl_Cycle";
            this.Txl_Cycle.Size = new System.Drawing.Size(250, 27);
            this.Txl_Cycle.TabIndex = 4;
            this.Txl_Cycle.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Txl_EndExpect
            // 
            this.Txl_EndExpect.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_EndExpect.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_EndExpect.Hint = "结束期";
            this.Txl_EndExpect.Location = new System.Drawing.Point(0, 81);
            this.Txl_EndExpect.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_EndExpect.Name = "Txl_EndExpect";
            this.Txl_EndExpect.Size = new System.Drawing.Size(250, 27);
            this.Txl_EndExpect.TabIndex = 3;
            this.Txl_EndExpect.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Txl_BeginExpect
            // 
            this.Txl_BeginExpect.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_BeginExpect.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_BeginExpect.Hint = "开始期";
            this.Txl_BeginExpect.Location = new System.Drawing.Point(0, 54);
            this.Txl_BeginExpect.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_BeginExpect.Name = "Txl_BeginExpect";
            this.Txl_BeginExpect.Size = new System.Drawing.Size(250, 27);
            this.Txl_BeginExpect.TabIndex = 2;
            this.Txl_BeginExpect.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Txl_Play
            // 
            this.Txl_Play.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_Play.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_Play.Hint = "玩法";
            this.Txl_Play.Location = new System.Drawing.Point(0, 27);
            this.Txl_Play.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_Play.Name = "Txl_Play";
            this.Txl_Play.Size = new System.Drawing.Size(250, 27);
            this.Txl_Play.TabIndex = 1;
            this.Txl_Play.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Txl_ID
            // 
            this.Txl_ID.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_ID.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_ID.Hint = "所有人";
            this.Txl_ID.Location = new System.Drawing.Point(0, 0);
            this.Txl_ID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_ID.Name = "Txl_ID";
            this.Txl_ID.Size = new System.Drawing.Size(250, 27);
            this.Txl_ID.TabIndex = 0;
            this.Txl_ID.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Pnl_PlanBottom
            // 
            this.Pnl_PlanBottom.Controls.Add(this.Txl_Value);
            this.Pnl_PlanBottom.Controls.Add(this.Txl_State);
            this.Pnl_PlanBottom.Controls.Add(this.Pnl_Bottom);
            this.Pnl_PlanBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pnl_PlanBottom.Location = new System.Drawing.Point(0, 161);
            this.Pnl_PlanBottom.Name = "Pnl_PlanBottom";
            this.Pnl_PlanBottom.Size = new System.Drawing.Size(592, 508);
            this.Pnl_PlanBottom.TabIndex = 0;
            // 
            // Txl_Value
            // 
            this.Txl_Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txl_Value.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_Value.Hint = "计划内容";
            this.Txl_Value.Location = new System.Drawing.Point(0, 27);
            this.Txl_Value.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_Value.Name = "Txl_Value";
            this.Txl_Value.Size = new System.Drawing.Size(592, 446);
            this.Txl_Value.TabIndex = 7;
            this.Txl_Value.Value = "读取中...";
            // 
            // Txl_State
            // 
            this.Txl_State.Dock = System.Windows.Forms.DockStyle.Top;
            this.Txl_State.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.Txl_State.Hint = "状态";
            this.Txl_State.Location = new System.Drawing.Point(0, 0);
            this.Txl_State.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txl_State.Name = "Txl_State";
            this.Txl_State.Size = new System.Drawing.Size(592, 27);
            this.Txl_State.TabIndex = 6;
            this.Txl_State.Value = global::IntelligentPlanning.Properties.Resources.String;
            // 
            // Pnl_Bottom
            // 
            this.Pnl_Bottom.Controls.Add(this.Ckb_Copy);
            this.Pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pnl_Bottom.Location = new System.Drawing.Point(0, 473);
            this.Pnl_Bottom.Name = "Pnl_Bottom";
            this.Pnl_Bottom.Size = new System.Drawing.Size(592, 35);
            this.Pnl_Bottom.TabIndex = 8;
            // 
            // Ckb_Copy
            // 
            this.Ckb_Copy.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_Copy.AutoCheck = false;
            this.Ckb_Copy.FlatAppearance.BorderSize = 0;
            this.Ckb_Copy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_Copy.Image = global::IntelligentPlanning.Properties.Resources.Copy;
            this.Ckb_Copy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Copy.Location = new System.Drawing.Point(475, 5);
            this.Ckb_Copy.Name = "Ckb_Copy";
            this.Ckb_Copy.Size = new System.Drawing.Size(110, 25);
            this.Ckb_Copy.TabIndex = 133;
            this.Ckb_Copy.Text = "复制计划内容";
            this.Ckb_Copy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Copy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Copy.UseVisualStyleBackColor = true;
            this.Ckb_Copy.Click += new System.EventHandler(this.Ckb_Copy_Click);
            // 
            // FrmViewPlanRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 671);
            this.Controls.Add(this.Pnl_Template);
            this.Name = "FrmViewPlanRow";
            this.Text = "计划详情";
            this.Load += new System.EventHandler(this.FrmViewPlanRow_Load);
            this.Pnl_Template.ResumeLayout(false);
            this.Pnl_PlanMain.ResumeLayout(false);
            this.Pnl_PlanMainLeft.ResumeLayout(false);
            this.Pnl_PlanBottom.ResumeLayout(false);
            this.Pnl_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel Pnl_Template;
        private System.Windows.Forms.Panel Pnl_PlanMain;
        private System.Windows.Forms.Panel Pnl_PlanBottom;
        private System.Windows.Forms.Panel Pnl_PlanMainLeft;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_Mode;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_Money;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_Number;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_Times;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_Index;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_UploadTime;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_Gain;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_Cycle;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_EndExpect;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_BeginExpect;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_Play;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_ID;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_Value;
        private IntelligentPlanning.CustomControls.TextboxLable Txl_State;
        private System.Windows.Forms.Panel Pnl_Bottom;
        private System.Windows.Forms.CheckBox Ckb_Copy;
    }
}
