/*
 * Shows a progress dialog that a loop on the UI thread drives by calling SetValue once per
 * processed item. The caller sets HandCount first, which resets the count and the bar. Each
 * SetValue call advances the count, maps it to a 0–100 percentage, and pumps the message queue
 * about every 100 ms so the window repaints and its button can be clicked. Clicking that button or
 * closing the form sets one shared flag, which SetValue returns so the caller can stop its loop.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 进度提示框：每处理一项调用一次 SetValue，点击按钮后 SetValue 返回 true 通知中断
    /// </summary>
    public partial class FrmProgress : Form
    {
        #region 变量

        /// <summary>
        /// 总数
        /// </summary>
        private long _handCount = 0;

        /// <summary>
        /// 已处理数
        /// </summary>
        private long _curCount = 0;

        /// <summary>
        /// 是否点击了中断按钮
        /// </summary>
        private bool _breakOut = false;

        /// <summary>
        /// 是否显示进度条
        /// </summary>
        private bool _needShowBar = false;

        /// <summary>
        /// 上次刷新界面的时间
        /// </summary>
        private int _lastRefreshTick = 0;

        #endregion

        #region 属性

        /// <summary>
        /// 总数
        /// </summary>
        public long HandCount
        {
            get { return _handCount; }
            set
            {
                // Setting the total also restarts the count and the bar, so HandCount must be
                // assigned before the first SetValue of each batch. It does not clear an earlier
                // break request.
                _handCount = value;
                _curCount = 0;
                Pgb_Value.Value = 0;
            }
        }

        /// <summary>
        /// 父窗口（进度期间被禁用）
        /// </summary>
        public Form ParentWindow { get; set; }

        /// <summary>
        /// 是否显示进度条
        /// </summary>
        public bool NeedShowBar
        {
            get { return _needShowBar; }
            set
            {
                _needShowBar = value;
                Pgb_Value.Visible = value;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="btnName">按钮文字</param>
        public FrmProgress(string btnName)
        {
            InitializeComponent();
            Btn_Break.Text = btnName;
        }

        #endregion

        #region 方法函数

        /// <summary>
        /// 设置提示文字
        /// </summary>
        public void SetHint(string pHint)
        {
            Lbl_Hint.Text = pHint;
            Lbl_Hint.Refresh();
        }

        /// <summary>
        /// 进度加一，返回是否中断
        /// </summary>
        public bool SetValue()
        {
            _curCount++;
            // With a total of zero or less, only the count and the message pumping run, which
            // avoids a division by zero.
            if (_handCount > 0)
            {
                // The percentage is computed in long with integer division and capped at 100. For
                // a total of 3, calls one to four give 33, 66, 100 and 100.
                int value = (int)Math.Min(100, _curCount * 100 / _handCount);
                if (value != Pgb_Value.Value)
                    Pgb_Value.Value = value;
            }
            // 约每 100 毫秒处理一次消息，使进度刷新、按钮可点
            if (Environment.TickCount - _lastRefreshTick >= 100)
            {
                _lastRefreshTick = Environment.TickCount;
                Application.DoEvents();
            }
            // The click handler runs inside DoEvents, so a click processed during this call is
            // already reflected here. Nothing in the class clears the flag, so every later call
            // also returns true.
            return _breakOut;
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 中断
        /// </summary>
        private void Btn_Break_Click(object sender, EventArgs e)
        {
            _breakOut = true;
            // The button is disabled so that further clicks change nothing.
            Btn_Break.Enabled = false;
        }

        /// <summary>
        /// 关闭窗体时同样通知中断
        /// </summary>
        private void FrmProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            _breakOut = true;
        }

        #endregion
    }
}
