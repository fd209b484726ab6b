namespace IntelligentPlanning
{
    partial class FrmProgress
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
            this.Lbl_Hint = new System.Windows.Forms.Label();
            this.Pgb_Value = new System.Windows.Forms.ProgressBar();
            this.Btn_Break = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lbl_Hint
            // 
            this.Lbl_Hint.Location = new System.Drawing.Point(12, 12);
            this.Lbl_Hint.Name = "Lbl_Hint";
            this.Lbl_Hint.Size = new System.Drawing.Size(356, 20);
            this.Lbl_Hint.TabIndex = 0;
            this.Lbl_Hint.Text = "正在处理，请稍候...";
            // 
            // Pgb_Value
            // 
            this.Pgb_Value.Location = new System.Drawing.Point(12, 38);
            this.Pgb_Value.Name = "Pgb_Value";
            this.Pgb_Value.Size = new System.Drawing.Size(356, 20);
            this.Pgb_Value.TabIndex = 1;
            this.Pgb_Value.Visible = false;
            // 
            // Btn_Break
            // 
            this.Btn_Break.Location = new System.Drawing.Point(286, 64);
            this.Btn_Break.Name = "Btn_Break";
            this.Btn_Break.Size = new System.Drawing.Size(82, 30);
            this.Btn_Break.TabIndex = 2;
            this.Btn_Break.UseVisualStyleBackColor = true;
            this.Btn_Break.Click += new System.EventHandler(this.Btn_Break_Click);
            // 
            // FrmProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 106);
            this.Controls.Add(this.Lbl_Hint);
            this.Controls.Add(this.Pgb_Value);
            this.Controls.Add(this.Btn_Break);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "进度提示";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmProgress_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label Lbl_Hint;
        private System.Windows.Forms.ProgressBar Pgb_Value;
        private System.Windows.Forms.Button Btn_Break;
    }
}
