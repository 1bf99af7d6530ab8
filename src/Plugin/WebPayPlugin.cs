/*
 * Web payment plugin that passes its type string as the only Java pay argument, so ALIPAY_WEB's
 * plugin sends "Alipay".
 */
using Renbemex.Plugin.InterFace;

namespace Renbemex.Plugin
{
    public class WebPayPlugin : PaymentPluginBase
    {
        private string webPayType;

        public WebPayPlugin(string type)
        {
            webPayType = type;
        }

        protected override object[] PayArgs()
        {
            return new object[] { webPayType };
        }
    }
}
