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
            string cName = snsType.ToString();
            ClientType ClientType = PPServiceManager.GetInstance().GetPPConfigs().clientType;
            ISNSPlugin snsPlugin = null;
            snsPlugin = Renbemex.Plugin.SNSPluginFactory.CreateInstance(snsType);
            return snsPlugin;
        }
    }
}
