using System;
using System.Xml.Serialization;

namespace IntelligentPlanning.CP
{
    /// <summary>
    /// 用于描述软件服务器用户，对应一台机器。
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        /// <summary>
        /// 服务端分配的用户号码 
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string UserPwd { get; set; }
        /// <summary>
        /// 支付密码
        /// </summary>
        public string UserPayPwd { get; set; }
        /// <summary>
        /// 资金
        /// </summary>
        public float Fund { get; set; }
        /// <summary>
        /// 可用资金
        /// </summary>
        public float ActiveFund { get; set; }

        /// <summary>
        /// 冻结资金
        /// </summary>
        public float FrozenFund { get; set; }
        /// <summary>
        /// 用户状态
        /// </summary>
        public app.DataState State { get; set; }
        /// <summary>
        /// 注册时间
        /// </summary>
        public DateTime RegisterTime { get; set; }
        /// <summary>
        /// QQ
        /// </summary>
        public string QQ { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// 电子信箱
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 注册来源。           
        /// Windows = 指windows客户端
        /// Web = 指网站
        /// </summary>
        public string RegSource { get; set; }

        /// <summary>
        /// 分红
        /// </summary>
        public float FenHong { get; set; }
    }



    /// <summary>
    /// 用于描述软件服务器用户扩展信息，扩展UserInfo类。
    /// </summary>
    [Serializable]
    public class UserExtendInfo : UserInfo
    {
        /// <summary>
        /// 最近一次登录时间
        /// </summary>
        public DateTime? LatestLoginTime { get; set; }
        /// <summary>
        /// 最近一次登录的IP地址
        /// </summary>
        public string LatestLoginIP { get; set; }

        /// <summary>
        /// 注册审请服务器名称，内容如本地的AppName配置这项（IPDataAppName.cfg）。
        /// </summary>
        public string LatestLoginAppServer { get; set; }
        /// <summary>
        /// 服务有效期
        /// </summary>
        public DateTime? ServiceExpiration { get; set; }
    }
}
