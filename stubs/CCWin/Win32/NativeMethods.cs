// Stand-in for CCWin.Win32.NativeMethods of the CCWin skin library (CSkin.dll). The real
// AnimateWindow calls user32, which does not exist here: this one shows the window at once,
// without the animation.
using System;
using System.Windows.Forms;

namespace CCWin.Win32
{
    public static class NativeMethods
    {
        public static bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags)
        {
            Control window = Control.FromHandle(hwnd);
            if (window == null)
                return false;
            window.Visible = true;
            return true;
        }
    }
}
