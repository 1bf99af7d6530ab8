/*
 * Tests the plugin factories and the payment path: the factory's channel-to-class mapping, pay's
 * Java call and callback on a simulated Android, and the SNS, system and web view factories.
 * Application.platform is static, so the Android test puts LinuxPlayer back in finally for the
 * tests that follow.
 */
using Renbemex.Enum;
using Renbemex.Model;
using Renbemex.Plugin;
using Renbemex.Plugin.Factory;
using UnityEngine;
using Xunit;

namespace Renbemex.Tests
{
    public class PluginTests
    {
        [Fact]
        public void PaymentFactoryGivesEachChannelItsPlugin()
        {
            Assert.IsType<MsPayPlugin>(PaymentPluginFactory.CreateInstance(PayChannel.WINPHONE));
            Assert.IsType<XsollaPay>(PaymentPluginFactory.CreateInstance(PayChannel.XSOLLA));
            Assert.IsType<MiBuy>(PaymentPluginFactory.CreateInstance(PayChannel.XIAOMI));
            Assert.IsType<Pepole_mm_smsPay>(PaymentPluginFactory.CreateInstance(PayChannel.PEOPEL_MM_SMS));
            Assert.IsType<UnionPay>(PaymentPluginFactory.CreateInstance(PayChannel.UNION));
            // GOOGLE_IAP is checked with Same, not IsType: the factory must hand out the
            // GooglePayV3Pay singleton.
            Assert.Same(GooglePayV3Pay.GetInstance(), PaymentPluginFactory.CreateInstance(PayChannel.GOOGLE_IAP));
            // CASHU is one of the channels served by the shared web payment plugin.
            Assert.IsType<WebPayPlugin>(PaymentPluginFactory.CreateInstance(PayChannel.CASHU));
        }

        [Fact]
        public void PayOnAndroidCallsTheJavaClassAndItsAnswerReachesTheCallBack()
        {
            // Off Android the Java class can't be made, so pay has to log and return rather than
            // throw.
            Assert.Null(Record.Exception(() => new UnionPay().pay(msg => { })));

            Application.platform = RuntimePlatform.Android;
            try
            {
                ServerResultMsg result = null;
                PaymentPluginFactory.CreateInstance(PayChannel.ALIPAY_WEB).pay(msg => result = msg);
                AndroidJavaClass jc = new AndroidJavaClass("com.Renbemex.Plugin.WebPayPlugin");
                // ALIPAY_WEB's plugin passes "Alipay", not the enum name, while MYCARD_WEB below
                // passes its enum name as is.
                Assert.Equal(new object[] { "Alipay" }, jc.GetStatic<object[]>("pay"));
                // The handler set by the pay above gets this reply, so result is filled; the JSON
                // null comes back as the text "null".
                GameObject.Find("PPServiceManagerController").SendMessage("HanddelCallBackMessage", "{\"returnObjs\": null}");
                Assert.Equal("null", result.returnObjs);

                PaymentPluginFactory.CreateInstance(PayChannel.MYCARD_WEB).pay(msg => { });
                // Same Java class as the Alipay call, and the stub shares one statics table per
                // class name, so jc now sees the newer arguments.
                Assert.Equal(new object[] { "MYCARD_WEB" }, jc.GetStatic<object[]>("pay"));
                new MiBuy().pay(msg => { });
                // MiBuy keeps the base PayArgs, so Java gets an empty argument array.
                Assert.Empty(new AndroidJavaClass("com.Renbemex.Plugin.MiBuy").GetStatic<object[]>("pay"));
            }
            finally
            {
                Application.platform = RuntimePlatform.LinuxPlayer;
            }
        }

        [Fact]
        public void SnsSysAndWebViewFactoriesGiveTheirPlugins()
        {
            PPConfigs configs = new PPConfigs();
            configs.init("game1", Language.zh_CN);
            // GetInstance is shared across tests, and a manager keeps its first configs, so if
            // another test set it up first this Init is ignored.
            PPServiceManager.GetInstance().Init(configs);
            // Fully qualified because Renbemex.Plugin has its own SNSPluginFactory, and both
            // namespaces are imported here.
            SNSPlugin snsPlugin = Assert.IsType<SNSPlugin>(Renbemex.Plugin.Factory.SNSPluginFactory.CreateInstance(SNSTYPE.FACEBOOK));
            Assert.Equal(SNSTYPE.FACEBOOK, snsPlugin.snsType);
            Assert.IsType<SysPlugin>(SysPluginFactory.CreateInstance());
            Assert.IsType<WebViewPlugin>(WebViewPluginFactory.GetInstance());
            // Two calls give one object, so the web view plugin is a singleton.
            Assert.Same(WebViewPluginFactory.GetInstance(), WebViewPluginFactory.GetInstance());
        }
    }
}
