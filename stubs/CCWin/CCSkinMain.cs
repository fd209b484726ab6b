// Stand-in for CCWin.CCSkinMain of the CCWin skin library (CSkin.dll): a plain Form with the skin
// properties the program sets. They are only kept; the window keeps the standard frame and caption.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    public class CCSkinMain : Form
    {
        public bool BackLayout { get; set; }
        public bool BackShade { get; set; }
        public bool BackToColor { get; set; }
        public bool CanResize { get; set; }
        public Font CaptionFont { get; set; }
        public Size CloseBoxSize { get; set; }
        public Image CloseDownBack { get; set; }
        public Image CloseMouseBack { get; set; }
        public Image CloseNormlBack { get; set; }
        public Point ControlBoxOffset { get; set; }
        public bool DropBack { get; set; }
        public int EffectWidth { get; set; }
        public Size MaxSize { get; set; }
        public Size MiniSize { get; set; }
        public bool ShowDrawIcon { get; set; }
        public Point TitleOffset { get; set; }
    }
}
