namespace IntelligentPlanning
{
    partial class FrmKeyboard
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
            this.Pnl_Keys = new System.Windows.Forms.Panel();
            this.Pnl_Bottom = new System.Windows.Forms.Panel();
            this.Ckb_Caps = new System.Windows.Forms.CheckBox();
            this.Btn_Back = new System.Windows.Forms.Button();
            this.Btn_Clear = new System.Windows.Forms.Button();
            this.Btn_Close = new System.Windows.Forms.Button();
            this.Pnl_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pnl_Keys
            // 
            this.Pnl_Keys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Keys.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Keys.Name = "Pnl_Keys";
            this.Pnl_Keys.Size = new System.Drawing.Size(440, 134);
            this.Pnl_Keys.TabIndex = 0;
            // 
            // Pnl_Bottom
            // 
            this.Pnl_Bottom.Controls.Add(this.Ckb_Caps);
            this.Pnl_Bottom.Controls.Add(this.Btn_Back);
            this.Pnl_Bottom.Controls.Add(this.Btn_Clear);
            this.Pnl_Bottom.Controls.Add(this.Btn_Close);
            this.Pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pnl_Bottom.Location = new System.Drawing.Point(0, 134);
            this.Pnl_Bottom.Name = "Pnl_Bottom";
            this.Pnl_Bottom.Size = new System.Drawing.Size(440, 36);
            this.Pnl_Bottom.TabIndex = 1;
            // 
            // Ckb_Caps
            // 
            this.Ckb_Caps.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_Caps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_Caps.Location = new System.Drawing.Point(5, 3);
            this.Ckb_Caps.Name = "Ckb_Caps";
            this.Ckb_Caps.Size = new System.Drawing.Size(70, 30);
            this.Ckb_Caps.TabIndex = 0;
            this.Ckb_Caps.TabStop = false;
            this.Ckb_Caps.Text = "大写";
            this.Ckb_Caps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Ckb_Caps.UseVisualStyleBackColor = true;
            this.Ckb_Caps.CheckedChanged += new System.EventHandler(this.Ckb_Caps_CheckedChanged);
            // 
            // Btn_Back
            // 
            this.Btn_Back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Back.Location = new System.Drawing.Point(209, 3);
            this.Btn_Back.Name = "Btn_Back";
            this.Btn_Back.Size = new System.Drawing.Size(70, 30);
            this.Btn_Back.TabIndex = 1;
            this.Btn_Back.TabStop = false;
            this.Btn_Back.Text = "退格";
            this.Btn_Back.UseVisualStyleBackColor = true;
            this.Btn_Back.Click += new System.EventHandler(this.Btn_Back_Click);
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Clear.Location = new System.Drawing.Point(287, 3);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(70, 30);
            this.Btn_Clear.TabIndex = 2;
            this.Btn_Clear.TabStop = false;
            this.Btn_Clear.Text = "清空";
            this.Btn_Clear.UseVisualStyleBackColor = true;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // Btn_Close
            // 
            this.Btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Close.Location = new System.Drawing.Point(365, 3);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(70, 30);
            this.Btn_Close.TabIndex = 3;
            this.Btn_Close.TabStop = false;
            this.Btn_Close.Text = "关闭";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // FrmKeyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Close;
            this.ClientSize = new System.Drawing.Size(440, 170);
            this.Controls.Add(this.Pnl_Keys);
            this.Controls.Add(this.Pnl_Bottom);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKeyboard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "软键盘";
            this.Pnl_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel Pnl_Keys;
        private System.Windows.Forms.Panel Pnl_Bottom;
        private System.Windows.Forms.CheckBox Ckb_Caps;
        private System.Windows.Forms.Button Btn_Back;
        private System.Windows.Forms.Button Btn_Clear;
        private System.Windows.Forms.Button Btn_Close;
    }
}
