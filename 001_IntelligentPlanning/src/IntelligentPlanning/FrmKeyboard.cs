/*
 * Builds a four-row on-screen keyboard at run time that types into one target text box; the caps
 * toggle swaps each key label between lower and upper character, and the bottom buttons delete the
 * last character, clear the box or close the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 软键盘，点击按键输入到指定文本框
    /// </summary>
    public partial class FrmKeyboard : Form
    {
        #region 变量

        /// <summary>
        /// 按键行：小写、大写各一行，同一位置的字符一一对应
        /// </summary>
        private static readonly string[] LowerKeyRows = { "`1234567890-=", "qwertyuiop[]\\", "asdfghjkl;'", "zxcvbnm,./" };
        /// <summary>
        /// Must match LowerKeyRows row for row and character for character, since LoadKeys indexes
        /// both with the same row and column.
        /// </summary>
        private static readonly string[] UpperKeyRows = { "~!@#$%^&*()_+", "QWERTYUIOP{}|", "ASDFGHJKL:\"", "ZXCVBNM<>?" };

        /// <summary>
        /// 输入目标
        /// </summary>
        private TextBox TargetTextBox;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="x">窗口左上角屏幕横坐标</param>
        /// <param name="y">窗口左上角屏幕纵坐标</param>
        /// <param name="pTextBox">输入目标</param>
        public FrmKeyboard(int x, int y, TextBox pTextBox)
        {
            // Pnl_Keys exists only after InitializeComponent, so LoadKeys has to come last.
            InitializeComponent();
            TargetTextBox = pTextBox;
            Location = new Point(x, y);
            LoadKeys();
        }

        #endregion

        #region 方法函数

        /// <summary>
        /// 生成按键
        /// </summary>
        private void LoadKeys()
        {
            int right = 0, bottom = 0;
            for (int row = 0; row < LowerKeyRows.Length; row++)
            {
                for (int col = 0; col < LowerKeyRows[row].Length; col++)
                {
                    Button key = new Button();
                    key.FlatStyle = FlatStyle.Flat;
                    // Each row shifts right by 15 pixels on a 32-pixel pitch for a staggered
                    // layout: row 1, column 2 sits at (84, 37).
                    key.Location = new Point(5 + row * 15 + col * 32, 5 + row * 32);
                    key.Name = "Btn_Key" + row.ToString() + "_" + col.ToString();
                    key.Size = new Size(30, 30);
                    key.TabStop = false;
                    // The Tag pair, lower at 0 and upper at 1, is what Ckb_Caps_CheckedChanged
                    // reads to relabel the key.
                    key.Tag = new string[] { LowerKeyRows[row][col].ToString(), UpperKeyRows[row][col].ToString() };
                    key.Text = LowerKeyRows[row][col].ToString();
                    // Without this, the '&' in the upper row would be taken as a mnemonic prefix
                    // and not shown.
                    key.UseMnemonic = false;
                    key.Click += new EventHandler(Btn_Key_Click);
                    Pnl_Keys.Controls.Add(key);
                    right = Math.Max(right, key.Right);
                    // At default scaling row 0's last key ends at 419, so width stays 440, and row
                    // 3 ends at 131, giving height 172 with the 36-pixel bottom panel.
                    bottom = Math.Max(bottom, key.Bottom);
                }
            }
            // 按键在窗体缩放之后生成，窗体大小按按键重新适配
            ClientSize = new Size(Math.Max(ClientSize.Width, right + 5), bottom + 5 + Pnl_Bottom.Height);
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 字符键：追加到文本框末尾
        /// </summary>
        private void Btn_Key_Click(object sender, EventArgs e)
        {
            // Appends the key's current label, so the caps state decides the character; the caret
            // position is not used.
            TargetTextBox.Text += (sender as Button).Text;
        }

        /// <summary>
        /// 大写切换
        /// </summary>
        private void Ckb_Caps_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control ctrl in Pnl_Keys.Controls)
            {
                string[] keys = ctrl.Tag as string[];
                if (keys != null)
                    ctrl.Text = Ckb_Caps.Checked ? keys[1] : keys[0];
            }
        }

        /// <summary>
        /// 退格：删除最后一个字符
        /// </summary>
        private void Btn_Back_Click(object sender, EventArgs e)
        {
            // The guard keeps Substring from getting a length of -1 on an empty box.
            if (TargetTextBox.TextLength > 0)
                TargetTextBox.Text = TargetTextBox.Text.Substring(0, TargetTextBox.TextLength - 1);
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            TargetTextBox.Text = "";
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
