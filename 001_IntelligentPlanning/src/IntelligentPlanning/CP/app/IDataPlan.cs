using System;
using System.Collections.Generic;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 数据计划接口，所有计划类型都实现此接口
    /// </summary>
    public interface IDataPlan
    {
        /// <summary>
        /// 是否自定义计划
        /// </summary>
        bool IsCustomPlan { get; }

        /// <summary>
        /// 是否可以筛选数据区间
        /// </summary>
        bool CanScreenDataDuring { get; }

        /// <summary>
        /// 选中的数据区间
        /// </summary>
        List<int> DataDuring { get; set; }

        /// <summary>
        /// 可选的数据区间
        /// </summary>
        Dictionary<int, string> SourceDataDuring { get; }

        /// <summary>
        /// 排序序号
        /// </summary>
        int Index { get; }

        /// <summary>
        /// 计划名称
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 所属分组
        /// </summary>
        string Group { get; }

        /// <summary>
        /// 计划描述
        /// </summary>
        string Description { get; }

        /// <summary>
        /// 计划的所有公式参数
        /// </summary>
        List<PlanParameter> Parameters { get; }

        /// <summary>
        /// 当前公式参数
        /// </summary>
        PlanParameter CurParameterCopy { get; set; }

        /// <summary>
        /// 定码或杀码
        /// </summary>
        DMSMType DSType { get; }

        /// <summary>
        /// 最大定杀码个数
        /// </summary>
        int MaxDMSMCount { get; }

        /// <summary>
        /// 最小定杀码个数
        /// </summary>
        int MinDMSMCount { get; }

        /// <summary>
        /// 默认定杀码个数
        /// </summary>
        int DefaultDSCount { get; }

        /// <summary>
        /// 默认计划周期
        /// </summary>
        int DefaultCycle { get; }

        /// <summary>
        /// 计算一期的定杀码
        /// </summary>
        DMSMObject GetDMSM(LotteryData data, PlanParameter planParameter);

        /// <summary>
        /// 检查定杀码是否正确
        /// </summary>
        ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm);

        /// <summary>
        /// 获取定杀码的组号表达式
        /// </summary>
        string GetGroupExpression(DMSMObject dmsm);
    }
}
