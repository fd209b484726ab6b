/*
 * Passes the norm XML text and the per-user extension file path unchanged to CoreNormManager.
 */
using IntelligentPlanning.CP.app;

namespace IntelligentPlanning.CP.core
{
    public class LotteryNormManager : CoreNormManager
    {
        public LotteryNormManager(string normXml, string clientExtendNormXmlPath)
            : base(normXml, clientExtendNormXmlPath)
        { 
        }
    }
}
