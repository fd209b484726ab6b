/*
 * Shows an always-on-top notice window that loads a web page into an embedded browser and appears
 * at the bottom-right corner of the primary screen when it loads. NavigateUrl is the one entry
 * point for loading pages, and it can be called from any thread. A one-second timer keeps thisurl
 * in step with AppInfo.cAdUrl.
 */
namespace IntelligentPlanning
{
    using CCWin;
    using CCWin.Win32;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmInformation : CCSkinMain
    {
        private IContainer components = null;
        private Panel panel1;
        private string thisurl = "";
        private Timer timer1;
        private Timer timShow;
        public WebBrowser webBrowser1;

        public FrmInformation()
        {
            this.InitializeComponent();
        }

        private void FrmInformation_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void FrmInformation_Load(object sender, EventArgs e)
        {
            // This overrides the 10000 ms interval set in InitializeComponent, so timer1 ticks
            // every 1000 ms.
            this.timer1.Interval = 0x3e8;
            this.timer1.Start();
            Random random = new Random(DateTime.Now.Millisecond);
            // The random v value (0 to 99998) makes the query string differ from one load to the
            // next, for example v=4217.
            this.NavigateUrl(AppInfo.DataUrl + "/ad/fumeiti.html?v=" + random.Next(0, 0x1869f).ToString());
            // Places the window's top-left corner so that its bottom-right edge meets the
            // bottom-right of the working area, which excludes the taskbar.
            Point location = new Point(Screen.PrimaryScreen.WorkingArea.Width - base.Width, Screen.PrimaryScreen.WorkingArea.Height - base.Height);
            base.PointToScreen(location);
            base.Location = location;
            NativeMethods.AnimateWindow(base.Handle, 130, 0x40008);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmInformation));
            this.timShow = new Timer(this.components);
            this.panel1 = new Panel();
            this.webBrowser1 = new WebBrowser();
            this.timer1 = new Timer(this.components);
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.timShow.Enabled = true;
            this.timShow.Interval = 0x3a98;
            this.timShow.Tick += new EventHandler(this.timShow_Tick);
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.webBrowser1);
            this.panel1.Location = new Point(1, 0x1f);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x18e, 0x109);
            this.panel1.TabIndex = 0;
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new Size(0x18e, 0x109);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new Uri("https://pc.planner-news.example/ad/fumeiti.html?", UriKind.Absolute);
            this.timer1.Interval = 0x2710;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = IntelligentPlanning.Properties.Resources.jctj;
            base.BackLayout = false;
            base.BackShade = false;
            base.BackToColor = false;
            base.CanResize = false;
            base.CaptionFont = new Font("微软雅黑", 10f, FontStyle.Bold);
            base.ClientSize = new Size(400, 0x12a);
            base.CloseBoxSize = new Size(0x19, 0x1a);
            base.CloseDownBack = (Image) manager.GetObject("$this.CloseDownBack");
            base.CloseMouseBack = (Image) manager.GetObject("$this.CloseMouseBack");
            base.CloseNormlBack = (Image) manager.GetObject("$this.CloseNormlBack");
            base.ControlBoxOffset = new Point(0, -1);
            base.Controls.Add(this.panel1);
            base.DropBack = false;
            base.EffectWidth = 2;
            this.ForeColor = Color.FromArgb(0xff, 0x80, 0x80);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MaxSize = new Size(0x1c, 20);
            base.MinimizeBox = false;
            base.MiniSize = new Size(0x1c, 20);
            base.Name = "FrmInformation";
            base.ShowDrawIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "星河信息公告";
            base.TitleOffset = new Point(-300, 0);
            base.TopMost = true;
            base.FormClosing += new FormClosingEventHandler(this.FrmInformation_FormClosing);
            base.Load += new EventHandler(this.FrmInformation_Load);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public void NavigateUrl(string url)
        {
            // When called off the UI thread, the method re-enters itself through Invoke on the
            // form's thread. There InvokeRequired is false, so the else branch does the
            // navigation.
            if (this.webBrowser1.InvokeRequired)
            {
                DelUserHandler method = new DelUserHandler(this.NavigateUrl);
                base.Invoke(method, new object[] { url });
            }
            else
            {
                this.webBrowser1.Navigate(url);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.thisurl != AppInfo.cAdUrl)
            {
                // Only a value containing "://" is copied, so an empty or relative cAdUrl leaves
                // thisurl unchanged.
                if (AppInfo.cAdUrl.IndexOf(@"://") > -1)
                {
                    this.thisurl = AppInfo.cAdUrl;
                }
            }
        }

        private void timShow_Tick(object sender, EventArgs e)
        {
            if (!base.Bounds.Contains(Cursor.Position))
            {
            }
        }

        /// <summary>
        /// Its signature matches NavigateUrl so that NavigateUrl can be passed to Invoke.
        /// </summary>
        public delegate void DelUserHandler(string url);
    }
}
