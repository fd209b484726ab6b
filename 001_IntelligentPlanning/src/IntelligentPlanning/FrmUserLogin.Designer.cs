namespace IntelligentPlanning
{
    partial class FrmUserLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUserLogin));
            this.Ckb_Ok = new System.Windows.Forms.Button();
            this.Pnl_Main = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_mobile = new System.Windows.Forms.TextBox();
            this.Txt_PW2 = new IntelligentPlanning.CustomControls.TextboxButton();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_qqmail = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_NickName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Txt_PW = new IntelligentPlanning.CustomControls.TextboxButton();
            this.Txt_ID = new IntelligentPlanning.CustomControls.TextboxButton();
            this.Lbl_PW = new System.Windows.Forms.Label();
            this.Lbl_ID = new System.Windows.Forms.Label();
            this.Pnl_Bottom = new System.Windows.Forms.Panel();
            this.Ckb_Cancel = new System.Windows.Forms.Button();
            this.Pnl_Main.SuspendLayout();
            this.Pnl_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ckb_Ok
            // 
            this.Ckb_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_Ok.FlatAppearance.BorderSize = 0;
            this.Ckb_Ok.Image = global::IntelligentPlanning.Properties.Resources.OkRound;
            this.Ckb_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Ok.Location = new System.Drawing.Point(143, 6);
            this.Ckb_Ok.Name = "Ckb_Ok";
            this.Ckb_Ok.Size = new System.Drawing.Size(82, 25);
            this.Ckb_Ok.TabIndex = 7;
            this.Ckb_Ok.Text = "确认注册";
            this.Ckb_Ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Ok.UseVisualStyleBackColor = true;
            this.Ckb_Ok.Click += new System.EventHandler(this.Ckb_Ok_Click);
            // 
            // Pnl_Main
            // 
            this.Pnl_Main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pnl_Main.Controls.Add(this.label5);
            this.Pnl_Main.Controls.Add(this.txt_mobile);
            this.Pnl_Main.Controls.Add(this.webBrowser1);
            this.Pnl_Main.Controls.Add(this.label4);
            this.Pnl_Main.Controls.Add(this.label3);
            this.Pnl_Main.Controls.Add(this.txt_qqmail);
            this.Pnl_Main.Controls.Add(this.label2);
            this.Pnl_Main.Controls.Add(this.Txt_PW2);
            this.Pnl_Main.Controls.Add(this.txt_NickName);
            this.Pnl_Main.Controls.Add(this.label1);
            this.Pnl_Main.Controls.Add(this.Txt_PW);
            this.Pnl_Main.Controls.Add(this.Txt_ID);
            this.Pnl_Main.Controls.Add(this.Lbl_PW);
            this.Pnl_Main.Controls.Add(this.Lbl_ID);
            this.Pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Main.Name = "Pnl_Main";
            this.Pnl_Main.Size = new System.Drawing.Size(491, 253);
            this.Pnl_Main.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 198);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 17);
            this.label5.TabIndex = 32;
            this.label5.Text = "手机号码：";
            // 
            // txt_mobile
            // 
            this.txt_mobile.Location = new System.Drawing.Point(83, 194);
            this.txt_mobile.Name = "txt_mobile";
            this.txt_mobile.Size = new System.Drawing.Size(198, 23);
            this.txt_mobile.TabIndex = 6;
            // 
            // Txt_PW2
            // 
            this.Txt_PW2.ButtonImage = global::IntelligentPlanning.Properties.Resources.Keyboard;
            this.Txt_PW2.Location = new System.Drawing.Point(83, 120);
            this.Txt_PW2.Name = "Txt_PW2";
            this.Txt_PW2.PasswordChar = '*';
            this.Txt_PW2.Size = new System.Drawing.Size(198, 23);
            this.Txt_PW2.TabIndex = 4;
            this.Txt_PW2.ButtonClick += new System.EventHandler<System.EventArgs>(this.Txt_ButtonClick);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(287, 10);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(197, 207);
            this.webBrowser1.TabIndex = 30;
            this.webBrowser1.Url = new System.Uri(global::IntelligentPlanning.Properties.Resources.String, System.UriKind.Relative);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(8, 229);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(447, 17);
            this.label4.TabIndex = 29;
            this.label4.Text = "说明:昵称 为人工计划的名称，注册后无法修改。手机号用来取回密码，谨慎填写！";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 17);
            this.label3.TabIndex = 28;
            this.label3.Text = "QQ邮箱：";
            // 
            // txt_qqmail
            // 
            this.txt_qqmail.Location = new System.Drawing.Point(83, 158);
            this.txt_qqmail.Name = "txt_qqmail";
            this.txt_qqmail.Size = new System.Drawing.Size(198, 23);
            this.txt_qqmail.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 26;
            this.label2.Text = "昵   称：";
            // 
            // txt_NickName
            // 
            this.txt_NickName.Location = new System.Drawing.Point(83, 47);
            this.txt_NickName.Name = "txt_NickName";
            this.txt_NickName.Size = new System.Drawing.Size(198, 23);
            this.txt_NickName.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 23;
            this.label1.Text = "确认密码：";
            // 
            // Txt_PW
            // 
            this.Txt_PW.ButtonImage = global::IntelligentPlanning.Properties.Resources.Keyboard;
            this.Txt_PW.Location = new System.Drawing.Point(83, 83);
            this.Txt_PW.Name = "Txt_PW";
            this.Txt_PW.PasswordChar = '*';
            this.Txt_PW.Size = new System.Drawing.Size(198, 23);
            this.Txt_PW.TabIndex = 3;
            this.Txt_PW.ButtonClick += new System.EventHandler<System.EventArgs>(this.Txt_ButtonClick);
            // 
            // Txt_ID
            // 
            this.Txt_ID.ButtonImage = global::IntelligentPlanning.Properties.Resources.Keyboard;
            this.Txt_ID.Location = new System.Drawing.Point(83, 12);
            this.Txt_ID.Name = "Txt_ID";
            this.Txt_ID.Size = new System.Drawing.Size(198, 23);
            this.Txt_ID.TabIndex = 1;
            this.Txt_ID.ButtonClick += new System.EventHandler<System.EventArgs>(this.Txt_ButtonClick);
            // 
            // Lbl_PW
            // 
            this.Lbl_PW.AutoSize = true;
            this.Lbl_PW.Location = new System.Drawing.Point(18, 86);
            this.Lbl_PW.Name = "Lbl_PW";
            this.Lbl_PW.Size = new System.Drawing.Size(56, 17);
            this.Lbl_PW.TabIndex = 2;
            this.Lbl_PW.Text = "密   码：";
            // 
            // Lbl_ID
            // 
            this.Lbl_ID.AutoSize = true;
            this.Lbl_ID.Location = new System.Drawing.Point(18, 15);
            this.Lbl_ID.Name = "Lbl_ID";
            this.Lbl_ID.Size = new System.Drawing.Size(56, 17);
            this.Lbl_ID.TabIndex = 0;
            this.Lbl_ID.Text = "用户名：";
            // 
            // Pnl_Bottom
            // 
            this.Pnl_Bottom.Controls.Add(this.Ckb_Cancel);
            this.Pnl_Bottom.Controls.Add(this.Ckb_Ok);
            this.Pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pnl_Bottom.Location = new System.Drawing.Point(0, 253);
            this.Pnl_Bottom.Name = "Pnl_Bottom";
            this.Pnl_Bottom.Size = new System.Drawing.Size(491, 35);
            this.Pnl_Bottom.TabIndex = 10;
            // 
            // Ckb_Cancel
            // 
            this.Ckb_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_Cancel.FlatAppearance.BorderSize = 0;
            this.Ckb_Cancel.Image = global::IntelligentPlanning.Properties.Resources.CancelRound;
            this.Ckb_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Cancel.Location = new System.Drawing.Point(243, 6);
            this.Ckb_Cancel.Name = "Ckb_Cancel";
            this.Ckb_Cancel.Size = new System.Drawing.Size(82, 25);
            this.Ckb_Cancel.TabIndex = 8;
            this.Ckb_Cancel.Text = "关闭注册";
            this.Ckb_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Cancel.UseVisualStyleBackColor = true;
            this.Ckb_Cancel.Click += new System.EventHandler(this.Ckb_Cancel_Click);
            // 
            // FrmUserLogin
            // 
            this.AcceptButton = this.Ckb_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 288);
            this.Controls.Add(this.Pnl_Main);
            this.Controls.Add(this.Pnl_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUserLogin";
            this.Text = "新用户注册";
            this.Load += new System.EventHandler(this.FrmUserLogin_Load);
            this.Pnl_Main.ResumeLayout(false);
            this.Pnl_Main.PerformLayout();
            this.Pnl_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button Ckb_Ok;

        private System.Windows.Forms.Panel Pnl_Main;
        private System.Windows.Forms.Label Lbl_PW;
        private System.Windows.Forms.Label Lbl_ID;
        private System.Windows.Forms.Button Ckb_Cancel;

        public static string LoginID = "";
        public static string LoginName = "";
        public static string NickName = "";
        private IntelligentPlanning.CustomControls.TextboxButton Txt_PW;
        private IntelligentPlanning.CustomControls.TextboxButton Txt_ID;
        private System.Windows.Forms.Panel Pnl_Bottom;
        private System.Windows.Forms.TextBox txt_NickName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_qqmail;
        private System.Windows.Forms.Label label2;
        private IntelligentPlanning.CustomControls.TextboxButton Txt_PW2;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_mobile;

    }
}
