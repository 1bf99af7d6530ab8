/*
 * Payment plugin kept as one lazily made instance: the private constructor leaves GetInstance as
 * the only way in, and the factory hands out that instance for GOOGLE_IAP.
 */
using Renbemex.Plugin.InterFace;

namespace Renbemex.Plugin
{
    public class GooglePayV3Pay : PaymentPluginBase
    {
        private static GooglePayV3Pay googlePayV3Pay;

        private GooglePayV3Pay()
        {
        }

        public static GooglePayV3Pay GetInstance()
        {
            if (googlePayV3Pay == null)
            {
                googlePayV3Pay = new GooglePayV3Pay();
            }
            return googlePayV3Pay;
        }
    }
}
