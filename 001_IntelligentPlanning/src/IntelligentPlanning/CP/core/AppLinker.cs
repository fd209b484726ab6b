using System.Xml.Linq;
namespace IntelligentPlanning.CP.core
{
    /// <summary>
    /// 用于获取应用程序相关信息。
    /// </summary>
    public abstract class AppLinker
    {
        /// <summary>
        /// 获取应用程序配置。
        /// </summary>
        public abstract XElement GetAppConfig();
        /// <summary>
        /// 获取应用程序普通配置。如果serviceState &lt;0 不是版本相关,0或1为标准版，2为旗舰版，3为至尊版
        /// </summary>
        public abstract XElement GetNormConfig(int serviceState);

        /// <summary>
        /// 获取当前AppLinker。
        /// 一定要有一个实现类，在程序启动的时候或其他情况，将其引入，通过此静态类构造方法进行注册。
        /// </summary>
        public static AppLinker Current { get; set; }

        /// <summary>
        /// 设置当前链接对象。
        /// </summary>
        /// <param name="linker">相应连接对象。</param>
        public static void SetCurrentAppLinker(AppLinker linker)
        {
            // Current stays null until an implementation is registered here. Nothing in this class
            // creates one.
            Current = linker;
        }

        /// <summary>
        /// 获取与当前环境相关的GroupDataEngineBase。
        /// </summary>
        /// <returns></returns>
        public virtual GroupDataEngineBase GetGroupDataEngine()
        {
            // Returns a new base engine on every call. A subclass overrides this to supply an
            // engine for its environment.
            return new GroupDataEngineBase();
        }
    }
}
