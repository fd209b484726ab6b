namespace IntelligentPlanning
{
	partial class FrmRecover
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRecover));
			this.Ckb_Ok = new System.Windows.Forms.Button();
			this.Pnl_Main = new System.Windows.Forms.Panel();
			this.btn_Email = new System.Windows.Forms.Button();
			this.Txt_UName = new IntelligentPlanning.CustomControls.TextboxButton();
			this.label2 = new System.Windows.Forms.Label();
			this.Txt_Code = new IntelligentPlanning.CustomControls.TextboxButton();
			this.label1 = new System.Windows.Forms.Label();
			this.Txt_PW = new IntelligentPlanning.CustomControls.TextboxButton();
			this.Lbl_PW = new System.Windows.Forms.Label();
			this.Ckb_Cancel = new System.Windows.Forms.Button();
			this.Pnl_Bottom = new System.Windows.Forms.Panel();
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
			this.Ckb_Ok.Location = new System.Drawing.Point(115, 5);
			this.Ckb_Ok.Name = "Ckb_Ok";
			this.Ckb_Ok.Size = new System.Drawing.Size(82, 25);
			this.Ckb_Ok.TabIndex = 14;
			this.Ckb_Ok.Text = "确认修改";
			this.Ckb_Ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Ckb_Ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Ckb_Ok.UseVisualStyleBackColor = true;
			this.Ckb_Ok.Click += new System.EventHandler(this.Ckb_Ok_Click);
			// 
			// Pnl_Main
			// 
			this.Pnl_Main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Pnl_Main.Controls.Add(this.btn_Email);
			this.Pnl_Main.Controls.Add(this.Txt_UName);
			this.Pnl_Main.Controls.Add(this.label2);
			this.Pnl_Main.Controls.Add(this.Txt_Code);
			this.Pnl_Main.Controls.Add(this.label1);
			this.Pnl_Main.Controls.Add(this.Txt_PW);
			this.Pnl_Main.Controls.Add(this.Lbl_PW);
			this.Pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Pnl_Main.Location = new System.Drawing.Point(0, 0);
			this.Pnl_Main.Name = "Pnl_Main";
			this.Pnl_Main.Size = new System.Drawing.Size(392, 135);
			this.Pnl_Main.TabIndex = 0;
			// 
			// btn_Email
			// 
			this.btn_Email.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Email.FlatAppearance.BorderSize = 0;
			this.btn_Email.Image = global::IntelligentPlanning.Properties.Resources.TemplatePress;
			this.btn_Email.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_Email.Location = new System.Drawing.Point(303, 14);
			this.btn_Email.Name = "btn_Email";
			this.btn_Email.Size = new System.Drawing.Size(82, 25);
			this.btn_Email.TabIndex = 29;
			this.btn_Email.Text = "发送邮件";
			this.btn_Email.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_Email.UseVisualStyleBackColor = true;
			this.btn_Email.Click += new System.EventHandler(this.btn_Email_Click);
			// 
			// Txt_UName
			// 
			this.Txt_UName.ButtonImage = global::IntelligentPlanning.Properties.Resources.Keyboard;
			this.Txt_UName.Location = new System.Drawing.Point(83, 15);
			this.Txt_UName.Name = "Txt_UName";
			this.Txt_UName.Size = new System.Drawing.Size(198, 23);
			this.Txt_UName.TabIndex = 11;
			this.Txt_UName.ButtonClick += new System.EventHandler<System.EventArgs>(this.Txt_ButtonClick);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(22, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 17);
			this.label2.TabIndex = 28;
			this.label2.Text = "用 户 名：";
			// 
			// Txt_Code
			// 
			this.Txt_Code.ButtonImage = global::IntelligentPlanning.Properties.Resources.Keyboard;
			this.Txt_Code.Location = new System.Drawing.Point(83, 90);
			this.Txt_Code.Name = "Txt_Code";
			this.Txt_Code.Size = new System.Drawing.Size(198, 23);
			this.Txt_Code.TabIndex = 13;
			this.Txt_Code.ButtonClick += new System.EventHandler<System.EventArgs>(this.Txt_ButtonClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 93);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 17);
			this.label1.TabIndex = 23;
			this.label1.Text = "验 证 码：";
			// 
			// Txt_PW
			// 
			this.Txt_PW.ButtonImage = global::IntelligentPlanning.Properties.Resources.Keyboard;
			this.Txt_PW.Location = new System.Drawing.Point(83, 53);
			this.Txt_PW.Name = "Txt_PW";
			this.Txt_PW.PasswordChar = '*';
			this.Txt_PW.Size = new System.Drawing.Size(198, 23);
			this.Txt_PW.TabIndex = 12;
			this.Txt_PW.ButtonClick += new System.EventHandler<System.EventArgs>(this.Txt_ButtonClick);
			// 
			// Lbl_PW
			// 
			this.Lbl_PW.AutoSize = true;
			this.Lbl_PW.Location = new System.Drawing.Point(22, 56);
			this.Lbl_PW.Name = "Lbl_PW";
			this.Lbl_PW.Size = new System.Drawing.Size(64, 17);
			this.Lbl_PW.TabIndex = 2;
			this.Lbl_PW.Text = "新 密 码：";
			// 
			// Ckb_Cancel
			// 
			this.Ckb_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Ckb_Cancel.FlatAppearance.BorderSize = 0;
			this.Ckb_Cancel.Image = global::IntelligentPlanning.Properties.Resources.CancelRound;
			this.Ckb_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Ckb_Cancel.Location = new System.Drawing.Point(215, 5);
			this.Ckb_Cancel.Name = "Ckb_Cancel";
			this.Ckb_Cancel.Size = new System.Drawing.Size(82, 25);
			this.Ckb_Cancel.TabIndex = 15;
			this.Ckb_Cancel.Text = "取消修改";
			this.Ckb_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Ckb_Cancel.UseVisualStyleBackColor = true;
			this.Ckb_Cancel.Click += new System.EventHandler(this.Ckb_Cancel_Click);
			// 
			// Pnl_Bottom
			// 
			this.Pnl_Bottom.Controls.Add(this.Ckb_Cancel);
			this.Pnl_Bottom.Controls.Add(this.Ckb_Ok);
			this.Pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Pnl_Bottom.Location = new System.Drawing.Point(0, 135);
			this.Pnl_Bottom.Name = "Pnl_Bottom";
			this.Pnl_Bottom.Size = new System.Drawing.Size(392, 35);
			this.Pnl_Bottom.TabIndex = 10;
			// 
			// FrmRecover
			// 
			this.AcceptButton = this.Ckb_Ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 170);
			this.Controls.Add(this.Pnl_Main);
			this.Controls.Add(this.Pnl_Bottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmRecover";
			this.Text = "用户找回密码";
			this.Pnl_Main.ResumeLayout(false);
			this.Pnl_Main.PerformLayout();
			this.Pnl_Bottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Panel Pnl_Main;
		private System.Windows.Forms.Label Lbl_PW;
		private System.Windows.Forms.Button Ckb_Cancel;
		private System.Windows.Forms.Button Ckb_Ok;
		private CustomControls.TextboxButton Txt_PW;
		private System.Windows.Forms.Panel Pnl_Bottom;
		private System.Windows.Forms.Label label1;
		private CustomControls.TextboxButton Txt_Code;
		private CustomControls.TextboxButton Txt_UName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btn_Email;
	}
}
