using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Xml;
using Microsoft.Win32;
using System.Drawing;
using System.Management;

namespace IntelligentPlanning
{
    /// <summary>
    /// 公共方法
    /// </summary>
    class CommFunc
    {
        /// <summary>
        /// Win32 import that returns the id of the thread that created the window and writes the
        /// owning process id into lpdwProcessId.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, ref int lpdwProcessId);
        /// <summary>
        /// Win32 import that brings the given window to the foreground. A nonzero return means the
        /// call succeeded.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern int SetForegroundWindow(IntPtr hwnd);

        #region 注册表
        /// <summary>
        /// 保存窗体使用信息
        /// </summary>
        /// <param name="pControlList"></param>
        /// <param name="pRegConfigPath"></param>
        public static void SaveFormUseingInfo(List<Control> pControlList, string pRegConfigPath)
        {
            // One try wraps the whole loop, so an exception from any control ends saving for every
            // control after it. SetFormUseingInfo instead catches each control separately.
            try
            {
                // A null or empty list writes nothing, and any earlier stored values stay as they
                // were.
                if (pControlList == null) return;
                if (pControlList.Count == 0) return;
                foreach (Control ctrlItem in pControlList)
                {
                    // Dispatch goes by runtime type. The two ExDataGridView grid types are cast to
                    // DataGridView and stored through the same routine, so the cast only works
                    // because they derive from it.
                    if (ctrlItem is Form)
                        SaveFormInfo((Form)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is NumericUpDown)
                        SaveNumericUpDownInfo((NumericUpDown)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is ComboBox)
                        SaveComboBoxInfo((ComboBox)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is CheckBox)
                        SaveCheckBoxInfo((CheckBox)ctrlItem, pRegConfigPath);
                    else if(ctrlItem is RadioButton)
                        SaveRadioButtonInfo((RadioButton)ctrlItem, pRegConfigPath);
                    else if(ctrlItem is DateTimePicker)
                        SaveDateTimePickerInfo((DateTimePicker)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is TextBox)
                        SaveTextBoxInfo((TextBox)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is RichTextBox)
                        SaveRichTextBoxInfo((RichTextBox)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is DataGridView || ctrlItem is ExDataGridView.ExpandGirdView ||ctrlItem is ExDataGridView.TreeGridView)
                        SaveDataGridViewInfo((DataGridView)ctrlItem, pRegConfigPath);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 转换为数字list,按,分割
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static List<int> ConvertSameListInt2(string pStr)
        {
            List<int> Result = new List<int>();
            string[] StrArr = pStr.Split(',');
            for (int i = 0; i < StrArr.Length; i++)
            {
                // Each comma-separated piece is parsed with Convert.ToInt32, so "3,12" gives [3,
                // 12], while an empty piece such as the middle of "1,,2" throws FormatException to
                // the caller.
                Result.Add(Convert.ToInt32(StrArr[i].ToString()));
            }

            return Result;
        }
        public static string getjioubi(string jieguo)
        {
            int jishu = 0;
            int oushu = 0;
            // Counts the per-number labels produced by CountJiOu. For "1,2,3" that string is
            // "奇偶奇", which gives "2奇1偶".
            string jieguo_tmp = CountJiOu(jieguo);
            for (int i = 0; i < jieguo_tmp.Length; i++)
            {
                if (jieguo_tmp[i].ToString() == "奇")
                {
                    jishu++;
                }
                else
                {
                    oushu++;
                }
            }
            // A zero count is left out of the label instead of being printed as 0, so "2,4" gives
            // "2偶" rather than "0奇2偶".
            if (jishu == 0)
            {
                return (oushu.ToString()) + "偶";
            }
            else if (oushu == 0)
            {
                return jishu.ToString() + "奇";
            }
            else
            {
                return jishu.ToString() + "奇" + oushu.ToString() + "偶";
            }
        }
        public static string getZhiHeList(string key)
        {
            // Concatenates getzhihe for each comma item. getzhihe looks only at an item's last
            // digit, so "13,4" gives "质合".
            string result = "";
            string[] keyList = key.Split(',');
            for (int i = 0; i < keyList.Length; i++)
            {
                result += getzhihe(keyList[i].ToString());
            }
            return result;
        }
        public static List<string> Split(string pStr, char pSign = ',')
        {

            // Copies the string.Split result into a list. Empty pieces are kept, so "1,,2" yields
            // three items.
            List<string> Result = new List<string>();
            string[] StrArr = pStr.Split(pSign);
            foreach (string Item in StrArr)
            {
                Result.Add(Item);
            }
            return Result;
        }
        /// <summary>
        /// 统计质和
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountZiHe(string pStr)
        {
            string Result = "";
            // ConvertSameListString splits on commas when one is present and otherwise takes one
            // character at a time, so "2,4,11" and "24" are both accepted. Each number is labelled
            // through CountQ, so the first input gives "质合质".
            List<string> StrList = ConvertSameListString(pStr);
            foreach (string Item in StrList)
            {
                int Num = Convert.ToInt32(Item);
                if (CountQ(Num))
                    Result += "质";
                else
                    Result += "合";
            }

            return Result;
        }
        /// <summary>
        /// 统计三码组选类型
        /// </summary>
        /// <param name="pCode"></param>
        /// <returns></returns>
        public static string CountCode3Type1(string pCode)
        {
            string Result = "";
            Dictionary<string, string> Dic = new Dictionary<string, string>();
            // Only the first three characters are used, as dictionary keys, and the number of
            // distinct keys picks the label: "112" has 2 and gives 组三, "123" gives 组六, "777" gives
            // 豹子. Input shorter than three characters throws.
            for (int i = 0; i < 3; i++)
            {
                Dic[pCode[i].ToString()] = "";
            }
            int Score = Dic.Count;
            if (Score == 3)
                Result = "组六";
            else if (Score == 2)
                Result = "组三";
            else
                Result = "豹子";
            return Result;
        }
        /// <summary>
        /// 质合比
        /// </summary>
        /// <param name="jieguo"></param>
        /// <returns></returns>
        public static string getzhihebi(string jieguo)
        {
            int zhishu = 0;
            int hesu = 0;
            // Each comma item is judged by getzhihe on its last digit. "2,4,5" counts 2 质 and 1 合
            // and returns "2质1合". As in getjioubi, a zero count is dropped from the label.
            string[] jg = jieguo.Split(',');
            for (int i = 0; i < jg.Length; i++)
            {
                if (getzhihe(jg[i].ToString()) == "质")
                {
                    zhishu++;
                }
                else
                {
                    hesu++;
                }
            }
            if (zhishu == 0)
            {
                return (hesu.ToString()) + "合";
            }
            else if (hesu == 0)
            {
                return zhishu.ToString() + "质";
            }
            else
            {
                return zhishu.ToString() + "质" + hesu.ToString() + "合";
            }
        }
        public static int GetNum4(string dan, string haoma)
        {
            int num = 0;
            // Counts comma items of haoma that exactly equal dan. With dan "5" and haoma "1,5,15"
            // the result is 1, because "15" is not an exact match.
            string[] haomaList = haoma.Split(',');
            for (int i = 0; i < haomaList.Length; i++)//遍历每个号码（号码已去重）
            {
                if (dan == haomaList[i] && haomaList[i].ToString() != "")//如果号码中含有胆码的号码（号码已去重），且不是空
                {
                    num++;
                }
            }
            return num;
        }
        public static string getdaxiaobi(string jieguo)
        {
            int daxiao = 0;
            int xiaodxiao = 0;
            // The labels come from CountSize, where only values above 5 are 大. "6,2,5" therefore
            // becomes "大小小" and returns "2小1大". In the mixed label 小 comes before 大.
            string jg = CountSize(jieguo);
            for (int i = 0; i < jg.Length; i++)
            {
                if (jg[i].ToString() == "大")
                {
                    daxiao++;
                }
                else
                {
                    xiaodxiao++;
                }
            }
            if (daxiao == 0)
            {
                return (xiaodxiao.ToString()) + "小";
            }
            else if (xiaodxiao == 0)
            {
                return daxiao.ToString() + "大";
            }
            else
            {
                return xiaodxiao.ToString() + "小" + daxiao.ToString() + "大";
            }
        }
        /// <summary>
        /// 设置窗体使用信息
        /// </summary>
        /// <param name="pControlList"></param>
        /// <param name="pRegConfigPath"></param>
        public static void SetFormUseingInfo(List<Control> pControlList, string pRegConfigPath)
        {
            // Nothing is restored unless the key already exists, so controls keep their designer
            // values on first run.
            if (!RegPathExists(pRegConfigPath)) return;
            if (pControlList.Count == 0) return;
            foreach (Control ctrlItem in pControlList)
            {
                // Each control has its own try, so a bad stored value, such as an unparsable
                // number or a NumericUpDown value outside its range, skips only that control.
                try
                {
                    if (ctrlItem is Form)
                        SetFormInfo((Form)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is NumericUpDown)
                        SetNumericUpDownInfo((NumericUpDown)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is ComboBox)
                        SetComboBoxInfo((ComboBox)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is CheckBox)
                        SetCheckBoxInfo((CheckBox)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is RadioButton)
                        SetRadioButtonInfo((RadioButton)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is DateTimePicker)
                        SetDateTimePickerInfo((DateTimePicker)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is TextBox)
                        SetTextBoxInfo((TextBox)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is RichTextBox)
                        SetRichTextBoxInfo((RichTextBox)ctrlItem, pRegConfigPath);
                    else if (ctrlItem is DataGridView || ctrlItem is ExDataGridView.ExpandGirdView || ctrlItem is ExDataGridView.TreeGridView)
                        SetDataGridViewInfo((DataGridView)ctrlItem, pRegConfigPath);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 保存特殊控件信息（针对一些绑定动态数据的特殊控件）
        /// </summary>
        /// <param name="pControlList"></param>
        /// <param name="pRegConfigPath"></param>
        public static void SaveSpecialControlInfo(List<Control> pControlList, string pRegConfigPath)
        {
            // Stores only selection positions (ComboBox index, DataGridView selected row and
            // scroll position), kept apart from the contents that SaveFormUseingInfo stores, for
            // controls whose items are filled at run time.
            if (pControlList == null) return;
            foreach (Control ctrlItem in pControlList)
            {
                if (ctrlItem is ComboBox)
                    SaveComboBoxIndex((ComboBox)ctrlItem, pRegConfigPath);
                else if (ctrlItem is DataGridView || ctrlItem is ExDataGridView.ExpandGirdView || ctrlItem is ExDataGridView.TreeGridView)
                    SaveDataGridViewIndex((DataGridView)ctrlItem, pRegConfigPath);
            }
        }
        /// <summary>
        /// 设置特殊控件信息（针对一些绑定动态数据的特殊控件）
        /// </summary>
        /// <param name="pControlList"></param>
        /// <param name="pRegConfigPath"></param>
        public static void SetSpecialControlInfo(List<Control> pControlList, string pRegConfigPath)
        {
            // An index can only be restored once the items or rows exist, so the controls must be
            // filled before this runs. An index past the current items is swallowed inside the
            // per-type setters.
            foreach (Control ctrlItem in pControlList)
            {
                if (ctrlItem is ComboBox)
                    SetComboBoxIndex((ComboBox)ctrlItem, pRegConfigPath);
                else if (ctrlItem is DataGridView || ctrlItem is ExDataGridView.ExpandGirdView || ctrlItem is ExDataGridView.TreeGridView)
                    SetDataGridViewIndex((DataGridView)ctrlItem, pRegConfigPath);
            }
        }
        /// <summary>
        /// 注册表检测
        /// </summary>
        /// <param name="regPath"></param>
        /// <returns></returns>
        public static bool RegPathExists(string regPath)
        {
            // Opens the path read-only under HKEY_CURRENT_USER and only tests the result for null.
            return Registry.CurrentUser.OpenSubKey(regPath) != null;
        }
        /// <summary>
        /// 读取注册表Int值
        /// </summary>
        /// <param name="regPath"></param>
        /// <param name="regKey"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static int ReadRegInt(string regPath, string regKey, string defaultValue)
        {
            // There is no catch here. A stored or default value that is not an integer throws
            // FormatException to the caller; in this file the callers are mostly wrapped in a try.
            string sValue = ReadRegString(regPath, regKey, defaultValue);
            int iValue = Convert.ToInt32(sValue);
            return iValue;
        }
        /// <summary>
        /// 读取注册表decimal值
        /// </summary>
        /// <param name="regPath"></param>
        /// <param name="regKey"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static decimal ReadRegDecimal(string regPath, string regKey, string defaultValue)
        {
            string sValue = ReadRegString(regPath, regKey, defaultValue);
            // Convert.ToDecimal parses with the current culture. The value was written by
            // NumericUpDown.Value.ToString() under the culture in effect then, so the round trip
            // holds while the culture stays the same.
            decimal iValue = Convert.ToDecimal(sValue);
            return iValue;
        }
        /// <summary>
        /// 读取注册表boolean值
        /// </summary>
        /// <param name="regPath"></param>
        /// <param name="regKey"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static bool ReadRegBoolean(string regPath, string regKey, string defaultValue)
        {
            bool Result = false;
            string sValue = ReadRegString(regPath, regKey, defaultValue);
            // Only a case-insensitive "true" yields true. Any other text, including garbage, gives
            // false and never throws.
            if (sValue.ToLower() == "true")
                Result = true;
            return Result;
        }
        /// <summary>
        /// 读取注册表DateTime值
        /// </summary>
        /// <param name="regPath"></param>
        /// <param name="regKey"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static DateTime ReadRegDateTime(string regPath, string regKey, string defaultValue)
        {
            string sValue = ReadRegString(regPath, regKey, defaultValue);
            // The text comes from DateTime.ToString() in SaveDateTimePickerInfo and is parsed back
            // with Convert.ToDateTime. Both use the current culture, so the round trip holds only
            // while that culture is unchanged.
            DateTime value = Convert.ToDateTime(sValue);
            return value;
        }
        /// <summary>
        /// 读取注册表String值
        /// </summary>
        /// <param name="regPath"></param>
        /// <param name="regKey"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string ReadRegString(string regPath, string regKey, string defaultValue)
        {
            RegistryKey RegItem;
            // Starting from the default means a missing key returns it without further work.
            string Result = defaultValue;
            try
            {
                RegItem = Registry.CurrentUser.OpenSubKey(regPath, true);
                if (RegItem != null)
                {
                    // If the value name is absent, GetValue returns null and ToString throws. The
                    // catch then leaves Result at the default, so a missing value and a missing
                    // key behave the same.
                    Result = RegItem.GetValue(regKey).ToString();
                    RegItem.Close();
                }
            }
            catch
            { }
            return Result;
        }
        /// <summary>
        /// 清除子文件夹
        /// </summary>
        /// <param name="regPath"></param>
        public static void ClearSubKey(string regPath)
        {
            // CreateSubKey opens the path, creating it when absent, and DeleteSubKey is then
            // called on it with an empty name. Any exception from that call is ignored.
            RegistryKey regItem = Registry.CurrentUser.CreateSubKey(regPath);
            try
            {
                regItem.DeleteSubKey("");
                regItem.Close();
            }
            catch
            { }
        }

        /// <summary>
        /// 读取注册表List[string]
        /// </summary>
        /// <param name="regPath"></param>
        /// <param name="pSearchList"></param>
        public static void ReadRegArrString(string regPath, ref List<string> pSearchList)
        {
            // CreateSubKey is used even for reading, so a missing key is created empty and the
            // list stays unchanged.
            RegistryKey regItem = Registry.CurrentUser.CreateSubKey(regPath);
            try
            {
                // Every value under the key is appended to the caller's list in the order
                // GetValueNames returns them. The list is not cleared first.
                foreach (string key in regItem.GetValueNames())
                    pSearchList.Add(regItem.GetValue(key).ToString());
                regItem.Close();
            }
            catch
            { }
        }
        /// <summary>
        /// 保存注册表值
        /// </summary>
        /// <param name="regPath"></param>
        /// <param name="regKey"></param>
        /// <param name="regValue"></param>
        public static void WriteRegValue(string regPath, string regKey, string regValue)
        {
            try
            {
                // Creates the key path as needed and stores the value as a string. Any registry
                // error is swallowed, so a failed write is silent.
                RegistryKey regItem = Registry.CurrentUser.CreateSubKey(regPath);
                regItem.SetValue(regKey, regValue);
                regItem.Close();
            }
            catch
            { }
        }
        /// <summary>
        /// 保存窗口信息
        /// </summary>
        /// <param name="pForm"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SaveFormInfo(Form pForm, string pRegConfigPath)
        {
            // Position, size and window state are stored as text. WindowState is stored by its
            // enum name, such as "Normal".
            WriteRegValue(pRegConfigPath, "FormTop", pForm.Top.ToString());
            WriteRegValue(pRegConfigPath, "FormLeft", pForm.Left.ToString());
            WriteRegValue(pRegConfigPath, "FormWidth", pForm.Width.ToString());
            WriteRegValue(pRegConfigPath, "FormHeight", pForm.Height.ToString());
            WriteRegValue(pRegConfigPath, "FormWindowState", pForm.WindowState.ToString());
        }
        /// <summary>
        /// 读取窗口信息
        /// </summary>
        /// <param name="pForm"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SetFormInfo(Form pForm, string pRegConfigPath)
        {
            // -1024 is the fallback when a coordinate was never stored.
            int TopValue = ReadRegInt(pRegConfigPath, "FormTop", (-1024).ToString());
            int LeftValue = ReadRegInt(pRegConfigPath, "FormLeft", (-1024).ToString());
            // The position is applied only when both values are positive and the form's horizontal
            // centre would lie left of the primary screen's right edge. With Left 1500 and width
            // 800 on a 1920-pixel screen, 1500+400=1900 passes; Left 1600 gives 2000 and is
            // rejected. Only Top and Left are read back here; the stored size and state are not.
            if (TopValue > 0 && LeftValue > 0 && LeftValue + pForm.Width / 2 < Screen.PrimaryScreen.Bounds.Width)
            {
                if (TopValue != -1024)
                    pForm.Top = TopValue;
                if (LeftValue != -1024)
                    pForm.Left = LeftValue;
            }
        }
        /// <summary>
        /// 保存NumericUpDown控件信息
        /// </summary>
        /// <param name="pNumericUpDown"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SaveNumericUpDownInfo(NumericUpDown pNumericUpDown, string pRegConfigPath)
        {
            // The value name is the control Name plus "Value", so a control named nud1 stores
            // "nud1Value". Two controls with the same Name under one key path share one value.
            WriteRegValue(pRegConfigPath, pNumericUpDown.Name + "Value", pNumericUpDown.Value.ToString());
        }
        /// <summary>
        /// 读取NumericUpDown控件信息
        /// </summary>
        /// <param name="pNumericUpDown"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SetNumericUpDownInfo(NumericUpDown pNumericUpDown, string pRegConfigPath)
        {
            // Spinners without decimals are read through ReadRegInt, the rest through
            // ReadRegDecimal. Assigning a value outside Minimum..Maximum throws
            // ArgumentOutOfRangeException, which SetFormUseingInfo catches for this control only.
            if (pNumericUpDown.DecimalPlaces == 0)
                pNumericUpDown.Value = ReadRegInt(pRegConfigPath, pNumericUpDown.Name + "Value", "0");
            else
                pNumericUpDown.Value = ReadRegDecimal(pRegConfigPath, pNumericUpDown.Name + "Value", "0.0");
        }
        /// <summary>
        /// 保存CheckBox控件信息
        /// </summary>
        /// <param name="pCheckBox"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SaveCheckBoxInfo(CheckBox pCheckBox, string pRegConfigPath)
        {
            // bool.ToString gives "True" or "False", which ReadRegBoolean reads back
            // case-insensitively.
            WriteRegValue(pRegConfigPath, pCheckBox.Name + "Checked", pCheckBox.Checked.ToString());
        }
        /// <summary>
        /// 读取CheckBox控件信息
        /// </summary>
        /// <param name="pCheckBox"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SetCheckBoxInfo(CheckBox pCheckBox, string pRegConfigPath)
        {
            // With no stored value the box ends up unchecked.
            pCheckBox.Checked = ReadRegBoolean(pRegConfigPath, pCheckBox.Name + "Checked", "False");
        }
        /// <summary>
        /// 保存ComboBox控件信息
        /// </summary>
        /// <param name="pComboBox"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SaveComboBoxInfo(ComboBox pComboBox, string pRegConfigPath)
        {
            // Items go into a subkey named after the control, one value per item named by its
            // position: "0", "1" and so on. Items are enumerated as strings, so a non-string item
            // throws and ends the surrounding save loop.
            string pRegPath = pRegConfigPath + "\\" + pComboBox.Name;
            int index = 0;
            foreach (string item in pComboBox.Items)
            {
                WriteRegValue(pRegPath, (index++).ToString(), item);
            }
        }
        /// <summary>
        /// 读取ComboBox控件信息
        /// </summary>
        /// <param name="pComboBox"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SetComboBoxInfo(ComboBox pComboBox, string pRegConfigPath)
        {
            List<string> RegList = new List<string>();
            string pRegPath = pRegConfigPath + "\\" + pComboBox.Name;
            // Rebuilds the items from every value under the control's subkey. Duplicates are
            // dropped and the first item is selected when anything was read.
            ReadRegArrString(pRegPath, ref RegList);
            // Items are cleared before the copy, so when nothing is stored the box is left empty.
            pComboBox.Items.Clear();
            foreach (string Item in RegList)
            {
                if (!pComboBox.Items.Contains(Item))
                    pComboBox.Items.Add(Item);
            }
            if (RegList.Count > 0)
                pComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// 保存ComboBox控件索引
        /// </summary>
        /// <param name="pComboBox"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SaveComboBoxIndex(ComboBox pComboBox, string pRegConfigPath)
        {
            // SelectedIndex is -1 when nothing is selected, and -1 is what gets stored then.
            WriteRegValue(pRegConfigPath, pComboBox.Name + "Index", pComboBox.SelectedIndex.ToString());
        }
        /// <summary>
        /// 读取DataGridView控件索引
        /// </summary>
        /// <param name="pDataGridView"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SetDataGridViewIndex(DataGridView pDataGridView, string pRegConfigPath)
        {
            try
            {
                // The row stored under "<Name>Value" is selected, then the stored first visible
                // row is scrolled into view. An index past the current row count throws, the catch
                // skips both steps, and so scrolling is restored only if the selection worked.
                pDataGridView.Rows[ReadRegInt(pRegConfigPath, pDataGridView.Name + "Value", "0")].Selected = true;
                pDataGridView.FirstDisplayedScrollingRowIndex = ReadRegInt(pRegConfigPath, pDataGridView.Name + "FirstDisplayedScrollingRowIndex", "0");
            }
            catch
            { }
        }
        /// <summary>
        /// 保存DataGridView控件索引
        /// </summary>
        /// <param name="pDataGridView"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SaveDataGridViewIndex(DataGridView pDataGridView, string pRegConfigPath)
        {
            // With no selected row nothing is written and the earlier stored position stays. Only
            // the first entry of SelectedRows is kept.
            if (pDataGridView.SelectedRows.Count == 0) return;
            WriteRegValue(pRegConfigPath, pDataGridView.Name + "Value", pDataGridView.SelectedRows[0].Index.ToString());
            WriteRegValue(pRegConfigPath, pDataGridView.Name + "FirstDisplayedScrollingRowIndex", pDataGridView.FirstDisplayedScrollingRowIndex.ToString());
        }
        /// <summary>
        /// 读取ComboBox控件索引
        /// </summary>
        /// <param name="pctrl"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SetComboBoxIndex(ComboBox pComboBox, string pRegConfigPath)
        {
            try
            {
                // The control's Tag, when set, supplies the default index for a first run;
                // otherwise the default is 0. A non-numeric Tag or an index outside the items
                // throws and is ignored, and the selection stays as it was.
                string DefIndex = pComboBox.Tag != null ? pComboBox.Tag.ToString() : "0";
                pComboBox.SelectedIndex = ReadRegInt(pRegConfigPath, pComboBox.Name + "Index", DefIndex);
            }
            catch
            { }
        }
        /// <summary>
        /// 保存RadioButton控件信息
        /// </summary>
        /// <param name="pRadioButton"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SaveRadioButtonInfo(RadioButton pRadioButton, string pRegConfigPath)
        {
            // Each button in a group gets its own value, so SetRadioButtonInfo restores them one
            // by one.
            WriteRegValue(pRegConfigPath, pRadioButton.Name + "Checked", pRadioButton.Checked.ToString());
        }
        /// <summary>
        /// 读取RadioButton控件信息
        /// </summary>
        /// <param name="pRadioButton"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SetRadioButtonInfo(RadioButton pRadioButton, string pRegConfigPath)
        {
            // With no stored value the default checks the button. With AutoCheck on, checking a
            // radio button unchecks its siblings in the same container, so the last button
            // restored in a group ends up selected.
            pRadioButton.Checked = ReadRegBoolean(pRegConfigPath, pRadioButton.Name + "Checked", "True");
        }
        /// <summary>
        /// 保存DateTimePicker控件值
        /// </summary>
        /// <param name="pDateTimePicker"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SaveDateTimePickerInfo(DateTimePicker pDateTimePicker, string pRegConfigPath)
        {
            // Stored in the current culture's default date-time format. ReadRegDateTime parses it
            // back with that same culture.
            WriteRegValue(pRegConfigPath, pDateTimePicker.Name + "Value", pDateTimePicker.Value.ToString());
        }
        /// <summary>
        /// 读取DateTimePicker控件值
        /// </summary>
        /// <param name="pDateTimePicker"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SetDateTimePickerInfo(DateTimePicker pDateTimePicker, string pRegConfigPath)
        {
            // A value outside the picker's MinDate..MaxDate throws on assignment, and the caller's
            // per-control catch skips it.
            pDateTimePicker.Value = ReadRegDateTime(pRegConfigPath, pDateTimePicker.Name + "Value", "1900-1-1 00:00:00");
        }
        /// <summary>
        /// 保存DataGridView窜口信息
        /// </summary>
        /// <param name="pDataGridView"></param>
        /// <param name="pRegConfigPath"></param>
        public static void SaveDataGridViewInfo(DataGridView pDataGridView, string pRegConfigPath)
        {
            try
            {
                // Rows go into a subkey named after the grid.
                pRegConfigPath = pRegConfigPath + "\\" + pDataGridView.Name;
                try
                {
                    // The subkey is deleted first so rows from an earlier, longer save do not
                    // survive. DeleteSubKey throws when the key does not exist, and this inner
                    // catch ignores that case.
                    Registry.CurrentUser.DeleteSubKey(pRegConfigPath);
                }
                catch
                { }
                int ColumnsCount = pDataGridView.Columns.Count;
                string GridName = pDataGridView.Name;
                int Irows = 0;
                foreach (DataGridViewRow DGVR in pDataGridView.Rows)
                {
                    for (int Icols = 0; Icols < ColumnsCount; Icols++)
                    {
                        if (DGVR.Cells[Icols].Value != null)
                            WriteRegValue(pRegConfigPath, GridName + "Rows" + Irows.ToString() + "Cols" + Icols.ToString(), DGVR.Cells[Icols].Value.ToString());
                        else
                            WriteRegValue(pRegConfigPath, GridName + "Rows" + Irows.ToString() + "Cols" + Icols.ToString(), "");
                    }
                    Irows++;
                }
                // The row count is written last, and SetDataGridViewInfo reads it to know how many
                // rows to rebuild. The column count is not stored, so the grid's current columns
                // decide how many cells are read per row.
                WriteRegValue(pRegConfigPath, "Rows", Irows.ToString());
            }
            catch
            { }
        }
        /// <summary>
        /// 读取DataGridView窜口信息
        /// </summary>
        /// <param name="pDataGridView"></param>
        /// <param name="pRegConfigPath"></param>
        public static void SetDataGridViewInfo(DataGridView pDataGridView, string pRegConfigPath)
        {
            try
            {
                // Rows are cleared before the key check, so a grid with no saved data ends up
                // empty. Rows.Clear and Rows.Add only work on unbound rows; on a data-bound grid
                // they throw and the catch leaves the grid as it was.
                pDataGridView.Rows.Clear();
                pRegConfigPath = pRegConfigPath + "\\" + pDataGridView.Name;
                RegistryKey keyItem = Registry.CurrentUser.OpenSubKey(pRegConfigPath);
                if (keyItem == null) return;
                string GridName = pDataGridView.Name;
                int ColumnsCount = pDataGridView.Columns.Count;
                // The stored "Rows" count drives the loop. The columns come from the grid as it is
                // now, so a grid with more columns than when saved asks for names that were never
                // written.
                int Irows = ReadRegInt(pRegConfigPath, "Rows", "0");
                for (int k = 0; k < Irows; k++)
                {
                    object[] VA = new object[ColumnsCount];
                    for (int j = 0; j < ColumnsCount; j++)
                    {
                        string keyItmStr = GridName + "Rows" + k.ToString() + "Cols" + j.ToString();
                        // A missing cell value makes GetValue return null and ToString throw. The
                        // catch then stops the load and keeps the rows added so far. Every value
                        // comes back as a string whatever the column's original type.
                        VA[j] = keyItem.GetValue(keyItmStr).ToString();
                    }
                    pDataGridView.Rows.Add(VA);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Save TextBox Info
        /// </summary>
        /// <param name="pTextBox"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SaveTextBoxInfo(TextBox pTextBox, string pRegConfigPath)
        {
            try
            {
                // Text is stored under "<Name>Value", the same name SetTextBoxInfo reads.
                WriteRegValue(pRegConfigPath, pTextBox.Name + "Value", pTextBox.Text);
            }
            catch { }
        }
        /// <summary>
        /// Set TextBox Info
        /// </summary>
        /// <param name="pTextBox"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SetTextBoxInfo(TextBox pTextBox, string pRegConfigPath)
        {
            try
            {
                // With no stored value the text becomes empty, replacing any designer text.
                pTextBox.Text = ReadRegString(pRegConfigPath, pTextBox.Name + "Value", "");
            }
            catch { }
        }
        /// <summary>
        /// Save RichTextBox Info
        /// </summary>
        /// <param name="pTextBox"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SaveRichTextBoxInfo(RichTextBox pRichTextBox, string pRegConfigPath)
        {
            try
            {
                // Only the plain Text is stored, so RichTextBox formatting is not kept.
                WriteRegValue(pRegConfigPath, pRichTextBox.Name + "Value", pRichTextBox.Text);
            }
            catch { }
        }
        /// <summary>
        /// Set RichTextBox Info
        /// </summary>
        /// <param name="pTextBox"></param>
        /// <param name="pRegConfigPath"></param>
        private static void SetRichTextBoxInfo(RichTextBox pRichTextBox, string pRegConfigPath)
        {
            try
            {
                // With no stored value the box is emptied.
                pRichTextBox.Text = ReadRegString(pRegConfigPath, pRichTextBox.Name + "Value", "");
            }
            catch { }
        }
        #endregion

        #region 打开数据文件

        /// <summary>
        /// 读取文件到字符串
        /// </summary>
        /// <param name="pFile"></param>
        /// <returns></returns>
        public static string ReadTextFileToStr(string pFile)
        {
            string Result = "";
            // A missing file throws FileNotFoundException to the caller. Only the write helpers
            // below catch nothing either, so callers must handle I/O errors.
            FileStream fs = new FileStream(pFile, FileMode.Open, FileAccess.Read);//可以是其他重载方法
            // Reads with the process default encoding, while the writers in this region use
            // GB2312. Text written here reads back unchanged only where the two encodings agree.
            StreamReader sr = new StreamReader(fs, Encoding.Default);
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            Result = sr.ReadToEnd();
            sr.Close();
            fs.Close();
            sr.Dispose();
            fs.Close();
            return Result;
        }
        /// <summary>
        /// 保存字符串到文件
        /// </summary>
        /// <param name="pFile"></param>
        /// <param name="pStr"></param>
        public static void WriteTextFileToStr(string pFile, string pStr)
        {
            // FileMode.Create truncates an existing file. The text is written as GB2312 and no
            // line break is added.
            FileStream fs = new FileStream(pFile, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            sw.Flush();
            sw.BaseStream.Seek(0, SeekOrigin.Begin);
            sw.Write(pStr);
            sw.Close();
            fs.Close();
            sw.Dispose();
            fs.Dispose();
        }
        /// <summary>
        /// 读取文件到列表
        /// </summary>
        /// <param name="pFile"></param>
        /// <returns></returns>
        public static List<string> ReadTextFileToList(string pFile)
        {
            List<string> result = new List<string>();
            FileStream fs = new FileStream(pFile, FileMode.Open, FileAccess.Read);//可以是其他重载方法
            StreamReader sr = new StreamReader(fs, Encoding.Default);
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            // ReadLine splits on CRLF, LF or CR and drops the terminators. A trailing line break
            // does not add an empty final item.
            string sLine = sr.ReadLine();
            while (sLine != null)
            {
                result.Add(sLine);
                sLine = sr.ReadLine();
            }
            sr.Close();
            fs.Close();
            sr.Dispose();
            fs.Close();
            return result;
        }
        /// <summary>
        /// 读取文件到列表
        /// </summary>
        /// <param name="pFile"></param>
        /// <returns></returns>
        public static  void ReadTextFileAddList(string pFile, ref List<string> pList)
        {
            // Appends to the caller's list without clearing it, so lines from several files can be
            // gathered into one list.
            FileStream fs = new FileStream(pFile, FileMode.Open, FileAccess.Read);//可以是其他重载方法
            StreamReader sr = new StreamReader(fs, Encoding.Default);
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            string sLine = sr.ReadLine();
            while (sLine != null)
            {
                pList.Add(sLine);
                sLine = sr.ReadLine();
            }
            sr.Close();
            fs.Close();
            sr.Dispose();
            fs.Close();
        }
        /// <summary>
        /// 读取文件到字典
        /// </summary>
        /// <param name="pFile"></param>
        /// <returns></returns>
        public static void ReadTextFileAddDic(string pFile, ref Dictionary<string, int> pDic)
        {
            FileStream fs = new FileStream(pFile, FileMode.Open, FileAccess.Read);//可以是其他重载方法
            StreamReader sr = new StreamReader(fs, Encoding.Default);
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            string sLine = sr.ReadLine();
            while (sLine != null)
            {
                // Counts how often each exact line occurs. Across several calls with the same
                // dictionary the counts add up: a file with lines a, b, a adds a→2 and b→1.
                if (!pDic.ContainsKey(sLine))
                    pDic[sLine] = 1;
                else
                    pDic[sLine] += 1;
                sLine = sr.ReadLine();
            }
            sr.Close();
            fs.Close();
            sr.Dispose();
            fs.Close();
        }
        /// <summary>
        /// 保存列表到文件
        /// </summary>
        /// <param name="pFile"></param>
        /// <param name="pList"></param>
        public static void WriteTextFile(string pFile, List<string> pList)
        {
            FileStream fs = new FileStream(pFile, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            sw.Flush();
            sw.BaseStream.Seek(0, SeekOrigin.Begin);
            // Each item is followed by a line break, so n items give n lines and a final newline.
            foreach (string Item in pList)
                sw.WriteLine(Item);
            sw.Close();
            fs.Close();
            sw.Dispose();
            fs.Dispose();
        }
        /// <summary>
        /// 保存内容到文件
        /// </summary>
        /// <param name="pFile"></param>
        /// <param name="pList"></param>
        public static void WriteTextFile(string pFile, string pList)
        {
            FileStream fs = new FileStream(pFile, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));
            sw.Flush();
            sw.BaseStream.Seek(0, SeekOrigin.Begin);
            // WriteLine adds one line break after the whole string.
            sw.WriteLine(pList);
            sw.Close();
            fs.Close();
            sw.Dispose();
            fs.Dispose();
        }
        /// <summary>
        /// 读取文本，替换字符，保存返回
        /// </summary>
        /// <param name="pFile"></param>
        /// <param name="pStr1"></param>
        /// <param name="pStr2"></param>
        public static void ReplaceTextChar(string pFile, string pStr1, string pStr2)
        {
            // Round-trips through ReadTextFileToList and WriteTextFile. Besides the replacement,
            // the file comes out GB2312-encoded, with WriteLine line endings and a final newline,
            // whatever its original layout.
            List<string> OldList = ReadTextFileToList(pFile);
            List<string> NewList = new List<string>();
            foreach (string ItemStr in OldList)
            {
                // Replacement works line by line, so pStr1 can never match across a line break.
                NewList.Add(ItemStr.Replace(pStr1, pStr2));
            }
            WriteTextFile(pFile, NewList);
        }
        #endregion

        #region 窗体公共方法

        /// <summary>
        /// 初始化进程条
        /// </summary>
        /// <param name="pForm"></param>
        /// <param name="pHint"></param>
        public static void InitialProgress(Form pForm, string pHint, long pHandCount, int pMaxCount, string pBtnName)
        {
            try
            {
                // A progress window appears only when the workload pHandCount reaches pMaxCount.
                // Smaller jobs run without one, and SetProgess then reports false.
                if (pHandCount >= pMaxCount)
                {
                    AppInfo.Current.PregressHint = new FrmProgress(pBtnName);
                    // The window is shown owned by the caller's form and kept in
                    // AppInfo.Current.PregressHint for the other two helpers. The owner stays
                    // disabled until CloseProgess re-enables it.
                    AppInfo.Current.PregressHint.Show(new WindowWrap(pForm.Handle));
                    AppInfo.Current.PregressHint.HandCount = pHandCount;
                    AppInfo.Current.PregressHint.ParentWindow = pForm;
                    AppInfo.Current.PregressHint.ParentWindow.Enabled = false;
                    AppInfo.Current.PregressHint.NeedShowBar = true;
                    AppInfo.Current.PregressHint.SetHint(pHint);
                }
            }
            catch { }
        }
        /// <summary>
        /// 填充进程条
        /// </summary>
        /// <param name="pBreakOut"></param>
        public static bool SetProgess(ref bool pBreakOut)
        {
            bool Result = false;
            try
            {
                // Advances the shared window through SetValue and copies the result into pBreakOut
                // as well as returning it. With no window, with NeedShowBar off, or after an
                // exception, both are false.
                if (AppInfo.Current.PregressHint != null)
                {
                    if (AppInfo.Current.PregressHint.NeedShowBar)
                    {
                        Result = AppInfo.Current.PregressHint.SetValue();
                    }
                }
            }
            catch { }
            pBreakOut = Result;
            return Result;
        }
        /// <summary>
        /// 关闭进程条
        /// </summary>
        public static void CloseProgess()
        {
            try
            {
                if (AppInfo.Current.PregressHint != null)
                {
                    // The owner is re-enabled in its own try, so a failure there still lets the
                    // window close and the shared reference be cleared.
                    try
                    {
                        AppInfo.Current.PregressHint.ParentWindow.Enabled = true;
                    }
                    catch { }
                    AppInfo.Current.PregressHint.Close();
                    // Clearing the reference makes later SetProgess calls report false until
                    // InitialProgress creates a new window.
                    AppInfo.Current.PregressHint = null;
                }
            }
            catch { }
        }
        /// <summary>
        /// 显示提示窗体
        /// </summary>
        /// <param name="pHintStr"></param>
        public static void PublicMessageAll(string pHintStr, string xTitleId = "")
        {
            // An empty title is replaced by the application's fixed caption.
            if (xTitleId == "")
                xTitleId = "彩八仙人工计划验证软件";
            System.Windows.Forms.MessageBox.Show(pHintStr, xTitleId);
        }
        /// <summary>
        /// 确认是否同意
        /// </summary>
        /// <param name="pHintStr"></param>
        /// <returns></returns>
        public static bool AgreeMessage(string pHintStr, string xTitleId = "")
        {
            if (xTitleId == "")
                xTitleId = "彩八仙人工计划验证软件";
            // Only Yes counts as agreement; No returns false.
            if (System.Windows.Forms.MessageBox.Show(pHintStr, xTitleId, MessageBoxButtons.YesNo) == DialogResult.Yes)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 获得当前dll的绝对路径
        /// </summary>
        /// <returns></returns>
        public static string getDllPath()
        {
            // Returns the directory, without file name, of the assembly that contains this code.
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location.ToString());
        }
        /// <summary>
        /// 获得当前ui的绝对路径
        /// </summary>
        /// <returns></returns>
        public static string getWinFormPath()
        {
            // Returns the full path, including the file name, of the process's main module, not a
            // directory.
            return Process.GetCurrentProcess().MainModule.FileName;
        }
        #endregion

        #region 通用方法
        /// <summary>
        /// 检测字符串是否为数字
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static bool IsNumeric(string pStr)
        {
            // Every part of the pattern is optional: a sign, digits, at most one dot, digits.
            // "12", "-3.5" and ".5" match, while "1.2.3" and "1e5" do not.
            return Regex.IsMatch(pStr, @"^[+-]?\d*[.]?\d*$");
        }
        /// <summary>
        /// 取字符串数字
        /// </summary>
        /// <param name="pStr"></param>
        /// <param name="pValue"></param>
        /// <returns></returns>
        public static bool IsNumeric(string pStr, out int pValue)
        {
            // pValue is 0 when parsing fails.
            return int.TryParse(pStr, out pValue);
        }
        /// <summary>
        /// 保存cbb输入记录
        /// </summary>
        /// <param name="pComboBox"></param>
        public static void SaveTextToListItems(ComboBox pComboBox)
        {
            // Keeps a most-recent-first history. The current text is removed if present and
            // inserted at index 0, so entering "b" into [a, b, c] gives [b, a, c].
            string pText = pComboBox.Text;
            if (pText == "") return;
            if (pComboBox.Items.Contains(pText))
                pComboBox.Items.Remove(pText);
            pComboBox.Items.Insert(0, pText);
            // The text is written back afterwards so the box still shows it after the list edits.
            pComboBox.Text = pText;
        }
        /// <summary>
        /// 设置双缓冲
        /// </summary>
        /// <param name="Dgv"></param>
        public static void SetDoubleBuffered(DataGridView Dgv)
        {
            Type dgvType = Dgv.GetType();
            // DoubleBuffered is protected on Control, so it is reached through reflection with
            // NonPublic | Instance. If the lookup returns null, SetValue throws
            // NullReferenceException.
            System.Reflection.PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(Dgv, true, null);
        }
        /// <summary>
        /// Get Value For InputBox
        /// </summary>
        /// <param name="PromptID"></param>
        /// <param name="TitleID"></param>
        /// <param name="strDef"></param>
        /// <returns></returns>
        public static string GetStringFromInputBox(string PromptID, string TitleID, string pDef)
        {
            string Result = "";
            try
            {
                // Visual Basic's InputBox returns an empty string when cancelled, and -1, -1 gives
                // the default centred position.
                Result = Microsoft.VisualBasic.Interaction.InputBox(PromptID, TitleID, pDef, -1, -1);
            }
            catch { }
            return Result;
        }
        /// <summary>
        /// sort list
        /// </summary>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static void SortMaxList(ref List<string> pList)
        {
            // Selection sort in descending numeric order that leaves the strings themselves
            // unchanged: ["3","10","7"] becomes ["10","7","3"]. Every item must parse as an int or
            // Convert.ToInt32 throws.
            int pLenth = pList.Count;
            for (int i = 0; i < pLenth - 1; i++)
            {
                int pSelect = i;
                for (int j = i + 1; j < pLenth; j++)
                {
                    if (Convert.ToInt32(pList[pSelect]) < Convert.ToInt32(pList[j]))
                        pSelect = j;
                }
                if (pSelect != i)
                {
                    string SwapItem = pList[pSelect];
                    pList[pSelect] = pList[i];
                    pList[i] = SwapItem;
                }
            }
        }
        public static int GetChildStrCount(string str1, string str2)
        {
            // str2 is a regular expression, so "." matches any character. Matches do not overlap,
            // so "aa" is found once in "aaa".
            return Regex.Matches(str1, str2).Count;
        }
        /// <summary>
        /// Convert String Array To List
        /// </summary>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static List<string> ConvertList(string[] pList)
        {
            List<string> Result = new List<string>();
            foreach (string Item in pList)
                Result.Add(Item);
            return Result;
        }
        /// <summary>
        /// Convert Int Array To List
        /// </summary>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static List<int> ConvertList(int[] pList)
        {
            List<int> Result = new List<int>();
            foreach (int Item in pList)
                Result.Add(Item);
            return Result;
        }
        public static List<string> ConvertList(string pStr)
        {
            // Expands ranges, then splits: "1-3,5" becomes ["1","2","3","5"].
            return SplitString(LottrySplitStr(pStr), ",");
        }
        public static List<string> ConvertList(int pMin, int pMax)
        {
            // Builds "pMin-pMax" and expands it, so (1, 3) gives ["1","2","3"].
            return ConvertList(pMin.ToString() + "-" + pMax.ToString());
        }
        public static string LotteryJoinStr(string pStr)
        {
            string result = "";
            string[] AddStr = pStr.Split(',');
            string StrN = AddStr[0];
            string StrP = AddStr[0];
            // Collapses ascending numbers into ranges. StrN is the start and StrP the end of the
            // current run, which grows while each next number is StrP+1. A run of three or more is
            // written "a-b", a run of two "a,b", and a single number "a".
            for (int i = 1; i < AddStr.Length; i++)
            {
                if (Convert.ToInt32(AddStr[i]) - Convert.ToInt32(StrP) == 1)
                {
                    StrP = AddStr[i];
                }
                else
                {
                    // A gap closes the current run. Tracing "1,2,3,5,7,8": the run 1..3 closes at
                    // 5 as "1-3", and the lone 5 closes at 7 as "5".
                    if (Convert.ToInt32(StrP) - Convert.ToInt32(StrN) > 1)
                        result = result + "," + StrN + "-" + StrP;
                    else if (Convert.ToInt32(StrP) - Convert.ToInt32(StrN) > 0)
                        result = result + "," + StrN + "," + StrP;
                    else
                        result = result + "," + StrN;
                    StrN = StrP = AddStr[i];
                }
            }
            // Flushes the last run, which the loop only closes when a gap follows. In the trace
            // above the final 7,8 is written here as "7,8", giving "1-3,5,7,8".
            if (Convert.ToInt32(StrP) - Convert.ToInt32(StrN) > 1)
                result = result + "," + StrN + "-" + StrP;
            else if (Convert.ToInt32(StrP) - Convert.ToInt32(StrN) > 0)
                result = result + "," + StrN + "," + StrP;
            else
                result = result + "," + StrN;
            // Every piece was prefixed with a comma, so the first character is dropped.
            return result.Substring(1);
        }
        public static string LottrySplitStr(string pStr)
        {
            string result = "";
            string[] AddStr = pStr.Split(',');
            foreach (string ItemStr in AddStr)
            {
                string IStr = ItemStr;
                string[] Addint = IStr.Split('-');
                // An item with a dash is expanded inclusively, so "1-3,5" becomes "1,2,3,5". Items
                // without a dash pass through unchanged, and a non-numeric bound throws from
                // Convert.ToInt32.
                if (Addint.Length > 1)
                {
                    IStr = "";
                    int pMin = Convert.ToInt32(Addint[0]);
                    int pMax = Convert.ToInt32(Addint[1]);
                    for (int i = pMin; i <= pMax; i++)
                        IStr = IStr + "," + i.ToString();
                    IStr = IStr.Substring(1);
                }
                result = result + "," + IStr;
            }
            // Pieces were collected with leading commas, so the first comma is removed.
            return result.Substring(1);
        }
        public static List<string> SplitString(string pStr, string pChar = ",")
        {
            List<string> Result = new List<string>();
            // Visual Basic Strings.Split allows a multi-character delimiter. Binary comparison
            // makes it case-sensitive, and limit -1 keeps every piece.
            string[] OldArray = Microsoft.VisualBasic.Strings.Split(pStr, pChar, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            foreach (string item in OldArray)
            {
                Result.Add(item);
            }
            return Result;
        }
        public static List<int> SplitInt(string pStr, string pChar = ",")
        {
            List<int> Result = new List<int>();
            // Same split as SplitString, then each piece is parsed. A non-integer piece throws.
            string[] OldArray = Microsoft.VisualBasic.Strings.Split(pStr, pChar, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            foreach (string item in OldArray)
            {
                Result.Add(Convert.ToInt32(item));
            }
            return Result;
        }
        /// <summary>
        /// Join 号码为带-的形式
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string JoinStr(string pStr)
        {
            string result = "";
            string[] AddStr = pStr.Split(',');
            string StrN = AddStr[0];
            string StrP = AddStr[0];
            // Uses the same run-collapsing as LotteryJoinStr: "4,5,6,9" gives "4-6,9", while
            // "4,5,9" stays "4,5,9" because a run of two is written out in full.
            for (int i = 1; i < AddStr.Length; i++)
            {
                if (Convert.ToInt32(AddStr[i]) - Convert.ToInt32(StrP) == 1)
                {
                    StrP = AddStr[i];
                }
                else
                {
                    if (Convert.ToInt32(StrP) - Convert.ToInt32(StrN) > 1)
                        result = result + "," + StrN + "-" + StrP;
                    else if (Convert.ToInt32(StrP) - Convert.ToInt32(StrN) > 0)
                        result = result + "," + StrN + "," + StrP;
                    else
                        result = result + "," + StrN;
                    StrN = StrP = AddStr[i];
                }
            }
            if (Convert.ToInt32(StrP) - Convert.ToInt32(StrN) > 1)
                result = result + "," + StrN + "-" + StrP;
            else if (Convert.ToInt32(StrP) - Convert.ToInt32(StrN) > 0)
                result = result + "," + StrN + "," + StrP;
            else
                result = result + "," + StrN;
            return result.Substring(1);
        }
        /// <summary>
        /// Convert String Array To List
        /// </summary>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static List<int> ConvertStrToIntList(string[] pList)
        {
            List<int> Result = new List<int>();
            foreach (string Item in pList)
                Result.Add(Convert.ToInt32(Item));
            return Result;
        }
        /// <summary>
        /// Convert String List To Int List
        /// </summary>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static List<int> ConvertStrToIntList(List<string> pList)
        {
            List<int> Result = new List<int>();
            foreach (string Item in pList)
                Result.Add(Convert.ToInt32(Item));
            return Result;
        }
        /// <summary>
        /// check string is contains array item
        /// </summary>
        /// <param name="pStr"></param>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static bool CheckStrInList(string pStr, List<string> pList)
        {
            bool Result = false;
            foreach (var ItemStr in pList)
            {
                // Tests whether any list item occurs inside pStr as a substring and stops at the
                // first hit.
                if (pStr.Contains(ItemStr))
                {
                    Result = true;
                    break;
                }
            }
            return Result;
        }
        /// <summary>
        /// Get Path By FolderBrowserDialog
        /// </summary>
        /// <param name="pPath"></param>
        /// <param name="pName"></param>
        /// <returns></returns>
        public static bool GetPathFromDialog(ref string pPath, string pName)
        {
            bool Result = false;
            // pPath is cleared first, so a cancelled dialog leaves it empty and the method returns
            // false.
            pPath = "";
            try
            {
                // The last folder chosen is remembered per pName under a fixed per-user key. The
                // dialog opens there, and a confirmed choice is written back.
                string pRegConfigPath = "software\\LotteryCBX\\MainConfig\\LastOpenPath\\";
                System.Windows.Forms.FolderBrowserDialog openFileDialog = new System.Windows.Forms.FolderBrowserDialog();
                try
                {
                    openFileDialog.SelectedPath = ReadRegString(pRegConfigPath, pName, "");
                }
                catch { }
                openFileDialog.Description = "请选择一个路径来保存文件";
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Result = true;
                    pPath = openFileDialog.SelectedPath;
                    WriteRegValue(pRegConfigPath, pName, pPath);
                }
                openFileDialog.Dispose();
                openFileDialog = null;
            }
            catch { }
            return Result;
        }
        /// <summary>
        /// 修改开机启动项
        /// </summary>
        /// <param name="keyName">注册表key-/键名</param>
        /// <param name="filePath">完整路径</param>
        /// <param name="enable">true-添加打开启动项/false-删除启动项</param>
        /// <returns></returns>
        public static bool SetAutomaticStart(string keyName, string filePath, bool enable)
        {
            bool Result = false;
            try
            {
                string pKey = Detect3264() ? "software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Run" : @"software\Microsoft\Windows\CurrentVersion\Run";
                // Opens the machine-wide Run key under HKEY_LOCAL_MACHINE for writing, which needs
                // write access to that hive. If opening fails or returns null, the following call
                // throws, the outer catch swallows it, and false is returned.
                var runKey = Registry.LocalMachine.OpenSubKey("software\\Microsoft\\Windows\\CurrentVersion\\Run", true);

                if (enable)
                {
                    runKey.SetValue(keyName, filePath);
                }
                else
                {
                    try
                    {
                        // Removing a name that is not present throws, and that is ignored here, so
                        // disabling twice still returns true.
                        runKey.DeleteValue(keyName);
                    }
                    catch
                    {
                    }
                }

                runKey.Close();
                Result = true;
            }
            catch { }
            return Result;
        }
        /// <summary>
        /// 检测系统是64位/32位
        /// </summary>
        /// <returns></returns>
        public static bool Detect3264()
        {
            string addressWidth = string.Empty;
            ConnectionOptions mConnOption = new ConnectionOptions();
            ManagementScope mMs = new ManagementScope(@"\\localhost", mConnOption);
            // Queries WMI Win32_Processor for AddressWidth.
            ObjectQuery mQuery = new ObjectQuery("select AddressWidth from Win32_Processor");
            ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mMs, mQuery);
            ManagementObjectCollection mReturnCollection = mSearcher.Get();
            foreach (ManagementObject mObject in mReturnCollection)
            {
                // With several processor entries the last value read is kept. Only exactly "64"
                // makes the method return true.
                addressWidth = mObject["AddressWidth"].ToString(); //获取操作系统位宽
            }
            return addressWidth == "64";
        }
        /// <summary>
        /// 检测开机启动指定软件
        /// </summary>
        /// <param name="keyName">注册表key-/键名</param>
        /// <returns></returns>
        public static bool CheckAutomaticStart(string keyName)
        {
            bool Result = false;
            string pKey = Detect3264() ? "software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Run" : @"software\Microsoft\Windows\CurrentVersion\Run";
            // Reads value names from the machine-wide Run key. Unlike SetAutomaticStart there is
            // no try, so an access error or a null key reaches the caller.
            var runKey = Registry.LocalMachine.OpenSubKey("software\\Microsoft\\Windows\\CurrentVersion\\Run", false);
            string[] runkeyList = runKey.GetValueNames();
            runKey.Close();
            foreach (string item in runkeyList)
            {
                // The name must match exactly, case included.
                if (item == keyName)
                {
                    Result = true;
                    break;
                }
            }
            return Result;
        }
        /// <summary>
        /// 获取文件名-选择.bin文件
        /// </summary>
        /// <param name="pPath"></param>
        /// <param name="pFileName"></param>
        /// <returns></returns>
        public static bool GetFileNameFromOpen(ref string pFileName, string pFilter)
        {
            bool Result = false;
            try
            {
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                openFileDialog.Filter = pFilter;
                // pFileName changes only when the user confirms. On cancel it keeps its incoming
                // value and false is returned.
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Result = true;
                    pFileName = openFileDialog.FileName;
                }
                openFileDialog.Dispose();
                openFileDialog = null;
            }
            catch { }
            return Result;
        }
        /// <summary>
        /// 获取文件名集合-选择.bin文件-可多选
        /// </summary>
        /// <param name="pPath"></param>
        /// <param name="pFileName"></param>
        /// <returns></returns>
        public static bool GetFileNameFromOpenMultiselect(ref List<string> pFileName, string pFilter)
        {
            bool Result = false;
            try
            {
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                openFileDialog.Filter = pFilter;
                openFileDialog.Multiselect = true;
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Result = true;
                    // Every chosen name is appended to the caller's list, which is not cleared
                    // first.
                    foreach (string Item in openFileDialog.FileNames)
                        pFileName.Add(Item);
                }
                openFileDialog.Dispose();
                openFileDialog = null;
            }
            catch { }
            return Result;
        }
        /// <summary>
        /// 保存文件名-选择.bin文件
        /// </summary>
        /// <param name="pPath"></param>
        /// <param name="pFileName"></param>
        /// <returns></returns>
        public static bool GetFileNameFromSave(ref string pFileName, string pFilter)
        {
            bool Result = false;
            try
            {
                System.Windows.Forms.SaveFileDialog sf = new System.Windows.Forms.SaveFileDialog();
                sf.Filter = pFilter;
                // The incoming name is offered as the suggested file name and is replaced only
                // when the user confirms.
                sf.FileName = pFileName;
                if (sf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Result = true;
                    pFileName = sf.FileName;
                }
            }
            catch { }
            return Result;
        }
        /// <summary>
        /// 获取路径中的第一个文件名
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFirstPath(string path)
        {
            string Result = "";
            // Returns the text after the last backslash, so "C:\data\a.txt" gives "a.txt". A
            // string with no backslash comes back whole.
            string[] Array = path.Split('\\');
            Result = Array[Array.Length - 1];
            return Result;
        }
        /// <summary>
        /// AddSign In String
        /// </summary>
        /// <param name="pStr"></param>
        /// <param name="pSign"></param>
        /// <returns></returns>
        public static string AddSignInString(string pStr, char pSign)
        {
            string Result = "";
            for (int i = 0; i < pStr.Length; i++)
                Result += pSign.ToString() + pStr[i].ToString();
            return Result.Substring(1);
        }
        /// <summary>
        /// change string to array
        /// </summary>
        /// <param name="pStr"></param>
        /// <param name="pSign"></param>
        /// <returns></returns>
        public static List<string> ConvertSameList(string pStr)
        {
            List<string> Result = new List<string>();
            for (int i = 0; i < pStr.Length; i++)
            {
                // One item per character. Unlike ConvertSameListString it never splits on commas,
                // so "1,2" gives ["1", ",", "2"].
                Result.Add(pStr[i].ToString());
            }
            return Result;
        }
        /// <summary>
        /// 获取彩种列表
        /// </summary>
        /// <returns></returns>
        public static List<string> getLotteryList()
        {
            List<string> xResult = new List<string>();
            XmlDocument xml = new XmlDocument();
            //获取配置文件中系统设置节点的根节点
            xml.LoadXml(Properties.Resources.LotteryData);
            // Parses the embedded LotteryData XML on every call and returns the Name attribute of
            // each child of the root "Lotterys" element, in document order.
            XmlNodeList nodeList = xml.SelectSingleNode("Lotterys").ChildNodes;
            foreach (XmlNode node in nodeList)
            {
                XmlElement xe = node as XmlElement;
                xResult.Add(xe.GetAttribute("Name"));
            }
            return xResult;
        }
        /// <summary>
        /// 获取结点
        /// </summary>
        /// <param name="pName"></param>
        /// <returns></returns>
        public static XmlNode getNode(string pName)
        {
            XmlNode xResult = null;
            try
            {
                XmlDocument xml = new XmlDocument();
                //获取配置文件中系统设置节点的根节点
                xml.LoadXml(Properties.Resources.LotteryData);
                XmlNodeList nodeList = xml.SelectSingleNode("Lotterys").ChildNodes;
                foreach (XmlNode node in nodeList)
                {
                    // Returns the first child of "Lotterys" whose Name equals pName. When nothing
                    // matches, or the XML fails to load, the catch falls through to a null result.
                    if (GetAttributeString(node, "Name") == pName)
                        return node;
                }
            }
            catch { }
            return xResult;
        }
        /// <summary>
        /// 获取子结点
        /// </summary>
        /// <param name="pName"></param>
        /// <returns></returns>
        public static XmlNode getItemNode(XmlNode pNode, string pName)
        {
            XmlNode xResult = null;
            try
            {
                // Searches only the direct children of pNode. The result is null when none matches
                // or when pNode is null.
                foreach (XmlNode node in pNode.ChildNodes)
                {
                    if (GetAttributeString(node, "Name") == pName)
                        return node;
                }
            }
            catch { }
            return xResult;
        }
        /// <summary>
        /// 获取子结点
        /// </summary>
        /// <param name="pName"></param>
        /// <returns></returns>
        public static XmlNode getItemNode(XmlNode pNode, string pKey, string pValue)
        {
            XmlNode xResult = null;
            try
            {
                foreach (XmlNode node in pNode.ChildNodes)
                {
                    // Same search as the other overload, but on any attribute name given in pKey.
                    if (GetAttributeString(node, pKey) == pValue)
                        return node;
                }
            }
            catch { }
            return xResult;
        }
        /// <summary>
        /// 获取attr 字符串
        /// </summary>
        /// <param name="pConfig"></param>
        /// <param name="pKey"></param>
        /// <param name="pDefult"></param>
        /// <returns></returns>
        public static string GetAttributeString(XmlNode pNode, string pKey, string pDefult = "")
        {
            string Result = pDefult;
            try
            {
                // XmlElement.GetAttribute returns an empty string for a missing attribute, so
                // pDefult is returned only when the cast or the call throws, for example with a
                // null node or a non-element node such as a comment.
                Result = ((XmlElement)pNode).GetAttribute(pKey);
            }
            catch { }
            return Result;
        }
        /// <summary>
        /// 获取attr int
        /// </summary>
        /// <param name="pConfig"></param>
        /// <param name="pKey"></param>
        /// <param name="pDefult"></param>
        /// <returns></returns>
        public static int GetAttributeInt(XmlNode pNode, string pKey, int pDefult = 0)
        {
            int Result = pDefult;
            try
            {
                // A missing attribute gives an empty string, which Convert.ToInt32 rejects, so
                // pDefult is returned. Text such as "abc" ends the same way.
                Result = Convert.ToInt32(((XmlElement)pNode).GetAttribute(pKey));
            }
            catch { }
            return Result;
        }
        /// <summary>
        /// 获取attr bool
        /// </summary>
        /// <param name="pConfig"></param>
        /// <param name="pKey"></param>
        /// <param name="pDefult"></param>
        /// <returns></returns>
        public static bool GetAttributeBoolean(XmlNode pNode, string pKey, bool pDefult = false)
        {
            bool Result = pDefult;
            try
            {

                // Convert.ToBoolean accepts "true" and "false" in any case. Any other text,
                // including a missing attribute, throws and leaves pDefult.
                Result = Convert.ToBoolean(((XmlElement)pNode).GetAttribute(pKey));
            }
            catch { }
            return Result;
        }
        /// <summary>
        /// 获取attr 字符串
        /// </summary>
        /// <param name="pConfig"></param>
        /// <param name="pKey"></param>
        /// <param name="pDefult"></param>
        /// <returns></returns>
        public static string GetAttributeString(XmlNodeList pNodeList, string pKey1, string pValue1, string pKey2, string pDefult = "")
        {
            string Result = pDefult;
            try
            {
                // Returns the pKey2 attribute of the first node whose pKey1 attribute equals
                // pValue1. If that node lacks pKey2 the result is an empty string; pDefult is
                // returned only when no node matches.
                for (int i = 0; i < pNodeList.Count; i++)
                {
                    XmlNode node = pNodeList[i];
                    if (GetAttributeString(node, pKey1) == pValue1)
                    {
                        Result = GetAttributeString(node, pKey2);
                        break;
                    }
                }
            }
            catch { }
            return Result;
        }

        /// <summary>
        /// 清理垃圾
        /// </summary>
        public static void ClearObejct()
        {
            try
            {
                // Forces a full collection and then blocks until pending finalizers have run.
                // Objects released by those finalizers are only reclaimed by a later collection.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch { }
        }
        /// <summary>
        /// GetLastID
        /// </summary>
        /// <returns></returns>
        public static string GetLastID()
        {
            string Result = "";
            return Result;
        }
        /// <summary>
        /// 声音播放
        /// </summary>
        /// <param name="pFile"></param>
        public static void PlaySound(System.IO.UnmanagedMemoryStream pFile)
        {
            System.Media.SoundPlayer player = new System.Media.SoundPlayer(pFile);
            // SoundPlayer.Play loads the stream and plays it on another thread, returning at once.
            // The stream must hold WAV data.
            player.Play();
        }
        /// <summary>
        /// Change String To Array
        /// </summary>
        /// <param name="pStr"></param>
        /// <param name="pSign"></param>
        /// <returns></returns>
        public static List<string> ConvertSameListString(string pStr)
        {
            List<string> Result = new List<string>();
            // The format is chosen by whether a comma is present. "10,2" splits into ["10","2"],
            // while "102" is taken one character at a time as ["1","0","2"]. Multi-digit numbers
            // therefore need commas, and a lone "10" without one is read as the digits 1 and 0.
            if (pStr.Contains(","))
            {
                string[] StrArr = pStr.Split(',');
                for (int i = 0; i < StrArr.Length; i++)
                {
                    Result.Add(StrArr[i].ToString());
                }
            }
            else
            {
                for (int i = 0; i < pStr.Length; i++)
                {
                    Result.Add(pStr[i].ToString());
                }
            }
            return Result;
        }
        /// <summary>
        /// Change String To Array
        /// </summary>
        /// <param name="pStr"></param>
        /// <param name="pSign"></param>
        /// <returns></returns>
        public static List<int> ConvertSameListInt(string pStr)
        {
            List<int> Result = new List<int>();
            for (int i = 0; i < pStr.Length; i++)
            {
                // Every character must be a digit: "305" becomes [3,0,5], and a comma or space
                // throws FormatException.
                Result.Add(Convert.ToInt32(pStr[i].ToString()));
            }
            return Result;
        }
        /// <summary>
        /// Open Web Page
        /// </summary>
        /// <param name="pUrl"></param>
        public static void OpenWeb(string pUrl)
        {
            try
            {
                // Process.Start with a bare address relies on the shell's default handler. If that
                // throws, the address is passed to iexplore.exe as an argument, and a second
                // failure is ignored.
                Process.Start(pUrl);
            }
            catch
            {
                try
                {
                    Process.Start("iexplore.exe", pUrl);
                }
                catch { }
            }
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="pUrl"></param>
        /// <param name="pFile"></param>
        public static void DownloadFile(string pUrl, string pFile)
        {
            try
            {
                WebClient MyWebClient = new WebClient();
                // Downloads synchronously to pFile, overwriting it. Errors are swallowed, so
                // callers have to check the file themselves.
                MyWebClient.DownloadFile(pUrl, pFile);
            }
            catch { }
        }
        /// <summary>
        /// 提取数字
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string GetNumber(string pStr)
        {
            // The character class holds only digits and the dot, so every other character is
            // removed: "ab12.5c" gives "12.5", and separate numbers run together, so "1a2" gives
            // "12".
            return Regex.Replace(pStr, @"[^\d.\d]", "");
        }
        /// <summary>
        /// CheckPlayIsMass
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static bool CheckPlayIsMass(string pStr)
        {
            // True when the play name contains either of the two markers.
            return pStr.Contains("混选") || pStr.Contains("任选"); ;
        }
        /// <summary>
        /// ClearWrap
        /// </summary>
        /// <param name="pStr"></param>
        /// <param name="pChar"></param>
        /// <returns></returns>
        public static string ClearWrap(string pStr, string pChar = "")
        {
            // CRLF is replaced before lone CR and LF so that a Windows line break becomes one
            // pChar rather than two. Tabs and commas are replaced as well.
            return pStr.Replace("\r\n", pChar).Replace("\r", pChar).Replace("\n", pChar).Replace("\t", pChar).Replace(",", pChar);
        }
        /// <summary>
        /// 替换换行
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string ReplaceWrap(string pStr)
        {
            // Encodes CRLF as the token [BR] so multi-line text fits on one line. A lone LF or CR
            // is left as it is.
            return pStr.Replace("\r\n", "[BR]");
        }
        /// <summary>
        /// 替换回换行换行
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string ReplaceWrapT(string pStr)
        {
            // Inverse of ReplaceWrap. Any "[BR]" already present in the original text also turns
            // into a line break here.
            return pStr.Replace("[BR]", "\r\n");
        }

        /// <summary>
        /// 获取在线人数
        /// </summary>
        /// <returns></returns>
        public static int GetOnlineNum()
        {
            double zuidaOnline = 15000;
            try
            {
                // The table holds one weight per hour of the day and is indexed by
                // DateTime.Now.Hour.
                double[] l = { 0.58, 0.4, 0.35, 0.25, 0.25, 0.2, 0.3, 0.5, 0.5, 0.6, 0.58, 0.6, 0.68, 0.72, 0.8, 0.77, 0.63, 0.73, 0.76, 1, 0.81, 0.82, 0.78, 0.68 };
                int currentHour = DateTime.Now.Hour;
                double currentOnline = zuidaOnline * l[currentHour];
                double nextOnline;
                if (currentHour != 23)
                {
                    nextOnline = zuidaOnline * l[currentHour + 1];
                }
                else
                {
                    nextOnline = zuidaOnline * l[0];
                }
                // Interpolates linearly from this hour's value toward the next hour's by the
                // current minute, wrapping from hour 23 to hour 0. At 19:30 the weights are 1 and
                // 0.81, so 15000 + (12150 - 15000) / 60 * 30 = 13575.
                double differenceOnline = (nextOnline - currentOnline) / 60;
                zuidaOnline = currentOnline + differenceOnline * Convert.ToDouble(DateTime.Now.Minute);
            }
            catch
            { }
            return Convert.ToInt32(zuidaOnline);
        }

        /// <summary>
        /// 返回一个(1~19)之间的随机数
        /// </summary>
        /// <returns></returns>
        public static int getONum()
        {
            Random rd = new Random(); //创建一个随机数实例；
            // The upper bound of Random.Next is exclusive, so the result runs from 1 to 19.
            return rd.Next(1, 20);
        }
        /// <summary>
        /// 检测Email是否正确的方法
        /// </summary>
        /// <param name="strIn"></param>
        /// <returns></returns>
        public static bool IsValidEmail(string strIn)
        {
            // Return true if strIn is in valid e-mail format.
            return Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
        }
        /// <summary>
        /// 读取文件到列表（按行分割）
        /// </summary>
        /// <param name="pFile"></param>
        /// <returns></returns>
        public static List<string> ReadTextFileToList2(string pFile)
        {
            List<string> result = new List<string>();
            // Takes text, not a file name, and splits it on CRLF only. A trailing CRLF yields a
            // final empty item, and lone LF breaks stay inside the lines.
            string[] lines = Regex.Split(pFile, "\r\n");
            for (int i = 0; i < lines.Length; i++)
            {
                string sLine = lines[i];
                result.Add(sLine);
            }
            return result;
        }
        public static string SXTH(string f)
        {
            // A fixed chain of case-sensitive replacements. Each Replace runs on the output of the
            // one before it, so the order of the chain matters.
            return f.Replace("MLAFT", "xyft").Replace("BJPK10", "PK10").Replace("HN300", "HNWFC").Replace("HN60", "HNFFC").Replace("VR_JX", "vr_jx").Replace("VR_3F", "vr_3f").Replace("VR_SC", "vr_sc").Replace("XXYFT", "xxyft").Replace("LFXYFT", "lfxyft").Replace("AZXY10", "azxy10").Replace("TWPK10", "twpk10");
        }
    

        /// <summary>
        /// 分割字符串
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public static string split2tostring(string f)
        {
            string result = "";
            // Cuts the text into two-character pieces joined by commas, so "0102" gives "01,02".
            // An odd-length input returns an empty string.
            if (f.Length % 2 == 0)
            {
                for (int i = 0; i < f.Length / 2; i++)
                {
                    if (result != "")
                        result += ",";
                    result += f.Substring(i * 2, 2);
                }
            }
            return result;
        }
        public static int GetNum(string dan, string lu)
        {
            int num = 0;
            string[] danList = dan.Split(',');
            for (int i = 0; i < danList.Length; i++)
            {
                // Counts comma items of dan that occur anywhere in lu as a substring. With dan
                // "1,5" and lu "15" both items match and the count is 2. Empty items are skipped.
                if (danList[i].ToString() != "" && lu.Contains(danList[i].ToString()))
                {
                    num++;
                }
            }
            return num;
        }
        /// <summary>
        /// 统计大小
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountSize(string pStr)
        {
            string Result = "";
            List<string> StrList = ConvertSameListString(pStr);
            foreach (string Item in StrList)
            {
                int Num = Convert.ToInt32(Item);
                // Only values above 5 count as 大, so 5 is 小 here. CountSizeRatio and getdaxiao
                // treat 5 as 大, and CountDX uses above 4. The input format follows
                // ConvertSameListString.
                if (Num > 5)
                    Result += "大";
                else
                    Result += "小";
            }

            return Result;
        }
        public static string getRealLeixing(string hotlist, string key)
        {
            string result = "";
            string[] keyList = key.Split(',');
            for (int i = 0; i < keyList.Length; i++)
            {
                // Each comma item of key is marked 热 when it occurs in hotlist as a substring and
                // 冷 otherwise: hotlist "1,5" with key "5,7" gives "热冷".
                if (hotlist.IndexOf(keyList[i].ToString()) > -1)
                {
                    result += "热";
                }
                else
                {
                    result += "冷";
                }
            }
            return result;
        }
        /// <summary>
        /// 统计奇偶
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountJiOu(string pStr)
        {
            string Result = "";
            List<string> StrList = ConvertSameListString(pStr);
            foreach (string Item in StrList)
            {
                int Num = Convert.ToInt32(Item);
                // A remainder of 1 marks 奇 and anything else 偶, so "1,2,3" and "123" both give
                // "奇偶奇".
                if (Num % 2 == 1)
                    Result += "奇";
                else
                    Result += "偶";
            }
            return Result;
        }
        /// <summary>
        /// 获取数字中有几个胆码：传开奖号码和胆码进来
        /// </summary>
        /// <param name="dan"></param>
        /// <param name="haoma"></param>
        /// <returns></returns>
        public static int GetNum3(string dan, string haoma)
        {
            int num = 0;
            string[] haomaList = haoma.Split(',');
            for (int i = 0; i < haomaList.Length; i++)//遍历每个号码（号码已去重）
            {
                // dan must be comma-delimited with a comma at each end, such as ",1,5,", so that
                // wrapping each item in commas matches whole numbers only. With haoma "1,2,5" the
                // items 1 and 5 match and the count is 2; "15" would not match ",1,".
                if (dan.IndexOf("," + haomaList[i].ToString() + ",") > -1 && haomaList[i].ToString() != "")//如果号码中含有胆码的号码（号码已去重），且不是空
                {
                    num++;
                }
            }
            return num;
        }
        /// <summary>
        /// 统计数字中有几个零一二
        /// </summary>
        /// <param name="jieguo"></param>
        /// <param name="lushu"></param>
        /// <returns></returns>
        public static int getlingyierNum(string jieguo, string lushu)
        {
            int result = 0;
            for (int i = 0; i < jieguo.Length; i++)
            {
                // lushu has to be a single character to ever match: "102" with "0" gives 1.
                if (lushu == jieguo[i].ToString())
                {
                    result++;
                }
            }
            return result;
        }
        public static void checkFile(string fileName, bool isfugai)
        {
            try
            {
                // Downloads into the application directory when the file is missing or when
                // isfugai asks to overwrite. The single | evaluates both sides.
                if (!File.Exists(Application.StartupPath + "\\" + fileName) | isfugai)
                {
                    long fileSize = 0;
                    //声明 WebClient
                    WebClient wc = new WebClient();
                    // The download address is a fixed path plus fileName, passed through
                    // Update.DownloadHostConfig.ReplaceUrlHost before the request is made.
                    string url = Update.DownloadHostConfig.ReplaceUrlHost("https://updates.example/ssc/AutoUpdater/" + fileName);
                    WebRequest _webRequest = System.Net.WebRequest.Create(url);
                    WebResponse _webResponse = _webRequest.GetResponse();
                    fileSize = _webResponse.ContentLength;
                    //根据响应流创建 StreamReader 对象
                    Stream _responseStream = _webResponse.GetResponseStream();
                    StreamReader _streamReader = new StreamReader(_responseStream);
                    //声明缓冲字节组
                    byte[] _btContent;
                    // Without a Content-Length header the length is negative. In that case the
                    // whole body is copied into memory here, and fileSize is set to 0 so the read
                    // loop below is skipped.
                    if (fileSize < 0)
                    {
                        MemoryStream _msContent = new MemoryStream();
                        _responseStream.CopyTo(_msContent);
                        _btContent = _msContent.ToArray();
                        _msContent.Close();
                        fileSize = 0;
                    }
                    else
                        _btContent = new byte[fileSize];
                    long lenBt = _btContent.Length;
                    //初始化读取值
                    int i = 0;
                    int ireadCount = 0;
                    //读取响应数据
                    while (fileSize > 0)
                    {
                        // Repeated reads fill the buffer from offset i while lenBt counts the
                        // bytes still wanted. The loop ends when Read returns 0, which happens at
                        // end of stream or once lenBt reaches 0 and the requested count is zero.
                        int rSize = _responseStream.Read(_btContent, i, (int)lenBt);
                        if (rSize == 0)
                        {
                            break;
                        }
                        i = i + rSize;
                        lenBt = lenBt - rSize;
                    }
                    //把btContent作为数据源创建FileStream；
                    String UpdaterPath = Application.StartupPath + "\\" + fileName;
                    // FileMode.Create overwrites any existing copy with the buffer. Only
                    // WebException is caught, so file and stream errors reach the caller.
                    FileStream _fsUpdater = new FileStream(UpdaterPath, FileMode.Create, FileAccess.Write);
                    _fsUpdater.Write(_btContent, 0, _btContent.Length);
                    //关闭响应
                    _responseStream.Close();
                    _streamReader.Close();
                    _fsUpdater.Close();
                }
            }
            catch (WebException e)
            {
            }

        }
        /// <summary>
        /// 计算012路
        /// </summary>
        /// <param name="jieguo"></param>
        public static string getlingyier(string jieguo)
        {
            string result = "";
            string[] lingyier = new string[3];
            lingyier[0] = "0369";
            lingyier[1] = "147";
            lingyier[2] = "258";
            // Finds which digit group contains the text: 0, 3, 6 and 9 give "0", 1, 4 and 7 give
            // "1", and anything else, including a non-digit, falls to "2".
            if (lingyier[0].IndexOf(jieguo) > -1)
            {
                result = "0";
            }
            else if (lingyier[1].IndexOf(jieguo) > -1)
            {
                result = "1";
            }
            else
            {
                result = "2";
            }
            return result;
        }
        /// <summary>
        /// 统计和值
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static int getHezhi(string hou2)
        {
            // Sums the digits of a 2-, 3- or 4-character string, so "123" gives 6. A non-digit
            // character counts as 0 because TryParse leaves 0, and any other length returns 0.
            if (hou2.Length == 2)
            {
                int sewi = 0;
                int gewi = 0;
                int.TryParse(hou2.Substring(0, 1), out sewi);
                int.TryParse(hou2.Substring(1, 1), out gewi);
                int hezhi = sewi + gewi;
                return hezhi;
            }
            else if (hou2.Length == 3)
            {
                int baiwei = 0;
                int shiwei = 0;
                int gewi = 0;
                int.TryParse(hou2.Substring(0, 1), out baiwei);
                int.TryParse(hou2.Substring(1, 1), out shiwei);
                int.TryParse(hou2.Substring(2, 1), out gewi);
                int hezhi = baiwei + shiwei + gewi;
                return hezhi;
            }
            else if (hou2.Length == 4)
            {
                int qianwei = 0;
                int baiwei = 0;
                int shiwei = 0;
                int gewi = 0;
                int.TryParse(hou2.Substring(0, 1), out qianwei);
                int.TryParse(hou2.Substring(1, 1), out baiwei);
                int.TryParse(hou2.Substring(2, 1), out shiwei);
                int.TryParse(hou2.Substring(3, 1), out gewi);
                int hezhi = qianwei + baiwei + shiwei + gewi;
                return hezhi;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 统计质和
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string getzhihe(string jieguo)
        {
            // A value of two or more characters is reduced to its last digit first, so "13" is
            // judged by 3. Digits 1, 2, 3, 5 and 7 give 质 and the rest give 合.
            jieguo = jieguo.Length >= 2 ? jieguo[jieguo.Length - 1].ToString() : jieguo; //个位
            string result = "";
            string[] zhihe = new string[2];
            zhihe[0] = "12357";
            zhihe[1] = "04689";
            if (zhihe[0].IndexOf(jieguo) > -1)
            {
                result = "质";
            }
            else
            {
                result = "合";
            }
            return result;
        }
        public static string getdazhongxiao(string jieguo)
        {
            string result = "";
            string[] dazhongxiao = new string[3];
            dazhongxiao[0] = "012";
            dazhongxiao[1] = "3456";
            dazhongxiao[2] = "789";
            // Digit bands: 0–2 is 小, 3–6 is 中, and anything found in neither group is 大.
            if (dazhongxiao[0].IndexOf(jieguo) > -1)
            {
                result = "小";
            }
            else if (dazhongxiao[1].IndexOf(jieguo) > -1)
            {
                result = "中";
            }
            else
            {
                result = "大";
            }
            return result;
        }
        public static int getMaxNum(string numlist)
        {
            int result = 9;
            // Scans the digits 0 to 9 upward and keeps the last one present in the text, which is
            // the largest: "372" gives 7. With no digit present the initial 9 is returned.
            for (int i = 0; i < 10; i++)
            {
                if (numlist.IndexOf(i.ToString()) > -1)
                {
                    result = i;
                }
            }
            return result;
        }
        public static int getMinNum(string numlist)
        {
            int result = 9;
            // Stops at the first digit found while scanning upward, which is the smallest: "372"
            // gives 2. With no digit the result stays 9.
            for (int i = 0; i < 10; i++)
            {
                if (numlist.IndexOf(i.ToString()) > -1)
                {
                    result = i;
                    break;
                }
            }
            return result;
        }
        public static int getHezhihou(string hou2)
        {
            // Like getHezhi but returns the last digit of the sum: "789" sums to 24 and gives 4.
            if (hou2.Length == 2)
            {
                int sewi = 0;
                int gewi = 0;
                int.TryParse(hou2.Substring(0, 1), out sewi);
                int.TryParse(hou2.Substring(1, 1), out gewi);
                int hezhi = sewi + gewi;
                int result = hezhi % 10;
                return result;
            }
            else if (hou2.Length == 3)
            {
                int baiwei = 0;
                int shiwei = 0;
                int gewi = 0;
                int.TryParse(hou2.Substring(0, 1), out baiwei);
                int.TryParse(hou2.Substring(1, 1), out shiwei);
                int.TryParse(hou2.Substring(2, 1), out gewi);
                int hezhi = baiwei + shiwei + gewi;
                int result = hezhi % 10;
                return result;
            }
            else if (hou2.Length == 4)
            {
                int qianwei = 0;
                int baiwei = 0;
                int shiwei = 0;
                int gewi = 0;
                int.TryParse(hou2.Substring(0, 1), out qianwei);
                int.TryParse(hou2.Substring(1, 1), out baiwei);
                int.TryParse(hou2.Substring(2, 1), out shiwei);
                int.TryParse(hou2.Substring(3, 1), out gewi);
                int hezhi = qianwei + baiwei + shiwei + gewi;
                int result = hezhi % 10;
                return result;
            }
            else
            {
                // Lengths other than 2–4 go through int.Parse on the whole string, so "5" returns
                // 5 and non-numeric text throws.
                return int.Parse(hou2);
            }
        }
        /// <summary>
        /// 统计奇偶
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string getjiou(string jieguo)
        {
            string result = "";
            string[] jieou = new string[2];
            jieou[0] = "02468";
            jieou[1] = "13579";
            // Text found in "02468" gives 偶. Everything else, odd digits included, gives 奇.
            if (jieou[0].IndexOf(jieguo) > -1)
            {
                result = "偶";
            }
            else
            {
                result = "奇";
            }
            return result;
        }
        /// <summary>
        /// 统计组选
        /// </summary>
        /// <param name="jieguo"></param>
        /// <returns></returns>
        public static string zhuangtai(string jg)
        {
            //获取行走路线
            string result = "";
            //0000
            if (jg[0].ToString() == jg[1].ToString() && jg[0].ToString() == jg[2].ToString())
            {
                // Compares only the first three characters: all equal gives 豹子, any one equal pair
                // gives 组三, otherwise 组六. So "112" is 组三 and "123" is 组六, and input shorter than
                // three characters throws.
                result = "豹子";
            }
            else if (jg[0].ToString() == jg[1].ToString() || jg[0].ToString() == jg[2].ToString() || jg[1].ToString() == jg[2].ToString())
            {
                result = "组三";
            }
            else
            {
                result = "组六";
            }
            return result;
        }
        /// <summary>
        /// 计算连号
        /// </summary>
        /// <param name="jieguo"></param>
        /// <returns></returns>
        public static int getlianhao(string jieguo)
        {
            // Starts at 1 and adds one for each compared pair of digits that differ by 1, or by 9
            // so that 0 and 9 count as neighbours.
            int lianhao = 1;
            if (jieguo.Length == 3)
            {
                // With three digits the pairs compared are 1–2, 2–3 and 1–3. "123" gives 3 (1–2
                // and 2–3 adjacent, 1 and 3 not), and "901" also gives 3 through 9–0 and 0–1.
                if (Math.Abs(int.Parse(jieguo[0].ToString()) - int.Parse(jieguo[1].ToString())) == 1 || Math.Abs(int.Parse(jieguo[0].ToString()) - int.Parse(jieguo[1].ToString())) == 9)
                {
                    lianhao++;
                }
                if (Math.Abs(int.Parse(jieguo[1].ToString()) - int.Parse(jieguo[2].ToString())) == 1 || Math.Abs(int.Parse(jieguo[1].ToString()) - int.Parse(jieguo[2].ToString())) == 9)
                {
                    lianhao++;
                }
                if (Math.Abs(int.Parse(jieguo[0].ToString()) - int.Parse(jieguo[2].ToString())) == 1 || Math.Abs(int.Parse(jieguo[0].ToString()) - int.Parse(jieguo[2].ToString())) == 9)
                {
                    lianhao++;
                }
            }
            else if (jieguo.Length == 4)
            {
                // With four digits the pairs are 1–2, 2–3, 3–4 and the wrap-around pair 1–4.
                // "1234" gives 4, and "0129" gives 4 through 0–1, 1–2 and 0–9.
                if (Math.Abs(int.Parse(jieguo[0].ToString()) - int.Parse(jieguo[1].ToString())) == 1 || Math.Abs(int.Parse(jieguo[0].ToString()) - int.Parse(jieguo[1].ToString())) == 9)
                {
                    lianhao++;
                }
                if (Math.Abs(int.Parse(jieguo[1].ToString()) - int.Parse(jieguo[2].ToString())) == 1 || Math.Abs(int.Parse(jieguo[1].ToString()) - int.Parse(jieguo[2].ToString())) == 9)
                {
                    lianhao++;
                }
                if (Math.Abs(int.Parse(jieguo[2].ToString()) - int.Parse(jieguo[3].ToString())) == 1 || Math.Abs(int.Parse(jieguo[2].ToString()) - int.Parse(jieguo[3].ToString())) == 9)
                {
                    lianhao++;
                }
                if (Math.Abs(int.Parse(jieguo[0].ToString()) - int.Parse(jieguo[3].ToString())) == 1 || Math.Abs(int.Parse(jieguo[0].ToString()) - int.Parse(jieguo[3].ToString())) == 9)
                {
                    lianhao++;
                }
            }
            else if (jieguo.Length == 2)
            {
                // Two digits give 2 when adjacent, 0 and 9 included, and 1 otherwise. Any other
                // length gives 1.
                if (Math.Abs(int.Parse(jieguo[0].ToString()) - int.Parse(jieguo[1].ToString())) == 1 || Math.Abs(int.Parse(jieguo[0].ToString()) - int.Parse(jieguo[1].ToString())) == 9)
                {
                    lianhao = 2;
                }
                else
                {
                    lianhao = 1;
                }
            }
            else
            {
                lianhao = 1;
            }
            return lianhao;
        }
        /// <summary>
        /// 统计大小
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string getdaxiao(string jieguo)
        {
            string result = "";
            string[] daxiao = new string[2];
            daxiao[0] = "01234";
            daxiao[1] = "56789";
            // Text found in "01234" gives 小 and everything else gives 大, so 5 is 大 here.
            if (daxiao[0].IndexOf(jieguo) > -1)
            {
                result = "小";
            }
            else
            {
                result = "大";
            }
            return result;
        }
        /// <summary>
        /// 获取字符串
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string GetDZ(string pCode)
        {
            string Result = "杂号";
            // Only the first two characters are compared. Equal gives 对子; otherwise the initial 杂号
            // is kept.
            if (pCode[0].ToString() == pCode[1].ToString())
            {
                Result = "对子";
            }
            return Result;
        }


        public static string quchongfu(string zhi)
        {
            string tmp = "";
            // Drops dots and dashes, then keeps the first occurrence of each remaining character
            // in order: "1-12.3" becomes "123".
            zhi = zhi.Replace(".", "");
            zhi = zhi.Replace("-", "");
            for (int i = 0; i < zhi.Length; i++)
            {
                if (tmp.IndexOf(zhi[i].ToString()) < 0)
                {
                    tmp += zhi[i].ToString();
                }
            }
            return tmp;
        }

        public static string chongxu(string jieguo)
        {
            string result = "";
            List<int> jglist = new List<int>();
            for (int i = 0; i < jieguo.Length; i++)
            {
                // Every character must be a digit. Sorting keeps duplicates, so "392" gives "239"
                // and "211" gives "112".
                jglist.Add(int.Parse(jieguo[i].ToString()));
            }
            jglist.Sort();//升序
            for (int i = 0; i < jglist.Count; i++)
            {
                result += jglist[i].ToString();
            }
            return result;
        }

        /// <summary>
        /// MD5(加密后32位)
        /// </summary>
        /// <param name="ConvertString"></param>
        /// <returns></returns>
        public static string MD52(string ConvertString)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Hashes the text's bytes in the process default encoding and keeps bytes 4 to 11 of
            // the 16-byte MD5 digest, giving 16 lowercase hex characters. The same text hashes
            // differently when the default encoding differs.
            string t2 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");
            t2 = t2.ToLower();
            return t2;
        }
        /// <summary>
        /// 质数验证
        /// </summary>
        /// <param name="pNum"></param>
        /// <returns></returns>
        public static bool CountQ(int pNum)
        {
            bool Result = false;
            try
            {
                // A membership test against a fixed list of strings holding 1 and the primes up to
                // 199. Numbers above 199, 0 and negatives give false, and 1 counts as 质.
                List<string> QStrList = new List<string>() { "1", "2", "3", "5", "7", "11", "13", "17", "19", "23", "29", "31", "37", "41", "43", "47", "53", "59", "61", "67", "71", "73", "79", "83", "89", "97", "101", "103", "107", "109", "113", "127", "131", "137", "139", "149", "151", "157", "163", "167", "173", "179", "181", "191", "193", "197", "199" };
                Result = QStrList.Contains(pNum.ToString());
            }
            catch { }
            return Result;
        }
        /// <summary>
        /// 统计振幅
        /// </summary>
        /// <param name="pNum1"></param>
        /// <param name="pNum2"></param>
        /// <returns></returns>
        public static int CountAmp(Object pNum1, Object pNum2)
        {
            // Convert.ToInt32 accepts both numeric strings such as "7" and boxed numbers, and the
            // absolute difference is returned.
            int Num1 = Convert.ToInt32(pNum1);
            int Num2 = Convert.ToInt32(pNum2);
            return Math.Abs(Num1 - Num2);
        }
        /// <summary>
        /// 统计跨度
        /// </summary>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static int CountOut(List<int> pList)
        {
            // One pass tracks the largest value in Num1 and the smallest in Num2, so [3,10,7]
            // gives 7. An empty list throws on pList[0].
            int Num1 = pList[0];
            int Num2 = pList[0];

            for (int i = 0; i < pList.Count; i++)
            {
                int Temp = pList[i];
                if (Temp > Num1)
                    Num1 = Temp;
                if (Temp < Num2)
                    Num2 = Temp;
            }

            return Num1 - Num2;
        }
        /// <summary>
        /// 统计AND
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountAnd(string pStr)
        {
            int Result = 0;
            // With commas each item is added whole, so "10,2" gives 12. Without commas each digit
            // is added, so "123" gives 6 and "10" gives 1.
            if (pStr.Contains(","))
            {
                List<string> StrList = ConvertSameListString(pStr);
                foreach (string Item in StrList)
                {
                    Result += Convert.ToInt32(Item);
                }
            }
            else
            {
                foreach (char Item in pStr)
                {
                    Result += Convert.ToInt32(Item.ToString());
                }
            }

            return Result.ToString();
        }
        /// <summary>
        /// 全排列转组选
        /// </summary>
        /// <param name="Arr"></param>
        /// <returns></returns>
        public static string[] AllToPart(string[] Arr)
        {
            List<string> LstResult = new List<string>();
            foreach (string Item in Arr)
            {
                // Each code is turned into its group form by sorting its characters ascending with
                // a selection sort on character codes.
                char[] Arr2 = Item.ToCharArray();
                //找最小
                for (int i = 0; i < Arr2.Length; i++)
                {
                    int iSelect = i;
                    for (int j = i + 1; j < Arr2.Length; j++)
                        if (Convert.ToInt32(Arr2[iSelect]) > Convert.ToInt32(Arr2[j]))
                            iSelect = j;
                    if (iSelect != i)
                    {
                        char c = Arr2[iSelect];
                        Arr2[iSelect] = Arr2[i];
                        Arr2[i] = c;
                    }
                }
                //转为字符串
                string k = "";
                foreach (char c in Arr2)
                {
                    k += c.ToString();
                }
                //添加
                if (!LstResult.Contains(k))
                {
                    LstResult.Add(k);
                }
            }
            //返回值
            string[] ArrResult = new string[LstResult.Count];
            int iIndex = 0;
            foreach (string k in LstResult)
            {
                ArrResult[iIndex] = k;
                iIndex++;
            }
            return ArrResult;
        }

        public static void Reverse(Object[,] array)
        {
            int rowLowerBound = array.GetLowerBound(0);
            int rowUpperBound = array.GetUpperBound(0);
            // Swaps whole rows from both ends toward the middle, reversing the row order in place
            // while each row keeps its columns. With an odd row count the middle row stays put.
            // Lower bounds other than zero work because GetLowerBound and GetUpperBound are used.
            while (rowLowerBound < rowUpperBound)
            {
                for (int col = array.GetLowerBound(1); col <= array.GetUpperBound(1); col++)
                {
                    Object swap = array[rowLowerBound, col];
                    array[rowLowerBound, col] = array[rowUpperBound, col];
                    array[rowUpperBound, col] = swap;
                }
                rowLowerBound++;
                rowUpperBound--;
            }
        }
        /// <summary>
        /// Join
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static string Join<T>(List<T> pList)
        {
            string result = "";
            foreach (T Item in pList)
            {
                // Concatenates items with no separator. A null item adds nothing.
                result = result + Item;
            }
            return result;
        }
        /// <summary>
        /// Join
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static string Join<T>(T[] pList)
        {
            string result = "";
            foreach (T Item in pList)
            {
                result = result + Item;
            }
            return result;
        }
        /// <summary>
        /// Join
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static string Join<T>(T[] pList, string pChar)
        {
            string result = "";
            foreach (T Item in pList)
            {
                // The separator is added only once the result is non-empty, so an item whose text
                // is empty at the start adds none and the next item is treated as first: ["", "a",
                // "b"] with "," gives "a,b".
                if (result == "")
                    result = Item.ToString();
                else
                    result = result + pChar + Item;
            }
            return result;
        }
        /// <summary>
        /// Join
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static string Join<T>(List<T> pList, string pChar)
        {
            string result = "";
            foreach (T Item in pList)
            {
                // Same rule as the array overload: whether the result is empty, not the item's
                // position, decides whether a separator goes before an item.
                if (result == "")
                    result = Item.ToString();
                else
                    result = result + pChar + Item;
            }
            return result;
        }
        /// <summary>
        /// Join
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static string Join(string pStr, string pChar)
        {
            string result = "";
            foreach (char Item in pStr)
            {
                // Puts pChar between characters: "123" with "," gives "1,2,3".
                if (result == "")
                    result = Item.ToString();
                else
                    result = result + pChar + Item;
            }
            return result;
        }
        /// <summary>
        /// CountDS
        /// </summary>
        /// <param name="pNum"></param>
        /// <returns></returns>
        public static string CountDS(Object pNum)
        {
            // A remainder of 1 marks 单, otherwise 双. This is the same test as CountJO with
            // different labels.
            if (Convert.ToInt32(pNum) % 2 == 1)
                return "单";
            else
                return "双";
        }
        /// <summary>
        /// CountJO
        /// </summary>
        /// <param name="pNum"></param>
        /// <returns></returns>
        public static string CountJO(Object pNum)
        {
            if (Convert.ToInt32(pNum) % 2 == 1)
                return "奇";
            else
                return "偶";
        }
        /// <summary>
        /// CountDX
        /// </summary>
        /// <param name="pNum"></param>
        /// <returns></returns>
        public static string CountDX(Object pNum)
        {
            // Values above 4 are 大, so 5 is 大 here.
            if (Convert.ToInt32(pNum) > 4)
                return "大";
            else
                return "小";
        }
        /// <summary>
        /// CountZH
        /// </summary>
        /// <param name="pNum"></param>
        /// <returns></returns>
        public static string CountZH(Object pNum)
        {
            // Goes through CountQ, so 1 counts as 质 and values above 199 as 合.
            if (CountQ(Convert.ToInt32(pNum)))
                return "质";
            else
                return "合";
        }
        /// <summary>
        /// GetJoinStr
        /// </summary>
        /// <param name="pStr"></param>
        /// <param name="pChar"></param>
        /// <returns></returns>
        public static string GetJoinStr(string pStr)
        {
            string result = "";
            for (int i = 0; i < pStr.Length; i++)
            {
                // Puts each character on its own line using LF only, not CRLF. An empty input
                // throws from Substring(1).
                result = result + "\n" + pStr[i].ToString();
            }
            return result.Substring(1);
        }
        /// <summary>
        /// SortString
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static string SortString(string pStr)
        {
            List<string> StrList = ConvertSameListString(pStr);
            // Sorts as strings, not numbers, and joins without a separator. "312" gives "123", but
            // "10,2,3" sorts to "10","2","3" and returns "1023".
            StrList.Sort();
            return Join(StrList);
        }
        /// <summary>
        /// SortString
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pList"></param>
        /// <returns></returns>
        public static string SortString(string pStr, string pChar)
        {
            List<string> StrList = SplitString(pStr, pChar);
            // Keeps the separator but still compares as text, so "3,10,2" with "," gives "10,2,3".
            StrList.Sort();
            return Join(StrList, pChar);
        }
        /// <summary>
        /// GetCombinaList
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public static List<string> GetCombinaList(ConfigurationStatus.CombinaType pType)
        {
            List<string> Result = new List<string>();
            // ZX2 lists every ordered pair of distinct numbers 1–11, each zero-padded to two
            // digits, such as "0102" and "0201": 11×10 = 110 entries. Any type other than ZX2 and
            // PX2 returns an empty list.
            if (pType == ConfigurationStatus.CombinaType.ZX2)
            {
                for (int i = 1; i <= 11; i++)
                {
                    for (int j = 1; j <= 11; j++)
                    {
                        string Num1 = i.ToString().PadLeft(2, '0');
                        string Num2 = j.ToString().PadLeft(2, '0');
                        if (i == j) continue;
                        Result.Add(Num1 + Num2);
                    }
                }
            }
            else if (pType == ConfigurationStatus.CombinaType.PX2)
            {
                for (int i = 1; i <= 11; i++)
                {
                    for (int j = 1; j <= 11; j++)
                    {
                        string Num1 = i.ToString().PadLeft(2, '0');
                        string Num2 = j.ToString().PadLeft(2, '0');
                        if (i == j) continue;
                        // Swapping puts the smaller number first, so (2,1) and (1,2) both build
                        // "0102" and the Contains check drops the second. PX2 therefore has 55
                        // entries.
                        if (i > j) SwapData(ref Num1, ref Num2);
                        string sValue = Num1 + Num2;
                        if (!Result.Contains(sValue))
                            Result.Add(Num1 + Num2);
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// 交换数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pData1"></param>
        /// <param name="pData2"></param>
        public static void SwapData<T>(ref T pData1, ref T pData2)
        {
            T newData1 = pData1;
            pData1 = pData2;
            pData2 = newData1;
        }
        /// <summary>
        /// CountRatio
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public static string CountRatio(Object num1, Object num2, string pAddStr = "%")
        {
            // A zero denominator returns "0" plus the suffix instead of dividing. Otherwise the
            // quotient is shown as a percentage rounded to two decimals, so 1 and 3 give "33.33%".
            if (Convert.ToDouble(num2) == 0) return "0" + pAddStr;
            double Num = Convert.ToDouble(num1) / Convert.ToDouble(num2);
            return (Math.Round(Num * 100, 2)).ToString() + pAddStr;
        }
        /// <summary>
        /// CountRepeat
        /// </summary>
        /// <param name="pStr1"></param>
        /// <param name="pStr2"></param>
        /// <returns></returns>
        public static int CountRepeat(string pStr1, string pStr2)
        {
            int Result = 0;
            List<string> Arr1 = ConvertSameList(pStr1);
            List<string> Arr2 = ConvertSameList(pStr2);
            // Counts characters of pStr1 that appear anywhere in pStr2, position ignored. A
            // repeated character in pStr1 counts each time, so "112" against "1" gives 2.
            foreach (string Item in Arr1)
            {
                if (Arr2.Contains(Item)) Result++;
            }
            return Result;
        }
        /// <summary>
        /// 统计大小
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountSizeRatio(string pStr)
        {
            string Result = "";
            List<string> StrList = ConvertSameList(pStr);
            foreach (string Item in StrList)
            {
                int Num = Convert.ToInt32(Item);
                // Per character, 5 and above are 大: "459" gives "小大大". Unlike CountSize there is
                // no comma handling.
                if (Num >= 5)
                    Result += "大";
                else
                    Result += "小";
            }

            return Result;
        }
        /// <summary>
        /// 统计大中小
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountDaZhongXiao(string pStr)
        {
            string Result = "";
            List<string> StrList = ConvertSameList(pStr);
            foreach (string Item in StrList)
            {
                int Num = Convert.ToInt32(Item);
                // 7 and above is 大, 2 and below is 小, and the rest is 中, so "285" gives "小大中".
                if (Num >= 7)
                    Result += "大";
                else if (Num <= 2)
                    Result += "小";
                else
                    Result += "中";
            }

            return Result;
        }
        /// <summary>
        /// 统计奇偶
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountJiOuRatio(string pStr)
        {
            string Result = "";
            List<string> StrList = ConvertSameList(pStr);
            foreach (string Item in StrList)
            {
                // Works per character only, so comma-separated input throws on the comma.
                int Num = Convert.ToInt32(Item);
                if (Num % 2 == 1)
                    Result += "奇";
                else
                    Result += "偶";
            }

            return Result;
        }
        /// <summary>
        /// 统计质和
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountZiHeRatio(string pStr)
        {
            string Result = "";
            List<string> StrList = ConvertSameList(pStr);
            foreach (string Item in StrList)
            {
                int Num = Convert.ToInt32(Item);
                // Labels come from CountQ, so 1 is 质 and 0, 4, 6, 8 and 9 are 合.
                if (CountQ(Num))
                    Result += "质";
                else
                    Result += "合";
            }

            return Result;
        }
        /// <summary>
        /// 统计间隔 指相邻数字是否差2
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountJianGeRatio(string pStr)
        {
            List<string> Arr = ConvertSameList(pStr);
            int Result1 = 0;
            int Result2 = 0;
            for (int i = 0; i < Arr.Count; i++)
            {
                bool Riqht = false;
                int Num = Convert.ToInt32(Arr[i]);
                // A digit counts toward the first number when either neighbour differs from it by
                // exactly 2, and toward the second otherwise. "135" gives "3:0" and "129" gives
                // "0:3".
                if (i > 0 && Math.Abs(Num - Convert.ToInt32(Arr[i - 1])) == 2)
                    Riqht = true;
                if (i < Arr.Count - 1 && Math.Abs(Num - Convert.ToInt32(Arr[i + 1])) == 2)
                    Riqht = true;
                if (Riqht)
                    Result1 += 1;
                else
                    Result2 += 1;
            }
            return Result1 + ":" + Result2;
        }
        /// <summary>
        /// 遗漏统计除3模型
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountL012(string pStr)
        {
            string Result = "";
            // Uses comma items when a comma is present and single characters otherwise, then
            // writes each remainder by 3: "258" gives "222" and "10,11" gives "12".
            List<string> StrList = pStr.Contains(",") ? ConvertSameListString(pStr) : ConvertSameList(pStr);
            foreach (string Item in StrList)
            {
                int Num = Convert.ToInt32(Item) % 3;
                Result += Num;
            }
            return Result;
        }
        /// <summary>
        /// CountOut
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountOut(string pStr)
        {
            // Comma input is read as whole numbers and plain input as digits, so "10,3" gives 7
            // and "397" gives 6.
            if (pStr.Contains(","))
            {
                List<int> CodeNumberList = ConvertStrToIntList(ConvertSameListString(pStr));
                return CountOut(CodeNumberList).ToString();
            }
            else
            {
                List<int> CodeNumberList = ConvertStrToIntList(ConvertSameList(pStr));
                return CountOut(CodeNumberList).ToString();
            }
        }
        /// <summary>
        /// 统计平均值
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountAverage(string pStr)
        {
            double Result = 0;
            List<string> StrList = ConvertSameList(pStr);
            foreach (string Item in StrList)
            {
                Result += Convert.ToDouble(Item);
            }
            // Math.Round here rounds halves to the even neighbour, so "12" (1.5) gives "2" and
            // "01" (0.5) gives "0".
            Result = Math.Round(Result / StrList.Count, 0);
            return Result.ToString();
        }
        /// <summary>
        /// 统计尾值间隔
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountWeiZhiJianGe(string pStr)
        {
            int Result = 0;
            List<string> List = ConvertSameList(pStr);
            for (int i = 0; i < List.Count - 1; i++)
            {
                int Num1 = Convert.ToInt32(List[i]);
                int Num2 = Convert.ToInt32(List[i + 1]);
                // Folds the adjacent gaps into a running absolute difference. For "153" the gaps
                // are 4 and 2, giving |0-4| = 4 and then |4-2| = 2, so the result is "2".
                Result = Math.Abs(Result - Math.Abs(Num1 - Num2));
            }
            return Result.ToString();
        }
        /// <summary>
        /// 统计除3余数和的形态
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountChu3He(string pStr)
        {
            int Result = 0;
            List<string> List = ConvertSameList(pStr);
            foreach (var item in List)
                Result += Convert.ToInt32(item) % 3;
            return Result.ToString();
        }
        /// <summary>
        /// 统计主间距
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountMainInterval(string pStr)
        {
            int Result = 0;
            List<string> List = ConvertSameList(pStr);
            for (int i = 0; i < List.Count - 1; i++)
            {
                int Num1 = Convert.ToInt32(List[i]);
                int Num2 = Convert.ToInt32(List[i + 1]);
                int Num3 = Math.Abs(Num2 - Num1);
                // Keeps the largest gap between neighbouring digits, so "193" gives 8.
                if (Num3 > Result)
                    Result = Num3;
            }
            return Result.ToString();
        }
        /// <summary>
        /// 统计AC值
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountAC(string pStr)
        {
            List<string> List = ConvertSameList(pStr);
            List<int> Result = new List<int>();
            for (int i = 0; i < List.Count - 1; i++)
            {
                int Num1 = Convert.ToInt32(List[i]);
                for (int j = i + 1; j < List.Count; j++)
                {
                    int Num2 = Convert.ToInt32(List[j]);
                    int Num3 = Math.Abs(Num2 - Num1);
                    // Counts distinct absolute differences over all pairs of digits. "135" has
                    // differences 2, 4 and 2, so it has 2 distinct values and returns "2".
                    if (!Result.Contains(Num3))
                        Result.Add(Num3);
                }
            }
            return Result.Count.ToString();
        }
        /// <summary>
        /// 统计连续相差1为2
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountContinuous(string pStr)
        {
            int Result = 0;
            List<string> List = ConvertSameList(pStr);
            for (int i = 0; i < List.Count - 1; i++)
            {
                int Num1 = Convert.ToInt32(List[i]);
                int Num2 = Convert.ToInt32(List[i + 1]);
                int Num3 = Math.Abs(Num2 - Num1);
                // Counts neighbouring digits that differ by exactly 1, so "1243" gives 2.
                if (Num3 == 1)
                    Result++;
            }
            return Result.ToString();
        }
        /// <summary>
        /// CountRepeatByBlue
        /// </summary>
        /// <param name="pStr1"></param>
        /// <param name="pStr2"></param>
        /// <returns></returns>
        public static int CountRepeatByBlue(string pStr1, string pStr2)
        {
            int Result = 0;
            List<string> Arr1 = ConvertSameList(pStr1);
            List<string> Arr2 = ConvertSameList(pStr2);
            // Compares position by position over pStr1's length, so pStr2 must be at least as long
            // or the indexing throws. "123" against "153" gives 2.
            for (int i = 0; i < Arr1.Count; i++)
                if (Arr1[i] == Arr2[i]) Result++;
            return Result;
        }
        /// <summary>
        /// 统计首尾差
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountShouWeiCha(string pStr)
        {
            // Subtracts the character codes of the first and last characters, which for digits
            // equals the digit difference: "382" gives 1.
            return Math.Abs(Convert.ToInt32(pStr[0]) - Convert.ToInt32(pStr[pStr.Length - 1])).ToString();
        }

        /// <summary>
        /// 统计和尾
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        public static string CountAndEnd(string pStr)
        {
            int Result = 0;
            List<string> List = ConvertSameList(pStr);
            foreach (string Item in List)
            {
                Result += Convert.ToInt32(Item);
            }
            // Returns the last digit of the digit sum: "789" sums to 24 and gives "4".
            return Microsoft.VisualBasic.Strings.Right(Result.ToString(), 1);
        }

        /// <summary>
        /// GetCodeByPlay
        /// </summary>
        /// <param name="pCode"></param>
        /// <param name="pCodeList"></param>
        /// <returns></returns>
        public static string GetCodeByPlay(string pCode, List<int> pCodeList)
        {
            string Result = "";
            foreach (int ItemInt in pCodeList)
            {
                // Positions in pCodeList are 1-based, so "12345" with [4,5] gives "45". A position
                // of 0 or past the end throws.
                Result += pCode[ItemInt - 1];
            }
            return Result;
        }
        /// <summary>
        /// 检测是否组三
        /// </summary>
        /// <param name="pCode"></param>
        /// <returns></returns>
        public static bool CheckCodeIsZu3(string pCode)
        {
            Dictionary<string, string> Dic = new Dictionary<string, string>();
            for (int i = 0; i < 3; i++)
            {
                Dic[pCode[i].ToString()] = "";
            }
            // Only the first three characters count. Exactly two distinct values, as in "112",
            // means 组三.
            return Dic.Count == 2;
        }
        /// <summary>
        /// 检测是否组六
        /// </summary>
        /// <param name="pCode"></param>
        /// <returns></returns>
        public static bool CheckCodeIsZu6(string pCode)
        {
            Dictionary<string, string> Dic = new Dictionary<string, string>();
            for (int i = 0; i < 3; i++)
            {
                Dic[pCode[i].ToString()] = "";
            }
            // Three distinct values among the first three characters, as in "123", means 组六.
            return Dic.Count == 3;
        }
        /// <summary>
        /// 堆乘
        /// </summary>
        /// <param name="itemList">列表</param>
        /// <param name="pLenth">堆乘规则的列表</param>
        /// <returns></returns>
        public static List<string> Combinations(List<string> itemList, int pLength)
        {
            List<string> strResult = new List<string>();
            int[] endIndices = new int[pLength];
            int c = pLength - 1;
            // Builds every combination of pLength items in index order and concatenates each
            // choice. endIndices holds the highest index each slot may reach; for four items and
            // length 2 it is [2,3].
            for (int i = itemList.Count - 1; i > itemList.Count - 1 - pLength; i--)
            {
                endIndices[c] = i;
                c--;
            }
            int[] indices = new int[pLength];
            for (int idx = 0; idx < pLength; idx++)
            {
                // The first selection is the lowest one, [0,1,…].
                indices[idx] = idx;
            }
            // The do-while emits the current selection before advancing, so the first combination
            // is always included. For [a,b,c,d] with 2 the output is ab, ac, ad, bc, bd, cd.
            do
            {
                string str = "";
                for (int idx = 0; idx < pLength; idx++)
                {
                    str += itemList[indices[idx]];
                }
                strResult.Add(str);

            } while (GetNext(ref indices, ref endIndices));
            return strResult;
        }
        private static bool GetNext(ref int[] pIndices, ref int[] pEndIndices)
        {
            bool blnResult = true;
            // Finds the rightmost slot still below its limit, increments it, and resets every slot
            // to its right to consecutive values after it. From [0,3] with limits [2,3], slot 1 is
            // at its limit, so slot 0 becomes 1 and slot 1 becomes 2, giving [1,2].
            for (int i = pEndIndices.Length - 1; i > -1; i--)
            {
                if (pIndices[i] < pEndIndices[i])
                {
                    pIndices[i]++;
                    for (int idx = 1; i + idx < pEndIndices.Length; idx++)
                    {
                        pIndices[i + idx] = pIndices[i] + idx;
                    }
                    break;
                }
                else
                {
                    // we have one of our end cases
                    // (all end cases are in the form x,x+1,...,x+n)
                    // since blnResult is initialized at the beginning
                    // of the loop I only need to set it when the result
                    // is false
                    if (i == 0)
                    {
                        // Reaching slot 0 without finding a movable slot means the selection was
                        // the last one, and false ends the caller's loop.
                        blnResult = false;
                    }
                }
            }// end for
             // return the value
            return blnResult;
        }
        // end function getNext
        /// <summary>
        /// 设置复选框效果，压扁
        /// </summary>
        /// <param name="pCheckBoxList"></param>
        public static void SetCheckBoxFormatFlat(List<CheckBox> pCheckBoxList)
        {
            foreach (var CheckBox in pCheckBoxList)
            {
                // Flat style with AppInfo.hotColor as the background for the checked, pressed and
                // hover states.
                CheckBox.FlatStyle = FlatStyle.Flat;
                CheckBox.FlatAppearance.CheckedBackColor = AppInfo.hotColor;
                CheckBox.FlatAppearance.MouseDownBackColor = AppInfo.hotColor;
                CheckBox.FlatAppearance.MouseOverBackColor = AppInfo.hotColor;
            }
        }
        /// <summary>
        /// 设置复选框效果，正常
        /// </summary>
        /// <param name="pCheckBoxList"></param>
        public static void SetCheckBoxFormatStandard(List<CheckBox> pCheckBoxList)
        {
            foreach (var CheckBox in pCheckBoxList)
            {
                // Only the style is reset. The FlatAppearance colours stay set but show only in
                // flat style.
                CheckBox.FlatStyle = FlatStyle.Standard;
            }
        }
        /// <summary>
        /// 设置单选框效果
        /// </summary>
        /// <param name="pRadioButtonList"></param>
        public static void SetRadioButtonFormat(List<RadioButton> pRadioButtonList)
        {
            foreach (var RadioButton in pRadioButtonList)
            {
                // Only the FlatAppearance colours are set here. They show only when the button's
                // FlatStyle is Flat, which this method leaves unchanged.
                RadioButton.FlatAppearance.CheckedBackColor = AppInfo.pressedColor;
                RadioButton.FlatAppearance.MouseDownBackColor = AppInfo.pressedColor;
                RadioButton.FlatAppearance.MouseOverBackColor = AppInfo.hotColor;
            }
        }
        /// <summary>
        /// 设置ComboBox效果
        /// </summary>
        /// <param name="pComboBoxList"></param>
        public static void SetComboBoxFormat(List<ComboBox> pComboBoxList, int pMaxItems = 8)
        {
            foreach (var ComboBox in pComboBoxList)
            {
                // Turns off IntegralHeight and limits the drop-down to pMaxItems visible entries,
                // 8 by default.
                ComboBox.IntegralHeight = false;
                ComboBox.MaxDropDownItems = pMaxItems;
            }
        }
        public static void SetLabelFormat(List<Label> pLabelList)
        {
            foreach (var Label in pLabelList)
            {
                // Free-standing labels get red text. Docked labels get a red background with white
                // text.
                if (Label.Dock == DockStyle.None)
                {
                    Label.ForeColor = AppInfo.redForeColor;
                }
                else
                {
                    Label.BackColor = AppInfo.redBackColor;
                    Label.ForeColor = AppInfo.whiteColor;
                }
            }
        }
        /// <summary>
        /// 填充ComboBoxItem
        /// </summary>
        /// <param name="pMin"></param>
        /// <param name="pMax"></param>
        /// <param name="pStep"></param>
        public static void FillComboBoxItem(ComboBox pCbb, int pMin, int pMax, int pStep = 1)
        {
            pCbb.Items.Clear();
            // Replaces the items with pMin..pMax inclusive in steps of pStep, so (1, 10, 3) gives
            // 1, 4, 7, 10.
            for (int i = pMin; i <= pMax; i = i + pStep)
                pCbb.Items.Add(i.ToString());
        }
        /// <summary>
        /// 设置ComboBoxItem
        /// </summary>
        /// <param name="pCbb"></param>
        /// <param name="pIndex"></param>
        public static void SetComboBoxSelectedIndex(ComboBox pCbb, int pIndex)
        {
            try
            {
                // An empty box is left alone. An out-of-range index throws, and the catch falls
                // back to the first item.
                if (pCbb.Items.Count == 0) return;
                pCbb.SelectedIndex = pIndex;
            }
            catch
            {
                pCbb.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 设置ComboBoxItem
        /// </summary>
        /// <param name="pCbb"></param>
        /// <param name="pText"></param>
        public static void SetComboBoxSelectedIndex(ComboBox pCbb, string pText)
        {
            try
            {
                if (pCbb.Items.Count == 0) return;
                // FindString matches the start of an item's text, ignoring case, and returns the
                // first match. With no match the first item is selected.
                int Index = pCbb.FindString(pText);
                pCbb.SelectedIndex = Index >= 0 ? Index : 0;
            }
            catch
            {
                pCbb.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 检测文本是否在dgv中存在
        /// </summary>
        /// <param name="pList"></param>
        /// <param name="pValue"></param>
        /// <param name="pIndex"></param>
        /// <returns></returns>
        public static bool CheckValueContainsList(DataGridView pList, string pValue, int pIndex = 0)
        {
            bool result = false;
            foreach (DataGridViewRow Item in pList.Rows)
            {
                // Compares the text of column pIndex in each row with pValue and stops at the
                // first match. A null cell value there throws NullReferenceException, so every
                // scanned row must hold a value in that column.
                if (Item.Cells[pIndex].Value.ToString() == pValue)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 读取选中Radio
        /// </summary>
        /// <param name="pRadioButtonList"></param>
        /// <returns></returns>
        public static int GetRadioButtonIndex(List<RadioButton> pRadioButtonList)
        {
            int Result = -1;
            // Scans every button, so if more than one is checked the last index wins. The result
            // is -1 when none is checked.
            for (int i = 0; i < pRadioButtonList.Count; i++)
                if (pRadioButtonList[i].Checked) Result = i;
            return Result;
        }
        /// <summary>
        /// 检测文本是否在dgv中存在
        /// </summary>
        /// <param name="pList"></param>
        /// <param name="pValue"></param>
        /// <param name="pIndex"></param>
        /// <returns></returns>
        public static int GetIndexList(DataGridView pList, string pValue, int pIndex = 0)
        {
            int result = -1;
            foreach (DataGridViewRow Item in pList.Rows)
            {
                // Same comparison as CheckValueContainsList, but returns the index of the first
                // matching row, or -1.
                if (Item.Cells[pIndex].Value.ToString() == pValue)
                {
                    result = Item.Index;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 设置datagridview样式
        /// </summary>
        /// <param name="pEgv"></param>
        public static void SetHeaderFormat(ExDataGridView.ExpandGirdView pEgv)
        {
            // Header visual styles must be off for the header colours and border style set on the
            // grid to replace the system theme.
            pEgv.EnableHeadersVisualStyles = false;
            pEgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            pEgv.ColumnHeadersHeight = 30;
        }
        /// <summary>
        /// 设置datagridview样式
        /// </summary>
        /// <param name="pEgv"></param>
        public static void SetHeaderFormat(ExDataGridView.ExpandGirdView pEgv, Color pforeColor)
        {
            // The base header settings are applied first so that the colour set next is not
            // overridden by the theme.
            SetHeaderFormat(pEgv);
            pEgv.ColumnHeadersDefaultCellStyle.ForeColor = pforeColor;
        }

        /// <summary>
        /// 设置datagridview样式
        /// </summary>
        /// <param name="pEgv"></param>
        public static void SetWebBrowserFormat(List<WebBrowser> pWebBrowserList)
        {
            foreach (var Item in pWebBrowserList)
            {
                // Suppresses script error dialogs and turns off the context menu, shortcut keys,
                // drag-and-drop navigation and scroll bars.
                Item.ScriptErrorsSuppressed = true;
                Item.IsWebBrowserContextMenuEnabled = false;
                Item.WebBrowserShortcutsEnabled = false;
                Item.AllowWebBrowserDrop = false;
                Item.ScrollBarsEnabled = false;
            }
        }

        #region web方法


        internal static System.Net.SecurityProtocolType GetSecurityProtocol()
        {
            // 获取支持的安全传输协议总和
            int result = 0;
            // Adds the numeric values of every SecurityProtocolType member. These members are
            // distinct bit flags, so the sum equals their combination and enables each listed
            // protocol.
            foreach (var item in Enum.GetValues(typeof(System.Net.SecurityProtocolType)))
                result += (int)item;
            return (System.Net.SecurityProtocolType)result;
        }

        internal static void initial(string uri)
        {
            // Only addresses containing "https" change the process-wide ServicePointManager
            // setting, which then applies to every later request in the process.
            if (uri.Contains("https"))
            {
                System.Net.ServicePointManager.SecurityProtocol = GetSecurityProtocol();
            }
        }
        /// <summary>
        /// 通过http获取网页
        /// </summary>
        /// <param name="URL"></param>
        /// <returns></returns>
        public static string GetHTTP(string URL)//打开网页得到HTML代码
        {
            string ret = "";
            try
            {
                // Any failure returns the sentinel "ERRHOST" instead of throwing, so callers
                // compare the result against it.
                initial(URL);
                WebClient MyWebClient = new WebClient();
                MyWebClient.Credentials = CredentialCache.DefaultCredentials;//获取或设置用于对向 Internet 资源的请求进行身份验证的网络凭据。
                // Sends a fixed browser User-Agent and a DNT header with the request.
                MyWebClient.Headers.Add("User-Agent", "Mozilla/5.0 (compatible; MSIE 10.0; Windows NT 6.1; WOW64; Trident/6.0)");
                MyWebClient.Headers.Add("DNT", "1");
                Byte[] pageData = MyWebClient.DownloadData(URL); //从指定网站下载数据
                // The response bytes are decoded with the process default encoding, whatever
                // charset the server declares.
                ret = Encoding.Default.GetString(pageData);
            }
            catch (System.Exception)
            {
                ret = "ERRHOST";
            }
            return ret;
        }
        /// <summary>
        /// 分析返回信息
        /// </summary>
        /// <param name="AllHtml"></param>
        /// <param name="StartHtml"></param>
        /// <param name="EndHtml"></param>
        /// <returns></returns>
        public static string GetBody(string AllHtml, string StartHtml, string EndHtml)
        {
            // Both markers must occur at index 1 or later. A marker at the very start, or a
            // missing one, returns an empty string.
            if ((AllHtml.IndexOf(StartHtml) < 1) || (AllHtml.IndexOf(EndHtml) < 1))
            {
                return "";
            }
            else
            {
                try
                {
                    string Str = AllHtml;
                    // Returns the text between the first StartHtml and the first EndHtml after it:
                    // in "<a>x[b]y[e]z" with "[b]" and "[e]" the result is "y". If EndHtml occurs
                    // only before StartHtml, the search in the remainder fails and the catch
                    // returns an empty string.
                    int Pos = Str.IndexOf(StartHtml) + StartHtml.Length;
                    Str = Str.Substring(Pos);
                    Pos = Str.IndexOf(EndHtml);
                    Str = Str.Substring(0, Pos);
                    return Str;
                }
                catch (System.Exception)
                {
                    return "";
                }
            }
        }
        #endregion

        #region 提示定位
        /// <summary>
        /// 刷新dgv
        /// </summary>
        /// <param name="pDataGridView"></param>
        /// <param name="pCount"></param>
        /// <param name="pFirst"></param>
        public static void RefreshDataGridView(DataGridView pDataGridView, int pCount, bool pFirst = true)
        {
            // Setting RowCount adds or removes rows so the grid has exactly pCount. The grid is
            // then repainted and the first or last row is selected through RefreshSelect.
            pDataGridView.RowCount = pCount;
            pDataGridView.Refresh();
            RefreshSelect(pDataGridView, pFirst);
        }
        public static void RefreshSelect(DataGridView pDataGridView, bool pFirst = true)
        {
            // An empty grid is left alone. Otherwise pFirst selects and scrolls to row 0, and
            // false selects and scrolls to the last row.
            if (pDataGridView.RowCount == 0) return;
            if (pFirst)
            {
                pDataGridView.Rows[0].Selected = true;
                pDataGridView.FirstDisplayedScrollingRowIndex = 0;
            }
            else
            {
                pDataGridView.Rows[pDataGridView.RowCount - 1].Selected = true; //定位到最后一行
                pDataGridView.FirstDisplayedScrollingRowIndex = pDataGridView.RowCount - 1;
            }
        }
        public static void RefreshScrollBars(DataGridView pDataGridView, bool pFirst = true)
        {
            ScrollBars scrTemp = pDataGridView.ScrollBars;
            // Setting ScrollBars to None and back makes the grid recalculate and redraw its scroll
            // bars. The view is then scrolled to the first or last row.
            pDataGridView.ScrollBars = ScrollBars.None;
            pDataGridView.ScrollBars = scrTemp;
            if (pFirst)
                pDataGridView.FirstDisplayedScrollingRowIndex = 0;
            else
                pDataGridView.FirstDisplayedScrollingRowIndex = pDataGridView.RowCount - 1;
        }
        #endregion
        #endregion
    }
}
