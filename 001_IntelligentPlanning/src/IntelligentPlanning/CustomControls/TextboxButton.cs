/*
 * Embeds a flat button docked to the right inside a TextBox; its image is exposed as ButtonImage
 * and its clicks are re-raised as ButtonClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 带小按钮的文本框，按钮放在文本框内右侧
    /// </summary>
    public class TextboxButton : TextBox
    {
        #region 事件

        /// <summary>
        /// 点击小按钮，sender 为该按钮，其 Parent 即本文本框
        /// </summary>
        public event EventHandler<EventArgs> ButtonClick;

        #endregion

        #region 属性

        /// <summary>
        /// 小按钮的图片
        /// </summary>
        public Image ButtonImage
        {
            // Reads and writes the inner button directly, so it relies on InitializeComponent
            // having run in the constructor.
            get { return Btn_Button.Image; }
            set { Btn_Button.Image = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public TextboxButton()
        {
            InitializeComponent();
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 小按钮点击
        /// </summary>
        private void Btn_Button_Click(object sender, EventArgs e)
        {
            // Forwards the inner button as sender, not this text box; with no subscribers the
            // null-conditional call does nothing.
            ButtonClick?.Invoke(sender, e);
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Btn_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Btn_Button
            // 
            this.Btn_Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Button.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_Button.FlatAppearance.BorderSize = 0;
            this.Btn_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Button.Location = new System.Drawing.Point(78, 0);
            this.Btn_Button.Name = "Btn_Button";
            this.Btn_Button.Size = new System.Drawing.Size(22, 19);
            this.Btn_Button.TabIndex = 0;
            this.Btn_Button.TabStop = false;
            this.Btn_Button.UseVisualStyleBackColor = true;
            this.Btn_Button.Click += new System.EventHandler(this.Btn_Button_Click);
            // 
            // TextboxButton
            // 
            this.Controls.Add(this.Btn_Button);
            this.ResumeLayout(false);

        }

        #endregion

        #region 类全局变量
        private Button Btn_Button;
        #endregion
    }
}
