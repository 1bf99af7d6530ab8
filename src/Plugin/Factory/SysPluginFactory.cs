/*
 * Returns a new SysPlugin on each call; reading the configs first makes it throw unless
 * PPServiceManager.Init has run.
 */
using Renbemex.Enum;
using Renbemex.Plugin.InterFace;
using Renbemex.Plugin;


namespace Renbemex.Plugin.Factory
{
    public class SysPluginFactory 
    {
        private SysPluginFactory()
        {
        }
       
        public static ISysPlugin CreateInstance()
        {
            var ClientType = PPServiceManager.GetInstance().GetPPConfigs().clientType;
            return new SysPlugin();
        }
    }
}
