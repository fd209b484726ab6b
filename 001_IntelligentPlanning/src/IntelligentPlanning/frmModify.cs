/*
 * A dialog for changing the signed-in account's password. The constructor rejects an account that
 * is not logged in, shows its name and wires the web service completion handler. The OK click
 * checks the three password boxes, disables itself, hashes the inputs and starts an asynchronous
 * ModifyUser call. The completion handler turns the service's string reply into closing the form
 * or a message, then re-enables the button. The keyboard buttons on the new and confirm boxes open
 * an on-screen keyboard placed just under the box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Management;
using System.Security.Cryptography;
using System.Text;


namespace IntelligentPlanning
{
    class FrmModify : ExForm
    {
        #region 字段定义

        /// <summary>
        /// Service proxy shared by the click handler and the completion callback; the OK button
        /// stays disabled until the callback runs, so only one request is in flight at a time.
        /// </summary>
        WebReference.ServiceCBX RegUser = new WebReference.ServiceCBX();
        ConfigurationStatus.AccountData myAccout = new ConfigurationStatus.AccountData();
        public static string LoginID = "";
        public static string LoginName = "";
        public static string NickName = "";

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmModify(ConfigurationStatus.AccountData Account)
        {
            myAccout = Account;

            InitializeComponent();

            // An empty ID or a false LoginStatus returns early, so the name label is never filled
            // and no completion handler is attached.
            if (Account.ID == "" || !Account.LoginStatus)
            {
                CommFunc.PublicMessageAll("登录状态异常，请重新登录后再进行修改。", "");
                this.Close();
                return;
            }
            LB_UserName.Text = Account.Name + "(" + Account.Nick + ")";
            RegUser.UserAgent = AppInfo.cUserAgent;
            RegUser.ModifyUserCompleted += new IntelligentPlanning.WebReference.ModifyUserCompletedEventHandler(ModifyUserCompleted);
        }

        #endregion 

        #region 方法函数

        /// <summary>
        /// 修改密码联网回调函数
        /// </summary>
        private void ModifyUserCompleted(object sender, WebReference.ModifyUserCompletedEventArgs e)
        {
            // Reading e.Result rethrows the request's error, so a failed call drops into the empty
            // catch and only re-enables the button.
            try
            {
                string vlResult = e.Result;
                // "True_" anywhere in the reply counts as success, and the form closes without
                // restoring the button.
                if (vlResult.IndexOf("True_") > -1)
                {
                    CommFunc.PublicMessageAll("修改密码成功。请牢记您的新密码。", "");
                    this.Close();
                    return;
                }

                // Exactly "False" gets a generic message; any other reply text is shown to the
                // user as it is.
                if (vlResult == "False")
                {
                    CommFunc.PublicMessageAll("修改异常。请联系管理员处理。", "");
                }
                else
                {
                    CommFunc.PublicMessageAll(vlResult, "");
                }
            }
            catch
            {
            }
            // Restores the button after any non-success so the user can retry.
            Ckb_Ok.Enabled = true;
            Ckb_Ok.Text = "确认修改";
        }

        private void FrmUserLogin_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region 用户界面事件处理

        /// <summary>
        /// 确认修改按钮事件处理
        /// </summary>
        private void Ckb_Ok_Click(object sender, EventArgs e)
        {
            // Text is trimmed before the length check, so "  abc12 " becomes "abc12", which has 5
            // characters and is rejected; the empty test is already covered by the length test.
            if (Txt_OPW.Text.Trim() == "" || Txt_OPW.Text.Trim().Length < 6)
            {
                CommFunc.PublicMessageAll("输入的旧密码不能为空,并且不能低于6位。", "");
                this.Txt_OPW.Focus();
                return;
            }
            if (Txt_PW.Text.Trim() == "" || Txt_PW.Text.Trim().Length < 6)
            {
                CommFunc.PublicMessageAll("输入新密码不能为空,并且不能低于6位。", "");
                this.Txt_PW.Focus();
                return;
            }
            if (Txt_PW2.Text.Trim() == "" || Txt_PW2.Text.Trim().Length < 6)
            {
                CommFunc.PublicMessageAll("确认密码不能为空,并且不能低于6位。", "");
                this.Txt_PW2.Focus();
                return;
            }

            // This compares the untrimmed text, so "secret1 " and "secret1" count as a mismatch,
            // although the hashes below use trimmed text.
            if (Txt_PW2.Text != Txt_PW.Text)
            {
                CommFunc.PublicMessageAll("确认密码和新密码不一致", "");
                this.Txt_PW.Focus();
                return;
            }

            // Disabling here blocks a second request until ModifyUserCompleted re-enables the
            // button.
            this.Ckb_Ok.Enabled = false;
            this.Ckb_Ok.Text = "修改中...";

            // Combined check value: the account ID, the hashed trimmed old password and a fixed
            // suffix, hashed again.
            string vlUPW = CommFunc.MD52(myAccout.ID + CommFunc.MD52(Txt_OPW.Text.Trim()) + "SALT_PLACEHOLDER");

            // The URL is reassigned only when AppInfo.DataUrl has changed, so a new server address
            // takes effect on the next click.
            if (this.RegUser.Url != AppInfo.DataUrl + "/API/ServiceCBX.asmx") this.RegUser.Url = AppInfo.DataUrl + "/API/ServiceCBX.asmx";
            // Returns at once; the reply arrives in ModifyUserCompleted.
            RegUser.ModifyUserAsync(myAccout.ID, CommFunc.MD52(Txt_OPW.Text.Trim()), CommFunc.MD52(Txt_PW.Text.Trim()), CommFunc.MD52(Txt_PW2.Text.Trim()), vlUPW);
        }

        /// <summary>
        /// 取消按钮事件处理
        /// </summary>
        private void Ckb_Cancel_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        #region 公用函数

        /// <summary>
        /// 中MD5加密
        /// </summary>
        /// <param name="ConvertString"></param>
        /// <returns></returns>
        public string MD52(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Encodes the text with the system code page and keeps hash bytes 4 to 11, the middle
            // 8 of 16. That gives a 23-character dashed string, which becomes 16 lowercase hex
            // characters.
            string t2 = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");
            t2 = t2.ToLower();
            return t2;
        }

        /// <summary>
        /// 将指定的字符串利用MD5算法加密
        /// </summary>
        ///<param name="encryptString">待加密的字符串</param>
        ///<returns>加密后的字符串</returns>
        public string MD5(string encryptString)
        {
            // Unlike MD52, this uses UTF-8 and all 16 bytes, giving 32 hex characters.
            byte[] result = Encoding.UTF8.GetBytes(encryptString);
            //构造一个MD5
            MD5 md5 = new MD5CryptoServiceProvider();
            //获取加密后的字符数组 
            byte[] output = md5.ComputeHash(result);
            //将加密后的密文输出成字符串

            return BitConverter.ToString(output).Replace("-", "").ToLower();
        }

        /// <summary>
        /// 开启注册页面
        /// </summary>
        private void Lbl_Login_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommFunc.OpenWeb("http://www.sample-portal.example/?do=reg");
        }

        /// <summary>
        /// 开启取回密码
        /// </summary>
        private void Lbl_GetPW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommFunc.OpenWeb(@"http://www.sample-portal.example/user/getpassword.asp");
        }
        #endregion

        /// <summary>
        /// 键盘窗口
        /// </summary>
        private void Txt_ButtonClick(object sender, EventArgs e)
        {
            // Expects the clicked button's parent to be the text box; otherwise vlTXT is null.
            Button vlButton = sender as Button;
            TextBox vlTXT = vlButton.Parent as TextBox;
            // Screen position below the box. With the form at (100,200), the panel at (0,0) and
            // Txt_PW at (83,83) with height 23, this gives X=163 and Y=335.
            int vlX = this.Location.X + this.Pnl_Main.Location.X + vlTXT.Location.X - 20;
            int vlY = this.Location.Y + this.Pnl_Main.Location.Y + vlTXT.Location.Y + vlTXT.Height + 29;
            FrmKeyboard vlFram = new FrmKeyboard(vlX, vlY, vlTXT);
            vlFram.ShowDialog();
            // After the modal keyboard closes, the caret moves to the end of the text and focus
            // returns to the box.
            vlTXT.Select(vlTXT.TextLength, 0);
            vlTXT.Focus();
        }

        #endregion

        #region Windows 窗体设计器生成的代码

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

       
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSystem));
            this.Ckb_Ok = new System.Windows.Forms.Button();
            this.Pnl_Main = new System.Windows.Forms.Panel();
            this.Txt_OPW = new IntelligentPlanning.CustomControls.TextboxButton();
            this.label2 = new System.Windows.Forms.Label();
            this.LB_UserName = new System.Windows.Forms.Label();
            this.Txt_PW2 = new IntelligentPlanning.CustomControls.TextboxButton();
            this.label1 = new System.Windows.Forms.Label();
            this.Txt_PW = new IntelligentPlanning.CustomControls.TextboxButton();
            this.Lbl_PW = new System.Windows.Forms.Label();
            this.Lbl_ID = new System.Windows.Forms.Label();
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
            this.Ckb_Ok.Location = new System.Drawing.Point(91, 5);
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
            this.Pnl_Main.Controls.Add(this.Txt_OPW);
            this.Pnl_Main.Controls.Add(this.label2);
            this.Pnl_Main.Controls.Add(this.LB_UserName);
            this.Pnl_Main.Controls.Add(this.Txt_PW2);
            this.Pnl_Main.Controls.Add(this.label1);
            this.Pnl_Main.Controls.Add(this.Txt_PW);
            this.Pnl_Main.Controls.Add(this.Lbl_PW);
            this.Pnl_Main.Controls.Add(this.Lbl_ID);
            this.Pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Main.Name = "Pnl_Main";
            this.Pnl_Main.Size = new System.Drawing.Size(339, 162);
            this.Pnl_Main.TabIndex = 0;
            // 
            // Txt_OPW
            // 
            this.Txt_OPW.ButtonImage = global::IntelligentPlanning.Properties.Resources.Keyboard;
            this.Txt_OPW.Location = new System.Drawing.Point(83, 45);
            this.Txt_OPW.Name = "Txt_OPW";
            this.Txt_OPW.PasswordChar = '*';
            this.Txt_OPW.Size = new System.Drawing.Size(198, 23);
            this.Txt_OPW.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 17);
            this.label2.TabIndex = 28;
            this.label2.Text = "旧 密 码：";
            // 
            // LB_UserName
            // 
            this.LB_UserName.AutoSize = true;
            this.LB_UserName.Location = new System.Drawing.Point(85, 15);
            this.LB_UserName.Name = "LB_UserName";
            this.LB_UserName.Size = new System.Drawing.Size(50, 17);
            this.LB_UserName.TabIndex = 27;
            this.LB_UserName.Text = "读取中..";
            // 
            // Txt_PW2
            // 
            this.Txt_PW2.ButtonImage = global::IntelligentPlanning.Properties.Resources.Keyboard;
            this.Txt_PW2.Location = new System.Drawing.Point(83, 120);
            this.Txt_PW2.Name = "Txt_PW2";
            this.Txt_PW2.PasswordChar = '*';
            this.Txt_PW2.Size = new System.Drawing.Size(198, 23);
            this.Txt_PW2.TabIndex = 13;
            this.Txt_PW2.ButtonClick += new System.EventHandler<EventArgs>(this.Txt_ButtonClick);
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
            this.Txt_PW.TabIndex = 12;
            this.Txt_PW.ButtonClick += new System.EventHandler<EventArgs>(this.Txt_ButtonClick);
            // 
            // Lbl_PW
            // 
            this.Lbl_PW.AutoSize = true;
            this.Lbl_PW.Location = new System.Drawing.Point(22, 86);
            this.Lbl_PW.Name = "Lbl_PW";
            this.Lbl_PW.Size = new System.Drawing.Size(64, 17);
            this.Lbl_PW.TabIndex = 2;
            this.Lbl_PW.Text = "新 密 码：";
            // 
            // Lbl_ID
            // 
            this.Lbl_ID.AutoSize = true;
            this.Lbl_ID.Location = new System.Drawing.Point(31, 15);
            this.Lbl_ID.Name = "Lbl_ID";
            this.Lbl_ID.Size = new System.Drawing.Size(56, 17);
            this.Lbl_ID.TabIndex = 0;
            this.Lbl_ID.Text = "用户名：";
            // 
            // Ckb_Cancel
            // 
            this.Ckb_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_Cancel.FlatAppearance.BorderSize = 0;
            this.Ckb_Cancel.Image = global::IntelligentPlanning.Properties.Resources.CancelRound;
            this.Ckb_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Cancel.Location = new System.Drawing.Point(191, 5);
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
            this.Pnl_Bottom.Location = new System.Drawing.Point(0, 162);
            this.Pnl_Bottom.Name = "Pnl_Bottom";
            this.Pnl_Bottom.Size = new System.Drawing.Size(339, 35);
            this.Pnl_Bottom.TabIndex = 10;
            // 
            // FrmModify
            // 
            this.AcceptButton = this.Ckb_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 197);
            this.Controls.Add(this.Pnl_Main);
            this.Controls.Add(this.Pnl_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmModify";
            this.Text = "用户修改密码";
            this.Load += new System.EventHandler(this.FrmUserLogin_Load);
            this.Pnl_Main.ResumeLayout(false);
            this.Pnl_Main.PerformLayout();
            this.Pnl_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region 类全局变量
        /// <summary>
        /// These controls are created and laid out in InitializeComponent, which must run before
        /// the constructor touches LB_UserName.
        /// </summary>
        private Panel Pnl_Main;
        private Label Lbl_PW;
        private Label Lbl_ID;
        private Button Ckb_Cancel;
        private Button Ckb_Ok;
        private CustomControls.TextboxButton Txt_PW;
        private Panel Pnl_Bottom;
        private Label label1;
        private CustomControls.TextboxButton Txt_PW2;
        private CustomControls.TextboxButton Txt_OPW;
        private Label label2;
        private Label LB_UserName; 
        #endregion
    }
} 
