/*
 * Payment channels that PaymentPluginFactory turns into plugins; several, such as CASHU and
 * ALIPAY_WEB, give a WebPayPlugin.
 */
namespace Renbemex.Enum
{
    public enum PayChannel
    {
        WINPHONE,
        ALIPAY_WEB,
        MYCARD_WEB,
        TENPAY_WEB,
        PAYPAL_EC,
        XSOLLA_WEB,
        MOL,
        PAYMENTWALL,
        ONECARD,
        YEEFAST,
        CASHU,
        GOOGLE_IAP,
        XSOLLA,
        XIAOMI,
        PEOPEL_MM_SMS,
        UNION
    }
}
