/*
 * Builds a modal checkbox grid for choosing numbers from pSource, eight per row, with every cell
 * as wide as the widest label needs. Boxes start checked for keys found in pSelected. The OK
 * handler counts the checked boxes and keeps the dialog open, with a message, while the count is
 * below pMinCount or above pMaxCount. On OK, the checked keys are read back from each box's Tag in
 * pSource's enumeration order. Cancel or closing the window returns null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 号码选择框（计划数据范围筛选）
    /// </summary>
    internal static class GSSX
    {
        /// <summary>
        /// 显示号码选择框
        /// </summary>
        /// <param name="pSource">可选号码：键为号码，值为显示文字</param>
        /// <param name="pSelected">初始选中的号码</param>
        /// <param name="pDescription">说明</param>
        /// <param name="pMinCount">至少选择个数</param>
        /// <param name="pMaxCount">至多选择个数，null 为不限</param>
        /// <param name="pTitle">标题</param>
        /// <returns>选中的号码（按可选号码的顺序）；取消时为 null</returns>
        public static List<int> ShowNumberSelectDaliog(Dictionary<int, string> pSource, List<int> pSelected, string pDescription, int pMinCount, int? pMaxCount, string pTitle)
        {
            const int perRow = 8;
            List<CheckBox> numberList = new List<CheckBox>();
            using (Form frm = new Form())
            {
                frm.Font = new Font("微软雅黑", 9F);
                // 每格宽度按最长的号码文字，至少 60
                int cellWidth = 60;
                foreach (string text in pSource.Values)
                    cellWidth = Math.Max(cellWidth, TextRenderer.MeasureText(text, frm.Font).Width + 24);
                Label Lbl_Description = new Label();
                Panel Pnl_Numbers = new Panel();
                Button Ckb_Ok = new Button();
                Button Ckb_Cancel = new Button();
                // 
                // Lbl_Description
                // 
                Lbl_Description.Location = new Point(12, 9);
                Lbl_Description.Name = "Lbl_Description";
                Lbl_Description.Size = new Size(perRow * cellWidth, 40);
                Lbl_Description.Text = pDescription;
                // 
                // Pnl_Numbers
                // 
                int i = 0;
                foreach (KeyValuePair<int, string> item in pSource)
                {
                    CheckBox number = new CheckBox();
                    number.AutoSize = true;
                    // A null pSelected leaves every box unchecked. Keys in pSelected that are not
                    // in pSource are ignored.
                    number.Checked = pSelected != null && pSelected.Contains(item.Key);
                    // Row-major placement with 28 px rows: item 10 lands in column 2, row 1, at (2
                    // × cellWidth, 28).
                    number.Location = new Point((i % perRow) * cellWidth, (i / perRow) * 28);
                    number.Name = "Ckb_Number" + item.Key.ToString();
                    number.Tag = item.Key;
                    number.Text = item.Value;
                    Pnl_Numbers.Controls.Add(number);
                    numberList.Add(number);
                    i++;
                }
                // Ceiling division: 17 items give (17 + 7) / 8 = 3 rows, and an empty source gives
                // 0 rows and a zero-height panel.
                int rowCount = (pSource.Count + perRow - 1) / perRow;
                Pnl_Numbers.Location = new Point(12, 52);
                Pnl_Numbers.Name = "Pnl_Numbers";
                Pnl_Numbers.Size = new Size(perRow * cellWidth, rowCount * 28);
                // 
                // Ckb_Ok
                // 
                Ckb_Ok.Location = new Point(perRow * cellWidth - 164, Pnl_Numbers.Bottom + 10);
                Ckb_Ok.Name = "Ckb_Ok";
                Ckb_Ok.Size = new Size(82, 25);
                Ckb_Ok.Text = "确定";
                Ckb_Ok.UseVisualStyleBackColor = true;
                // OK has no DialogResult, so the form closes only when this handler sets one.
                // Enter triggers the same Click through AcceptButton, so it passes the same
                // checks.
                Ckb_Ok.Click += (s, e) =>
                {
                    int count = numberList.FindAll(x => x.Checked).Count;
                    // A pMinCount of 0 accepts an empty selection.
                    if (count < pMinCount)
                    {
                        CommFunc.PublicMessageAll("至少选择" + pMinCount.ToString() + "个。", "");
                        return;
                    }
                    if (pMaxCount.HasValue && count > pMaxCount.Value)
                    {
                        CommFunc.PublicMessageAll("至多选择" + pMaxCount.Value.ToString() + "个。", "");
                        return;
                    }
                    frm.DialogResult = DialogResult.OK;
                };
                // 
                // Ckb_Cancel
                // 
                Ckb_Cancel.DialogResult = DialogResult.Cancel;
                Ckb_Cancel.Location = new Point(perRow * cellWidth - 76, Pnl_Numbers.Bottom + 10);
                Ckb_Cancel.Name = "Ckb_Cancel";
                Ckb_Cancel.Size = new Size(82, 25);
                Ckb_Cancel.Text = "取消";
                Ckb_Cancel.UseVisualStyleBackColor = true;
                // 
                // frm
                // 
                frm.AcceptButton = Ckb_Ok;
                frm.CancelButton = Ckb_Cancel;
                frm.ClientSize = new Size(perRow * cellWidth + 24, Ckb_Ok.Bottom + 12);
                frm.Controls.Add(Lbl_Description);
                frm.Controls.Add(Pnl_Numbers);
                frm.Controls.Add(Ckb_Ok);
                frm.Controls.Add(Ckb_Cancel);
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.MaximizeBox = false;
                frm.MinimizeBox = false;
                frm.ShowInTaskbar = false;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Text = pTitle;
                if (frm.ShowDialog() != DialogResult.OK)
                    return null;
                List<int> result = new List<int>();
                foreach (CheckBox number in numberList)
                {
                    if (number.Checked)
                        result.Add((int)number.Tag);
                }
                return result;
            }
        }
    }
}
