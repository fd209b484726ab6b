namespace IntelligentPlanning
{
    partial class PlanOuter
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
            this.Txt_Plan = new System.Windows.Forms.TextBox();
            this.Pnl_Bottom = new System.Windows.Forms.Panel();
            this.Ckb_Copy = new System.Windows.Forms.Button();
            this.Tmr_Refresh = new System.Windows.Forms.Timer(this.components);
            this.Pnl_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // Txt_Plan
            // 
            this.Txt_Plan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_Plan.Location = new System.Drawing.Point(0, 0);
            this.Txt_Plan.Multiline = true;
            this.Txt_Plan.Name = "Txt_Plan";
            this.Txt_Plan.ReadOnly = true;
            this.Txt_Plan.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_Plan.Size = new System.Drawing.Size(560, 265);
            this.Txt_Plan.TabIndex = 0;
            this.Txt_Plan.TabStop = false;
            // 
            // Pnl_Bottom
            // 
            this.Pnl_Bottom.Controls.Add(this.Ckb_Copy);
            this.Pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pnl_Bottom.Location = new System.Drawing.Point(0, 265);
            this.Pnl_Bottom.Name = "Pnl_Bottom";
            this.Pnl_Bottom.Size = new System.Drawing.Size(560, 35);
            this.Pnl_Bottom.TabIndex = 1;
            // 
            // Ckb_Copy
            // 
            this.Ckb_Copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_Copy.Location = new System.Drawing.Point(468, 5);
            this.Ckb_Copy.Name = "Ckb_Copy";
            this.Ckb_Copy.Size = new System.Drawing.Size(82, 25);
            this.Ckb_Copy.TabIndex = 0;
            this.Ckb_Copy.Text = "复制计划";
            this.Ckb_Copy.UseVisualStyleBackColor = true;
            this.Ckb_Copy.Click += new System.EventHandler(this.Ckb_Copy_Click);
            // 
            // Tmr_Refresh
            // 
            this.Tmr_Refresh.Enabled = true;
            this.Tmr_Refresh.Interval = 1000;
            this.Tmr_Refresh.Tick += new System.EventHandler(this.Tmr_Refresh_Tick);
            // 
            // PlanOuter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.Controls.Add(this.Txt_Plan);
            this.Controls.Add(this.Pnl_Bottom);
            this.Name = "PlanOuter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "计划外接";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PlanOuter_FormClosed);
            this.Pnl_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Txt_Plan;
        private System.Windows.Forms.Panel Pnl_Bottom;
        private System.Windows.Forms.Button Ckb_Copy;
        private System.Windows.Forms.Timer Tmr_Refresh;
    }
}
