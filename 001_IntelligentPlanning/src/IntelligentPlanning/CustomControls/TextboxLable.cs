/*
 * Pairs a left-docked 80-pixel label with a fill-docked, read-only, multiline text box; Hint,
 * Value and Scroll pass straight through to those two controls.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 标签 + 只读文本框，左边显示提示，右边显示内容
    /// </summary>
    public class TextboxLable : UserControl
    {
        #region 属性

        /// <summary>
        /// 提示文字
        /// </summary>
        public string Hint
        {
            get { return Lbl_Hint.Text; }
            set { Lbl_Hint.Text = value; }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string Value
        {
            get { return Txt_Value.Text; }
            set { Txt_Value.Text = value; }
        }

        /// <summary>
        /// 文本框滚动条："Vertical"、"Horizontal"、"Both"，空字符串为不显示
        /// </summary>
        public new string Scroll
        {
            // Maps ScrollBars.None to an empty string and any other value to its enum name, such
            // as "Vertical".
            get { return Txt_Value.ScrollBars == ScrollBars.None ? "" : Txt_Value.ScrollBars.ToString(); }
            // Parsing ignores case, so "both" gives ScrollBars.Both, while a text that is no
            // member name makes Enum.Parse throw; the new keyword hides the inherited Scroll
            // event.
            set { Txt_Value.ScrollBars = string.IsNullOrEmpty(value) ? ScrollBars.None : (ScrollBars)Enum.Parse(typeof(ScrollBars), value, true); }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public TextboxLable()
        {
            InitializeComponent();
        }

        #endregion

        #region 方法函数

        /// <summary>
        /// 取内容文本框
        /// </summary>
        public TextBox GetTextBox()
        {
            // Hands out the inner box itself, so callers can change properties such as ReadOnly
            // that this control does not wrap.
            return Txt_Value;
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Txt_Value = new System.Windows.Forms.TextBox();
            this.Lbl_Hint = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Txt_Value
            // 
            this.Txt_Value.BackColor = System.Drawing.SystemColors.Window;
            this.Txt_Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_Value.Location = new System.Drawing.Point(80, 0);
            this.Txt_Value.Multiline = true;
            this.Txt_Value.Name = "Txt_Value";
            this.Txt_Value.ReadOnly = true;
            this.Txt_Value.Size = new System.Drawing.Size(170, 27);
            this.Txt_Value.TabIndex = 1;
            // 
            // Lbl_Hint
            // 
            this.Lbl_Hint.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_Hint.Location = new System.Drawing.Point(0, 0);
            this.Lbl_Hint.Name = "Lbl_Hint";
            this.Lbl_Hint.Size = new System.Drawing.Size(80, 27);
            this.Lbl_Hint.TabIndex = 0;
            this.Lbl_Hint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextboxLable
            // 
            this.Controls.Add(this.Txt_Value);
            this.Controls.Add(this.Lbl_Hint);
            this.Name = "TextboxLable";
            this.Size = new System.Drawing.Size(250, 27);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 类全局变量
        private TextBox Txt_Value;
        private Label Lbl_Hint;
        #endregion
    }
}
