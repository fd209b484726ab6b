/*
 * Dialog for recovering a password in two steps. A verification code is first requested by
 * username. The username, new password and code are then posted to a web endpoint. On a 200 reply
 * the dialog result becomes OK and the trimmed new password is kept in the public static LoginPwd.
 * Each field's keyboard button opens an on-screen keyboard placed under that field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Windows.Forms;
namespace IntelligentPlanning
{
    /// <summary>
    /// 找回密码
    /// </summary>
    internal partial class FrmRecover : ExForm
    {
        #region 类
        /// <summary>
        /// Shape of the JSON reply from both endpoints; only code and msg are read here, and code
        /// 200 is treated as success in Ckb_Ok_Click.
        /// </summary>
        public class Response
        {
            public int code { get; set; }
            public string msg { get; set; }
            public List<string> data { get; set; }
        }
        #endregion
        #region 变量
        /// <summary>
        /// 新密码
        /// </summary>
        public static string LoginPwd = "";
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmRecover()
        {
            InitializeComponent();
        }
        #endregion
        #region 事件处理
        /// <summary>
        /// 发送验证码
        /// </summary>
        private void btn_Email_Click(object sender, EventArgs e)
        {
            if (Txt_UName.Text.Trim() == "")
            {
                CommFunc.PublicMessageAll("输入的用户名不能为空。", "");
                Txt_UName.Focus();
                return;
            }
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("username", Txt_UName.Text.Trim());
            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            // Whatever the server replies, only msg is shown; code is not checked in this step.
            var ret = serializer.Deserialize<Response>(HttpHelper.Post("https://api.planner-service.example/Login/sendEmailVerify", parameters));
            MessageBox.Show(ret.msg);
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        private void Ckb_Ok_Click(object sender, EventArgs e)
        {
            if (Txt_UName.Text.Trim() == "")
            {
                CommFunc.PublicMessageAll("输入的用户名不能为空。", "");
                Txt_UName.Focus();
                return;
            }
            // Checks are made on trimmed text, so "  12345 " counts as 5 characters and is
            // rejected.
            if ((Txt_PW.Text.Trim()=="") ||(Txt_PW.Text.Trim().Length<6))
            {
                CommFunc.PublicMessageAll("输入新密码不能为空,并且不能低于6位。", "");
                Txt_PW.Focus();
                return;
            }
            if (Txt_Code.Text.Trim() == "")
            {
                CommFunc.PublicMessageAll("验证码不能为空。", "");
                Txt_Code.Focus();
                return;
            }
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("username", Txt_UName.Text.Trim());
            parameters.Add("newPassword", Txt_PW.Text.Trim());
            parameters.Add("code", Txt_Code.Text.Trim());
            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            var ret = serializer.Deserialize<Response>(HttpHelper.Post("https://api.planner-service.example/Login/updateEmail", parameters));
            // When the form is shown with ShowDialog, setting DialogResult to OK closes it after
            // this handler and the message box finish.
            if (ret.code == 200)
            {
                DialogResult = DialogResult.OK;
                LoginPwd = Txt_PW.Text.Trim();
                MessageBox.Show(ret.msg);
            }
            else MessageBox.Show(ret.msg);
        }
        /// <summary>
        /// 取消修改
        /// </summary>
        private void Ckb_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 键盘输入
        /// </summary>
        private void Txt_ButtonClick(object sender, EventArgs e)
        {
            // Assumes sender is the button inside a TextboxButton whose parent is a TextBox; the
            // keyboard is written into that TextBox.
            Button b = sender as Button;
            TextBox p = b.Parent as TextBox;
            // Screen position sums the form, panel and field offsets. Example: with the form at
            // (100,100), Txt_PW at (83,53) and height 23, X = 100+0+83-20 = 163 and Y =
            // 100+0+53+23+29 = 205.
            int X = Location.X + Pnl_Main.Location.X + p.Location.X - 20;
            int Y = Location.Y + Pnl_Main.Location.Y + p.Location.Y + p.Height +29;
            FrmKeyboard f = new FrmKeyboard(X, Y, p);
            f.ShowDialog();
            // Once the keyboard closes, the caret goes to the end of the text and focus returns to
            // the field.
            p.Select(p.TextLength, 0);
            p.Focus();
        }
        #endregion
    }
}
