/*
 * Maps a PayChannel to the payment plugin object that handles it. All web channels use the
 * WebPayPlugin class, which is told its provider through the string returned by GetWebPayType.
 * Each other listed channel gets its own plugin type. GOOGLE_IAP is obtained through
 * GooglePayV3Pay.GetInstance, while the other cases construct a new plugin on each call.
 */
using Renbemex.Plugin.InterFace;
using Renbemex.Enum;
using Renbemex.Plugin;

namespace Renbemex.Plugin.Factory
{
		
    public class PaymentPluginFactory
    {
				/// <summary>
				/// A channel without a case here falls back to its enum name. For example,
				/// MYCARD_WEB has no entry and yields "MYCARD_WEB", while ALIPAY_WEB yields
				/// "Alipay".
				/// </summary>
				public static string GetWebPayType(PayChannel payChannel){

						switch(payChannel){
						case PayChannel.ALIPAY_WEB:
								return "Alipay";
						case PayChannel.PAYPAL_EC:
								return "Paypal";
						case PayChannel.MOL:
								return "Mol";
						case PayChannel.XSOLLA_WEB:
								return "XSOLLA_WEB";
						case PayChannel.PAYMENTWALL:
								return "PAYMENTWALL";
						case PayChannel.ONECARD:
								return "Onecard";
						case PayChannel.TENPAY_WEB:
								return "Tenpay";
						case PayChannel.YEEFAST:
								return "Yeefast";
						case PayChannel.CASHU:
								return "CASHU";
						default:
								return  payChannel.ToString();
					}
				}

        private PaymentPluginFactory()
        {
        }

        /// <summary>
        /// Returns null for any channel not listed in the switch, so callers have to check the
        /// result.
        /// </summary>
        public static PaymentPluginBase CreateInstance(PayChannel payChannel)
        {
            PaymentPluginBase paymentPlugin=null;
                switch (payChannel) {
                    case PayChannel.WINPHONE:
                        {
                            paymentPlugin = new MsPayPlugin();
                            break; 
                        }
						// All of these channels go through WebPayPlugin. Adding a web channel
						// needs a case here, plus an entry in GetWebPayType if its provider string
						// differs from the enum name.
						case PayChannel.ALIPAY_WEB:
						case PayChannel.MYCARD_WEB:
						case PayChannel.TENPAY_WEB:
                        case PayChannel.PAYPAL_EC:
                        case PayChannel.XSOLLA_WEB:
						case PayChannel.MOL:
						case PayChannel.PAYMENTWALL:
 						case PayChannel.ONECARD:
						case PayChannel.YEEFAST:
						case PayChannel.CASHU:
                        {
                            paymentPlugin = new WebPayPlugin(GetWebPayType(payChannel));
                            break; 
                        }
                    case PayChannel.GOOGLE_IAP:
                        {
                            paymentPlugin = GooglePayV3Pay.GetInstance();
                            break;
                        }
                    case PayChannel.XSOLLA:
                        {
                            paymentPlugin = new XsollaPay();
                            break;
                        }
                    case PayChannel.XIAOMI:
                        {
                            paymentPlugin = new MiBuy();
                            break;
                        }
                    case PayChannel.PEOPEL_MM_SMS:
                        {
                            paymentPlugin = new Pepole_mm_smsPay();
                            break;
                        }
					case PayChannel.UNION:
                        {
                            paymentPlugin = new UnionPay();
                            break;
                        }
                }
              return paymentPlugin;
        }
    }
}
