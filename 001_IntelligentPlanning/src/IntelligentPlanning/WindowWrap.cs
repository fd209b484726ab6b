using System;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 包装类，通过窗口句柄获取IWin32Window对象
    /// </summary>
    public class WindowWrap : IWin32Window
    {
        // 窗口句柄
        private IntPtr m_Handle;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="handle">WPF窗口句柄</param>
        public WindowWrap(IntPtr handle)
        {
            // The handle is stored unchecked, so IntPtr.Zero or a closed window's handle passes
            // straight through to callers.
            this.m_Handle = handle;
        }

        /// <summary>
        /// 实现IWin32Window接口的Handle属性
        /// </summary>
        public IntPtr Handle
        {
            get{ return m_Handle; }
        }
    }
}
