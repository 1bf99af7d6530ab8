/*
 * Web view plugin with one lazily made instance from getInstance; the private constructor blocks
 * other creation, and repeated factory calls give the same object.
 */
using Renbemex.Plugin.InterFace;

namespace Renbemex.Plugin
{
    public class WebViewPlugin : IWebViewPlugin
    {
        private static WebViewPlugin webViewPlugin;

        private WebViewPlugin()
        {
        }

        public static WebViewPlugin getInstance()
        {
            if (webViewPlugin == null)
            {
                webViewPlugin = new WebViewPlugin();
            }
            return webViewPlugin;
        }
    }
}
