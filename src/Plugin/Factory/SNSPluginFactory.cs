/*
 * Wraps Renbemex.Plugin.SNSPluginFactory.CreateInstance; reading the configs first makes the call
 * throw unless PPServiceManager.Init has run.
 */
using Renbemex.Utils;
using Renbemex.Enum;
using Renbemex.Plugin.InterFace;
using Renbemex.Plugin;

namespace Renbemex.Plugin.Factory
{
    public class SNSPluginFactory 
    {
        private SNSPluginFactory()
        {
                     
        }
        public static ISNSPlugin CreateInstance(SNSTYPE snsType)
        {
            ClientType ClientType = PPServiceManager.GetInstance().GetPPConfigs().clientType;
            return Renbemex.Plugin.SNSPluginFactory.CreateInstance(snsType);
        }
    }
}
