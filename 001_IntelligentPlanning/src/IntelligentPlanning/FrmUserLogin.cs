/*
 * Runs the new-user registration dialog: the OK click checks each field, disables the button, and
 * starts an asynchronous RegUser2 web-service call. RegUserCompleted receives the reply. On
 * success it fills the static LoginID, LoginName and NickName fields and closes the dialog with
 * OK. On any other reply it shows a message and re-enables the button. The keyboard buttons on the
 * text boxes open an on-screen keyboard placed under the box.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Web;
using IntelligentPlanning.WebReference;

namespace IntelligentPlanning
{
    partial class FrmUserLogin : ExForm
    {
        /// <summary>
        /// Set by the constructor and sent unchanged as a RegUser2 argument.
        /// </summary>
        public int AgentID = 0;
        IntelligentPlanning.WebReference.ServiceCBX RegUser = new WebReference.ServiceCBX();
        public FrmUserLogin(int id)
        {
            InitializeComponent();
            AgentID = id;
            // Subscribed once here, so each RegUser2Async call raises exactly this handler.
            RegUser.RegUser2Completed +=new WebReference.RegUser2CompletedEventHandler(RegUserCompleted);
            RegUser.Url = AppInfo.DataUrl + "/API/ServiceCBX.asmx";
        }


        void RegUserCompleted(object sender, WebReference.RegUser2CompletedEventArgs e)
        {
            try
            {
                // Reading e.Result can throw when the call failed; the empty catch then falls
                // through to re-enable the button.
                string iRet = e.Result;
                // Success is any reply containing "True_"; for example "True_1024" gives LoginID
                // "1024".
                if (iRet.IndexOf("True_") > -1)
                {
                    CommFunc.PublicMessageAll("用户注册成功。请牢记您的用户名和密码。", "");
                    LoginID = iRet.Replace("True_", "");
                    LoginName = Txt_ID.Text;
                    NickName = txt_NickName.Text.Trim();
                    this.DialogResult = DialogResult.OK;
                    // Returning here skips the re-enable below, since setting DialogResult closes
                    // the modal dialog.
                    return;
                }
                else if (iRet == "False")
                {
                    CommFunc.PublicMessageAll("登录遇到异常，请稍后再尝试。", "");
                }
                else
                {
                    CommFunc.PublicMessageAll(iRet, "");
                }
            }
            catch
            {

            }
            Ckb_Ok.Enabled = true;
            Ckb_Ok.Text = "确认注册";
        }
 
        private void FrmUserLogin_Load(object sender, EventArgs e)
        {
            Random rd = new Random();
            // The random number 0–999999 in the v query makes each load request a different URL;
            // the string then passes through ReplaceUrlHost before navigation.
            webBrowser1.Navigate(global::Update.DownloadHostConfig.ReplaceUrlHost("https://pc.reg-portal.example/ad/reg.html?v=" + rd.Next(0, 1000000).ToString()));
        }
        private void Ckb_Ok_Click(object sender, EventArgs e)
        {
            // Length checks use the trimmed text, so "ab " counts as 2 characters and is rejected.
            if (Txt_ID.Text.Trim() == "" || Txt_ID.Text.Trim().Length < 3)
            {
                CommFunc.PublicMessageAll("用户名不能为空,并且不能低于3位数。","");
                Txt_ID.Focus();
                return;
            }
            if (Txt_PW.Text.Trim() == "" || Txt_PW.Text.Trim().Length <6)
            {
                CommFunc.PublicMessageAll("输入密码不能为空,并且不能低于6位。", "");
                Txt_PW.Focus();
                return;
            }
            if (Txt_PW2.Text.Trim() == "" || Txt_PW2.Text.Trim().Length < 6)
            {
                CommFunc.PublicMessageAll("确认密码不能为空,并且不能低于6位。", "");
                Txt_PW2.Focus();
                return;
            }
            // Compared untrimmed, so "abcdef" and "abcdef " fail here even though both passed the
            // length checks.
            if (Txt_PW2.Text != Txt_PW.Text)
            {
                CommFunc.PublicMessageAll("确认密码和密码不一致", "");
                Txt_PW.Focus();
                return;
            }
            if (txt_NickName.Text.Trim() == "")
            {
                CommFunc.PublicMessageAll("昵称必须填写", "");
                txt_NickName.Focus();
                return;
            }
            if (txt_qqmail.Text.Trim()== "" )
            {
                CommFunc.PublicMessageAll("QQ邮箱必须填写", "");
                txt_qqmail.Focus();
                return;
            }

            if (!CommFunc.IsValidEmail(txt_qqmail.Text.Trim()))
            {
                CommFunc.PublicMessageAll("QQ邮箱格式不正确，格式如：123456@qq.com", "");
                txt_qqmail.Focus();
                return;
            }
            // Disabled until the reply arrives so a second click cannot start a parallel request.
            Ckb_Ok.Enabled = false;
            Ckb_Ok.Text = "注册中...";
            // A check value built from username + nickname + a fixed string, hashed with
            // CommFunc.MD52 and sent with the request.
            string tempFlag = CommFunc.MD52(Txt_ID.Text.Trim() + txt_NickName.Text.Trim() + "REG_FLAG_SALT_PLACEHOLDER");
            // Re-points the proxy if AppInfo.DataUrl no longer matches the URL set in the
            // constructor.
            if (RegUser.Url != AppInfo.DataUrl + "/API/ServiceCBX.asmx") RegUser.Url = AppInfo.DataUrl + "/API/ServiceCBX.asmx";
            RegUser.RegUser2Async(Txt_ID.Text.Trim(), CommFunc.MD52(Txt_PW.Text.Trim())
                , txt_qqmail.Text.Trim(), txt_NickName.Text.Trim(), txt_mobile.Text.Trim(),AgentID, tempFlag);
        }
        private void Ckb_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        private string UserLogin()
        {
            string iRet = "";
            try
            {
                string id = this.Txt_ID.Text;
                // The password goes out as a CommFunc.MD52 hash; id and hash are inserted into the
                // query unescaped.
                string pw = CommFunc.MD52(this.Txt_PW.Text);
                string userUrl = "http://www.plan-portal.example/api/yzlogin.asp?user={0}&password={1}";
                userUrl = string.Format(userUrl, id, pw);
                string urlRefer = "http://www.plan-portal.example/";
                HttpHelper.GetResponse(ref iRet, userUrl, "GET", string.Empty, urlRefer);
            }
            catch
            {

            }
            // Any exception is swallowed, so the caller gets whatever iRet holds, "" if nothing
            // was assigned.
            return iRet;
        }
        /// <summary>
        /// 对应API加密传输
        /// </summary>
        /// <param name="ConvertString"></param>
        /// <returns></returns>
        public string MD52(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Keeps bytes 4–11 of the 16-byte hash: eight bytes give "XX-…" (23 chars), then 16
            // lowercase hex digits once dashes go; input is encoded with the system default code
            // page.
            string tmpString = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(ConvertString)), 4, 8);
            tmpString = tmpString.Replace("-", "");
            tmpString = tmpString.ToLower();
            return tmpString;
        }
        ///   <summary>   
        ///   MD5加密   
        ///   </summary>   
        ///   <param   name="encryptString">待加密的字符串</param>   
        ///   <returns>加密后的字符串</returns> 
        public string MD5(string encryptString)
        {
            byte[] bytValue, bytHash;
            // Unlike MD52, encodes UTF-8 and keeps the full hash, giving 32 hex digits.
            bytValue = System.Text.Encoding.UTF8.GetBytes(encryptString);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            bytHash = md5.ComputeHash(bytValue);
            return BitConverter.ToString(bytHash).Replace("-", "").ToLower();
        }

        private void Lbl_Login_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommFunc.OpenWeb("http://www.plan-portal.example/?do=reg");
        }

        private void Lbl_GetPW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommFunc.OpenWeb("http://www.plan-portal.example/user/getpassword.asp");
        }

        private void Txt_ButtonClick(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // The clicked button sits inside the TextboxButton, so its parent is the text box to
            // edit.
            TextBox txt = btn.Parent as TextBox;
            // Example: form at (100,100), panel at (0,0), Txt_PW at (83,83) height 23 gives posX
            // 163, posY 235, just under the box.
            int posX = this.Location.X + Pnl_Main.Location.X + txt.Location.X-20;
            int posY = this.Location.Y +  Pnl_Main.Location.Y + txt.Location.Y + txt.Height + 29;
            FrmKeyboard frmKeyboard = new FrmKeyboard(posX, posY, txt);
            frmKeyboard.ShowDialog();
            // After the modal keyboard closes, the caret moves to the end of the text before
            // focusing.
            txt.Select(txt.TextLength, 0);
            txt.Focus();
        }
        
    }
}
