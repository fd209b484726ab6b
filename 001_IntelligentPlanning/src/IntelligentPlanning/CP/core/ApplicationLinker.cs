/*
 * Supplies this application's configuration by loading XML files embedded as resources in the
 * verify assembly and choosing the app and norm files by Public.cName. It is the concrete
 * AppLinker that callers reach through AppLinker.Current once it is passed to SetCurrentAppLinker.
 */
using System;
using System.Xml.Linq;
using System.Windows;
using IntelligentPlanning.CP.app;

namespace IntelligentPlanning.CP.core
{
    /// <summary>
    /// 获取应用程序相关信息类。
    /// </summary>
    public class ApplicationLinker : AppLinker
    {
        /// <summary>
        /// 获取应用程序配置。
        /// </summary>
        public override XElement GetAppConfig()
        {
            var resource = Application.GetResourceStream(new Uri("/verify;Component/CP/app/Configs/AppConfig_" + Public.cName + ".xml", UriKind.Relative));
            var app = XElement.Load(resource.Stream);
            resource = Application.GetResourceStream(new Uri("/verify;Component/CP/app/Configs/BrandConfig.xml", UriKind.RelativeOrAbsolute));
            var brand = XElement.Load(resource.Stream);
            var conf = new XElement("Config");
            // Child elements of both roots are copied under one new Config root, app elements
            // first and brand elements after them, so callers query a single tree.
            conf.Add(app.Elements());
            conf.Add(brand.Elements());
            return conf;
        }
       /// <summary>
       /// 获取应用程序普通配置。如果serviceState &lt;0 不是版本相关,0或1为标准版，2为旗舰版，3为至尊版
       /// </summary>
        public override XElement GetNormConfig(int serviceState)
        {
            string tag = "";
            if(serviceState >= 0)
            {
                // State 0 is treated as 1 and anything above 3 is capped at 3, so 0 gives "1" and
                // 5 gives "3"; a negative state keeps the empty tag.
                int baseSer = serviceState == 0 ? 1 : serviceState;
                tag = (baseSer > 3 ? 3 : baseSer).ToString();
            }
            var resource = Application.GetResourceStream(new Uri("/verify;Component/CP/app/Configs/NormConfig_" + Public.cName + ".xml", UriKind.Relative));
            var norm = XElement.Load(resource.Stream);
            return norm;
        }
    }
}
