/*
 * Shows one saved plan in a read-only detail form and lets the user copy its content. The
 * constructor keeps the plan and nickname and hooks the web service's completion event; Load then
 * fills the labelled fields from the plan. The plan content is formatted by DWD either at once,
 * when the plan already carries it, or after an async download that is GZip-decompressed in the
 * completion handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IntelligentPlanning.WebReference;


namespace IntelligentPlanning
{ 
    public partial class FrmViewPlanRow : ExForm
    {
        /// <summary>
        /// Plan shown by this form, set once in the constructor and read only in Load.
        /// </summary>
        ConfigurationStatus.Plan PlanMoney;
        #region 初始化
        /// <summary>
        /// Nickname passed to the constructor; Load shows it in Txl_ID.
        /// </summary>
        string n = "";
        ServiceCBX GetPU = new ServiceCBX();
        /// <summary>
        /// 方案管理查看方案
        /// </summary>
        public FrmViewPlanRow(ConfigurationStatus.Plan plan, string nickname)
        {
            InitializeComponent();
            PlanMoney = plan;
            this.ControlList = new List<Control> { this };
            this.CheckBoxList = new List<CheckBox> { Ckb_Copy };
            // Subscribing here, before Load starts the async request, ensures the completion is
            // never raised without a handler.
            this.GetPU.GetPlanByUIDCompleted += new GetPlanByUIDCompletedEventHandler(my_GetPlanByUIDCompleted);
            Txl_Value.Scroll = "";
            n = nickname;
        }
        private void my_GetPlanByUIDCompleted(object sender, GetPlanByUIDCompletedEventArgs e)
        {
            try
            {
                // If decompressing or formatting throws, the error is swallowed and Txl_Value
                // keeps its designer text "读取中...".
                Txl_Value.Value = DWD(IntelligentPlanning.ZipHelper.GZipDecompressString(e.Result));
            }
            catch { }
        }
        #endregion
        #region 插入实现
        #region  插入数据
        /// <summary>
        /// 绑定关系
        /// </summary>
        private void FrmViewPlanRow_Load(object sender, EventArgs e)
        {
            Txl_ID.Value = n;
            Txl_UploadTime.Value = PlanMoney.UploadTime.ToString();
            Txl_Play.Value = PlanMoney.Play;
            Txl_Index.Value = PlanMoney.Index;
            Txl_BeginExpect.Value = PlanMoney.BeginExpect;
            Txl_EndExpect.Value = PlanMoney.EndExpect;
            Txl_Times.Value = PlanMoney.ViweTimes.ToString();
            Txl_Number.Value = PlanMoney.Number.ToString();
            Txl_Cycle.Value = PlanMoney.Cycle.ToString();
            Txl_Money.Value = PlanMoney.Output.ToString("0.00");
            Txl_Gain.Value = PlanMoney.Gain.ToString("0.00");
            Txl_Mode.Value = PlanMoney.Mode.ToString("0.00");
            // The prize position is appended only when Index contains "|" and a position is
            // present; otherwise the bare state is shown.
            if (Txl_Index.Value.IndexOf("|") > -1 && PlanMoney.PrizePostion != "")
            {
                Txl_State.Value = PlanMoney.State + " 中奖位置：" + PlanMoney.PrizePostion;
            }
            else
            {
                Txl_State.Value = PlanMoney.State;
            }
            // An empty Value means the content was not sent with the plan and must be fetched by
            // InfoID plus a hash key derived from it.
            if (PlanMoney.Value == "")
            {
                string UID = CommFunc.MD52(PlanMoney.InfoID + "<uid-salt>");
                // The endpoint is reassigned only when it differs from the current data URL.
                if (GetPU.Url != AppInfo.DataUrl + "/API/ServiceCBX.asmx") this.GetPU.Url = AppInfo.DataUrl + "/API/ServiceCBX.asmx";
                this.GetPU.GetPlanByUIDAsync(PlanMoney.InfoID, UID);
            }
            else
            {
                Txl_Value.Value = DWD(PlanMoney.Value);
            }
            Txl_ID.GetTextBox().Select(PlanMoney.ID.Length, 0);
        }
        /// <summary>
        /// Labels '*'-separated digit positions; segments 0 to 4 get 万位 to 个位 labels, later
        /// segments get no label. Example: "12*3" becomes "【万位12】，【千位3】".
        /// </summary>
        private string DWD(string pStr)
        {
            string Cstr = "";
            try
            {
                if (pStr.IndexOf("*") > -1)
                {
                    string[] a = pStr.Split('*');
                    for (int j = 0; j < a.Length; j++)
                    {
                        string b = a[j];
                        string strb = "";
                        for (int i = 0; i < b.Length; i++)
                        {
                            strb += b[i].ToString();
                        }
                        // A comma is added before every segment after the first, even an empty
                        // one, so empty segments leave runs of commas.
                        if (Cstr != "") Cstr += "，";
                        if (j == 0 && strb != "")
                        {
                            Cstr += "【万位" + strb  + "】";
                        }
                        else if (j == 1 && strb != "")
                        {
                            Cstr += "【千位" + strb + "】";
                        }
                        else if (j == 2 && strb != "")
                        {
                            Cstr += "【百位" + strb + "】";
                        }
                        else if (j == 3 && strb != "")
                        {
                            Cstr += "【十位" + strb + "】";
                        }
                        else if (j == 4 && strb != "")
                        {
                            Cstr += "【个位" + strb + "】";
                        }
                        // Runs of two to four commas are deleted outright, so "1**3" becomes
                        // "【万位1】【百位3】" with no separator.
                        Cstr = Cstr.Replace("，，，，", "");
                        Cstr = Cstr.Replace("，，，", "");
                        Cstr = Cstr.Replace("，，", "");
                    }
                    return Cstr;
                }
                else
                {
                    return pStr;
                }
            }
            catch
            {
                // Any exception, such as a null input, returns the input unchanged.
                return pStr;
            }
        }
        #endregion 
        //拷贝
        private void Ckb_Copy_Click(object sender, EventArgs e)
        {
            // Each "|" becomes a line break, so every group is copied on its own line.
            string yQS = Txl_Value.Value.Replace("|", "\r\n");
            Clipboard.SetDataObject(yQS);
            CommFunc.PublicMessageAll("复制成功！", "");
        }
        #endregion
    }
}
