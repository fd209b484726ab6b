namespace IntelligentPlanning
{
    partial class GSJH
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
            this.Tab_Plans = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // Tab_Plans
            // 
            this.Tab_Plans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab_Plans.Location = new System.Drawing.Point(0, 0);
            this.Tab_Plans.Name = "Tab_Plans";
            this.Tab_Plans.SelectedIndex = 0;
            this.Tab_Plans.Size = new System.Drawing.Size(790, 461);
            this.Tab_Plans.TabIndex = 0;
            this.Tab_Plans.SelectedIndexChanged += new System.EventHandler(this.Tab_Plans_SelectedIndexChanged);
            // 
            // GSJH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 461);
            this.Controls.Add(this.Tab_Plans);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GSJH";
            this.Text = "公式计划";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GSJH_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl Tab_Plans;
    }
}
