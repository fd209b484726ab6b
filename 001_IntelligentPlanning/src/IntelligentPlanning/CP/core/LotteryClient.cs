/*
 * Plugs lottery-specific managers into the client. The norm manager gets the norm config for the
 * current ServiceState plus the per-user ExtendNormConfig.xml path. The data source manager gets
 * its size limit from the MaxDataCount extended property.
 */
using System;
using IntelligentPlanning.CP.app;

namespace IntelligentPlanning.CP.core
{
    public class LotteryClient : CoreClient
    {
        public LotteryClient(int clientTimerTickInterval)
            : base (clientTimerTickInterval)
        { 
        }
        protected override CoreNormManager CreateNormManager()
        {
            return new LotteryNormManager(AppLinker.Current.GetNormConfig(ServiceState).ToString (), UserFolderPath + @"\ExtendNormConfig.xml");
        }
        protected override LotteryDataSourceManager CreateDataSourceManager()
        {
           return  new LotteryDataSourceManager(Convert .ToInt32  (CoreApp<LotteryApp,LotteryClient,CoreAppExtendProperties  >.CurApp.ExtendProperties.MaxDataCount));
        }
    }
}
