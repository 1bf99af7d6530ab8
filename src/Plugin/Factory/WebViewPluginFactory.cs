/*
 * Returns WebViewPlugin.getInstance(); reading the configs first makes it throw unless
 * PPServiceManager.Init has run.
 */
using Renbemex.Enum;
using Renbemex.Plugin.InterFace;
using Renbemex.Plugin;

namespace Renbemex.Plugin.Factory
{
    public class WebViewPluginFactory 
    {
        private WebViewPluginFactory()
        {
        }
        public static IWebViewPlugin GetInstance()
        {
            var ClientType = PPServiceManager.GetInstance().GetPPConfigs().clientType;
            return WebViewPlugin.getInstance();
        }
    }
}
