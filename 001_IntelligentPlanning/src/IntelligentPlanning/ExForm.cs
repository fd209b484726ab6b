/*
 * Serves as a fixed-size dialog base: on load it flattens the listed check boxes and restores the
 * listed controls' saved state under RegConfigPath, and on close it saves that state again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 对话框窗体基类
    /// </summary>
    public class ExForm : Form
    {
        #region 属性

        /// <summary>
        /// 需要保存使用信息的控件（位置、选中状态等），载入时读取，关闭时保存
        /// </summary>
        public List<Control> ControlList { get; set; }

        /// <summary>
        /// 需要设置压扁效果的复选框
        /// </summary>
        public List<CheckBox> CheckBoxList { get; set; }

        /// <summary>
        /// 窗体使用信息的注册表路径，例如 software\LotteryCBX\DlgConfig\FrmViewPlanRow
        /// </summary>
        private string RegConfigPath
        {
            // The key ends in the form's Name, so Name must be set before load, and dialogs
            // sharing a Name share saved state.
            get { return AppInfo.cRegAppRoot + AppInfo.cRegDialogConfigPath + this.Name; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ExForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 载入时设置复选框效果，读取控件使用信息
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Both steps run before base.OnLoad so Load handlers already see the flattened boxes
            // and restored values.
            if (CheckBoxList != null)
                CommFunc.SetCheckBoxFormatFlat(CheckBoxList);
            if (ControlList != null)
                CommFunc.SetFormUseingInfo(ControlList, RegConfigPath);
            base.OnLoad(e);
        }

        /// <summary>
        /// 关闭时保存控件使用信息
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base call runs first so FormClosing handlers can set Cancel; a cancelled close
            // saves nothing.
            base.OnFormClosing(e);
            if (!e.Cancel)
                CommFunc.SaveFormUseingInfo(ControlList, RegConfigPath);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
