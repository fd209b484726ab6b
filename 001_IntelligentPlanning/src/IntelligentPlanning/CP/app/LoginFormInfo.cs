/*
 * Holds a saved login-form entry and converts it to and from an XElement named LoginFormInfo. Each
 * of the seven properties is stored as an attribute of the same name. LoadXml expects exactly the
 * attribute layout that ToXml writes, so the two must be changed together. Clone gives a separate
 * copy carrying the same values.
 */
using System;
using System.Xml.Linq;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 登录窗体记录数据
    /// </summary>
    public class LoginFormInfo
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 用户密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 会话ID
        /// </summary>
        public string SessionID { get; set; }

        /// <summary>
        /// 会话验证码(自动登录可用)
        /// </summary>
        public string SessionCode { get; set; }

        /// <summary>
        /// 记住密码
        /// </summary>
        public bool RemeberPassword { get; set; }

        /// <summary>
        /// 自动登录
        /// </summary>
        public bool AutoLogin { get; set; }

        /// <summary>
        /// 备注信息
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 将该数据转换为XML数据
        /// </summary>
        /// <returns></returns>
        public XElement ToXml()
        {
            // XAttribute does not accept a null value, so every string property must be set (empty
            // is allowed) before this is called. The boolean flags pass through the 1/0 conversion
            // unchanged and are written in the XML text form true or false.
            return new XElement("LoginFormInfo",
                                new XAttribute("UserName", UserName),
                                new XAttribute("Password", Password),
                                new XAttribute("SessionID", SessionID),
                                new XAttribute("SessionCode", SessionCode),
                                new XAttribute("RemeberPassword", Convert.ToBoolean(RemeberPassword ? 1 : 0)),
                                new XAttribute("AutoLogin", Convert.ToBoolean(AutoLogin ? 1 : 0)),
                                new XAttribute("Remark", Remark));
        }

        /// <summary>
        /// 从XML中加载数据
        /// </summary>
        /// <param name="xml"></param>
        public void LoadXml(XElement xml)
        {
            // Each attribute must be present. A missing one makes Attribute return null, the
            // .Value access throws, and the properties assigned before it are already overwritten.
            UserName = xml.Attribute("UserName").Value;
            Password = xml.Attribute("Password").Value;
            SessionID = xml.Attribute("SessionID").Value;
            SessionCode = xml.Attribute("SessionCode").Value;
            // Convert.ToBoolean parses true or false ignoring case, which matches what ToXml
            // writes; any other text throws FormatException.
            RemeberPassword = Convert.ToBoolean(xml.Attribute("RemeberPassword").Value);
            AutoLogin = Convert.ToBoolean(xml.Attribute("AutoLogin").Value);
            Remark = xml.Attribute("Remark").Value;
        }

        /// <summary>
        /// 克隆一份当前类型的对象
        /// </summary>
        /// <returns></returns>
        public LoginFormInfo Clone()
        {
            // Every member is a string or a bool, so a member-wise copy is enough for the clone to
            // be changed without affecting the original.
            return new LoginFormInfo
                    {
                        UserName = UserName,
                        Password = Password,
                        SessionID = SessionID,
                        SessionCode = SessionCode,
                        RemeberPassword = RemeberPassword,
                        AutoLogin = AutoLogin,
                        Remark = Remark,
                    };
        }

        /// <summary>
        /// 将当前数据转换为字符串形式
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the user name is returned, so a null UserName yields null.
            return UserName;
        }
    }
}
