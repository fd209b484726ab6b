/*
 * Lets the user toggle three alert and display options and keeps them in Config.xml beside the
 * application DLL. On load, the check boxes are filled from the file if it exists. On confirm, the
 * choices go into AppInfo's static flags and are written back, either by creating the file or by
 * updating it in place. Values are stored as the strings "True"/"False" produced by bool.ToString
 * and are read back by comparing with "True".
 */
namespace IntelligentPlanning
{
    using CCWin;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    internal class FrmSystem : ExForm
    {
        private IContainer components = null;
        private Button Ckb_Cancel;
        private Button Ckb_Ok;
        private CheckBox CB_DarkRed;
        private CheckBox CB_isSound;
        private CheckBox CB_isTips;
        private GroupBox groupBox1;
        private Label label1;
        private Panel Pnl_Bottom;
        private Panel Pnl_Main;
        private ConfigurationStatus.AccountData myAccout = new ConfigurationStatus.AccountData();
        /// <summary>
        /// The path is fixed at construction from CommFunc.getDllPath(), and both loading and
        /// saving use it.
        /// </summary>
        private string xmlFile = (CommFunc.getDllPath() + @"\Config.xml");

        public FrmSystem()
        {
            this.InitializeComponent();
        }

        private void Ckb_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Ckb_Ok_Click(object sender, EventArgs e)
        {
            // The AppInfo flags change before any file work, so the running program picks up the
            // new choices even if writing the file throws.
            AppInfo.PlaySound = this.CB_isSound.Checked;
            AppInfo.PlayHint = this.CB_isTips.Checked;
            AppInfo.DarkRed = this.CB_DarkRed.Checked;
            XmlDocument xmlDocument = new XmlDocument();
            // A new file gets a GB2312 XML declaration and a Config root holding Sound, OpenTips
            // and DarkRed, in that order.
            if (!File.Exists(this.xmlFile))
            {
                XmlNode newChild = xmlDocument.CreateXmlDeclaration("1.0", "GB2312", null);
                xmlDocument.AppendChild(newChild);
                XmlElement element = xmlDocument.CreateElement("Config");
                xmlDocument.AppendChild(element);
                XmlNode node2 = xmlDocument.CreateElement("Sound");
                node2.InnerText = this.CB_isSound.Checked.ToString();
                XmlNode node3 = xmlDocument.CreateElement("OpenTips");
                node3.InnerText = this.CB_isTips.Checked.ToString();
                XmlNode node4 = xmlDocument.CreateElement("DarkRed");
                node4.InnerText = this.CB_DarkRed.Checked.ToString();
                element.AppendChild(node2);
                element.AppendChild(node3);
                element.AppendChild(node4);
                xmlDocument.Save(this.xmlFile);
            }
            else
            {
                xmlDocument.Load(this.xmlFile);
                // In an existing file, Sound and OpenTips are expected to be present already. Only
                // DarkRed is created when missing, and it is appended under Config.
                XmlNode node5 = xmlDocument.SelectSingleNode("Config/Sound");
                node5.InnerText = this.CB_isSound.Checked.ToString();
                XmlNode node6 = xmlDocument.SelectSingleNode("Config/OpenTips");
                node6.InnerText = this.CB_isTips.Checked.ToString();
                XmlNode node7 = xmlDocument.SelectSingleNode("Config/DarkRed");
                if (node7 == null)
                {
                    XmlNode node8 = xmlDocument.SelectSingleNode("Config");
                    node7 = xmlDocument.CreateElement("DarkRed");
                    node7.InnerText = this.CB_DarkRed.Checked.ToString();
                    node8.AppendChild(node7);
                }
                else
                {
                    node7.InnerText = this.CB_DarkRed.Checked.ToString();
                }
                xmlDocument.Save(this.xmlFile);
            }
            // The confirmation text appears only after the save has completed, and the form stays
            // open.
            this.label1.Text = "修改成功，可以关闭本窗口了。";
        }

        private void FrmSystem_Load(object sender, EventArgs e)
        {
            // With no file, the boxes keep their designer default, which is unchecked.
            if (File.Exists(this.xmlFile))
            {
                XmlDocument xmlDocument = new XmlDocument();
                // The lookups use two separate try blocks. If the file lacks DarkRed, that lookup
                // throws, but Sound and OpenTips have already been read. If the first block fails,
                // DarkRed is still attempted.
                try
                {
                    xmlDocument.Load(this.xmlFile);
                    // Any text other than exactly "True", such as "true", reads as unchecked.
                    this.CB_isSound.Checked = xmlDocument.SelectSingleNode("Config/Sound").InnerText == "True";
                    this.CB_isTips.Checked = xmlDocument.SelectSingleNode("Config/OpenTips").InnerText == "True";
                }
                catch
                {
                }
                try
                {
                    this.CB_DarkRed.Checked = xmlDocument.SelectSingleNode("Config/DarkRed").InnerText == "True";
                }
                catch
                {
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ckb_Ok is set as the AcceptButton, so pressing Enter runs the same save path as clicking
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmSystem));
            this.Ckb_Ok = new Button();
            this.Pnl_Main = new Panel();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.CB_DarkRed = new CheckBox();
            this.CB_isSound = new CheckBox();
            this.CB_isTips = new CheckBox();
            this.Ckb_Cancel = new Button();
            this.Pnl_Bottom = new Panel();
            this.Pnl_Main.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Pnl_Bottom.SuspendLayout();
            base.SuspendLayout();
            this.Ckb_Ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Ckb_Ok.FlatAppearance.BorderSize = 0;
            this.Ckb_Ok.Image = IntelligentPlanning.Properties.Resources.OkRound;
            this.Ckb_Ok.ImageAlign = ContentAlignment.MiddleLeft;
            this.Ckb_Ok.Location = new Point(0x5b, 5);
            this.Ckb_Ok.Name = "Ckb_Ok";
            this.Ckb_Ok.Size = new Size(0x52, 0x19);
            this.Ckb_Ok.TabIndex = 14;
            this.Ckb_Ok.Text = "确认修改";
            this.Ckb_Ok.TextAlign = ContentAlignment.MiddleRight;
            this.Ckb_Ok.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Ckb_Ok.UseVisualStyleBackColor = true;
            this.Ckb_Ok.Click += new EventHandler(this.Ckb_Ok_Click);
            this.Pnl_Main.BorderStyle = BorderStyle.Fixed3D;
            this.Pnl_Main.Controls.Add(this.label1);
            this.Pnl_Main.Controls.Add(this.groupBox1);
            this.Pnl_Main.Dock = DockStyle.Fill;
            this.Pnl_Main.Location = new Point(0, 0);
            this.Pnl_Main.Name = "Pnl_Main";
            this.Pnl_Main.Size = new Size(0x153, 0xa2);
            this.Pnl_Main.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(0x71, 0x8b);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 0x11);
            this.label1.TabIndex = 2;
            this.groupBox1.Controls.Add(this.CB_DarkRed);
            this.groupBox1.Controls.Add(this.CB_isSound);
            this.groupBox1.Controls.Add(this.CB_isTips);
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x149, 0x85);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "开奖设置";
            this.CB_DarkRed.AutoSize = true;
            this.CB_DarkRed.Location = new Point(0x10, 0x53);
            this.CB_DarkRed.Name = "CB_DarkRed";
            this.CB_DarkRed.Size = new Size(0x90, 0x10);
            this.CB_DarkRed.TabIndex = 2;
            this.CB_DarkRed.Text = "最新计划使用暗红按钮";
            this.CB_DarkRed.UseVisualStyleBackColor = true;
            this.CB_isSound.AutoSize = true;
            this.CB_isSound.Location = new Point(0x10, 0x35);
            this.CB_isSound.Name = "CB_isSound";
            this.CB_isSound.Size = new Size(0x60, 0x10);
            this.CB_isSound.TabIndex = 1;
            this.CB_isSound.Text = "开启语音报号";
            this.CB_isSound.UseVisualStyleBackColor = true;
            this.CB_isTips.AutoSize = true;
            this.CB_isTips.Location = new Point(0x10, 0x17);
            this.CB_isTips.Name = "CB_isTips";
            this.CB_isTips.Size = new Size(0x84, 0x10);
            this.CB_isTips.TabIndex = 0;
            this.CB_isTips.Text = "开奖后弹出气泡提醒";
            this.CB_isTips.UseVisualStyleBackColor = true;
            this.Ckb_Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Ckb_Cancel.FlatAppearance.BorderSize = 0;
            this.Ckb_Cancel.Image = IntelligentPlanning.Properties.Resources.CancelRound;
            this.Ckb_Cancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.Ckb_Cancel.Location = new Point(0xbf, 5);
            this.Ckb_Cancel.Name = "Ckb_Cancel";
            this.Ckb_Cancel.Size = new Size(0x52, 0x19);
            this.Ckb_Cancel.TabIndex = 15;
            this.Ckb_Cancel.Text = "关闭窗口";
            this.Ckb_Cancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Ckb_Cancel.UseVisualStyleBackColor = true;
            this.Ckb_Cancel.Click += new EventHandler(this.Ckb_Cancel_Click);
            this.Pnl_Bottom.Controls.Add(this.Ckb_Cancel);
            this.Pnl_Bottom.Controls.Add(this.Ckb_Ok);
            this.Pnl_Bottom.Dock = DockStyle.Bottom;
            this.Pnl_Bottom.Location = new Point(0, 0xa2);
            this.Pnl_Bottom.Name = "Pnl_Bottom";
            this.Pnl_Bottom.Size = new Size(0x153, 0x23);
            this.Pnl_Bottom.TabIndex = 10;
            base.AcceptButton = this.Ckb_Ok;
            base.AutoScaleDimensions = new SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x153, 0xc5);
            base.Controls.Add(this.Pnl_Main);
            base.Controls.Add(this.Pnl_Bottom);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "FrmSystem";
            this.Text = "系统设置 -星河软件";
            base.Load += new EventHandler(this.FrmSystem_Load);
            this.Pnl_Main.ResumeLayout(false);
            this.Pnl_Main.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Pnl_Bottom.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
