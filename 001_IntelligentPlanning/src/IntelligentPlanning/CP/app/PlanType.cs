/*
 * Lists the plan kinds; per the summary each member name matches a plan class name, so renaming a
 * member must follow its class.
 */
namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 计划类型，名称与计划类一一对应
    /// </summary>
    public enum PlanType
    {
        DSPlan,
        DWDSPlan,
        GSPlan,
        MCPlan,
        ExtendNormPlan,
        LXDSPlan,
        JXPlan,
        Extend_QHPlan,
        Extend_LSHZPlan,
        Extend_YLHZPlan,
        Extend_SQZYPlan,
        Extend_DXPlan,
        Extend_HZRDDXPlan,
        Extend_YLHZDSPlan
    }
}
