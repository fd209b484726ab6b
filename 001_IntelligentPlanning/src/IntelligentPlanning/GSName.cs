/*
 * Builds a small modal name-input dialog in code on each call to Show and disposes it when the
 * call ends. The text box starts with the given default name and is fully selected once shown, so
 * typing replaces it. Enter maps to OK and Esc maps to Cancel. Any result other than OK, including
 * closing the window, yields null. Otherwise the text is returned as typed, which may be empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 公式名称输入框
    /// </summary>
    internal static class GSName
    {
        /// <summary>
        /// 显示名称输入框
        /// </summary>
        /// <param name="pDefaultName">默认名称</param>
        /// <returns>输入的名称；取消时为 null</returns>
        public static string Show(string pDefaultName)
        {
            // The using block disposes the form and, with it, the controls added to it on every
            // return path.
            using (Form frm = new Form())
            {
                Label Lbl_Name = new Label();
                TextBox Txt_Name = new TextBox();
                Button Ckb_Ok = new Button();
                Button Ckb_Cancel = new Button();
                // 
                // Lbl_Name
                // 
                Lbl_Name.AutoSize = true;
                Lbl_Name.Location = new Point(12, 15);
                Lbl_Name.Name = "Lbl_Name";
                Lbl_Name.Text = "公式名称：";
                // 
                // Txt_Name
                // 
                Txt_Name.Location = new Point(80, 12);
                Txt_Name.Name = "Txt_Name";
                Txt_Name.Size = new Size(220, 23);
                Txt_Name.TabIndex = 0;
                Txt_Name.Text = pDefaultName;
                // 
                // Ckb_Ok
                // 
                Ckb_Ok.DialogResult = DialogResult.OK;
                Ckb_Ok.Location = new Point(130, 50);
                Ckb_Ok.Name = "Ckb_Ok";
                Ckb_Ok.Size = new Size(82, 25);
                Ckb_Ok.TabIndex = 1;
                Ckb_Ok.Text = "确定";
                Ckb_Ok.UseVisualStyleBackColor = true;
                // 
                // Ckb_Cancel
                // 
                Ckb_Cancel.DialogResult = DialogResult.Cancel;
                Ckb_Cancel.Location = new Point(218, 50);
                Ckb_Cancel.Name = "Ckb_Cancel";
                Ckb_Cancel.Size = new Size(82, 25);
                Ckb_Cancel.TabIndex = 2;
                Ckb_Cancel.Text = "取消";
                Ckb_Cancel.UseVisualStyleBackColor = true;
                // 
                // frm
                // 
                frm.AcceptButton = Ckb_Ok;
                frm.CancelButton = Ckb_Cancel;
                frm.ClientSize = new Size(314, 88);
                frm.Controls.Add(Lbl_Name);
                frm.Controls.Add(Txt_Name);
                frm.Controls.Add(Ckb_Ok);
                frm.Controls.Add(Ckb_Cancel);
                frm.Font = new Font("微软雅黑", 9F);
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.MaximizeBox = false;
                frm.MinimizeBox = false;
                frm.ShowInTaskbar = false;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Text = "公式名称";
                // Selecting the text on Shown happens after the box, as the first tab stop, has
                // focus.
                frm.Shown += (s, e) => Txt_Name.SelectAll();
                if (frm.ShowDialog() != DialogResult.OK)
                    return null;
                // The text is read before the using block disposes the form.
                return Txt_Name.Text;
            }
        }
    }
}
