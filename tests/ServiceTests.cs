/*
 * Tests PPServiceManager, PPConfigs, GSService and AdServe against the stubs. Managers come from
 * the non-public constructor through reflection, so each test starts from its own instance instead
 * of the shared GetInstance one. Parallel runs are off for the whole test assembly because tests
 * share static state: Application.platform, PPConfigs' URLs and debug flag, the stub's Java
 * statics and the controller's handler. The login test runs a stub PP server on a free port,
 * points PP_SERVER_URL at it and restores the old URL afterwards.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Renbemex.Enum;
using Renbemex.Model;
using Renbemex.Service;
using Renbemex.Service.Listener;
using Stubs;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Renbemex.Tests
{
    /// <summary>
    /// Records the state and the reply of one login server answer; a second answer would make
    /// SetResult throw InvalidOperationException.
    /// </summary>
    public class Listener : UserServiceListener, PaymentServiceListener, GSServiceListener
    {
        public readonly TaskCompletionSource<ServerResultMsg> result = new TaskCompletionSource<ServerResultMsg>();
        public object state;

        public void OnGetLoginGameServersComplete(ServerResultMsg msg, object state)
        {
            this.state = state;
            result.SetResult(msg);
        }
    }

    public class ServiceTests
    {
        /// <summary>
        /// Each call gives an independent manager whose configs hold the given game name and en_US.
        /// </summary>
        private static PPServiceManager NewManager(string gameName)
        {
            PPServiceManager manager = (PPServiceManager)Activator.CreateInstance(typeof(PPServiceManager), true);
            PPConfigs configs = new PPConfigs();
            configs.init(gameName, Language.en_US);
            manager.Init(configs);
            return manager;
        }

        [Fact]
        public void ManagerKeepsTheFirstConfigsAndGivesServicesOnlyOnceInitialized()
        {
            // A manager never given configs: GetPPConfigs throws with the exact message below, and
            // service init throws too.
            PPServiceManager empty = (PPServiceManager)Activator.CreateInstance(typeof(PPServiceManager), true);
            Assert.Equal("PPConfigs is not initialized, please call InitPPConfigs first", Assert.Throws<Exception>(() => empty.GetPPConfigs()).Message);
            Assert.Throws<Exception>(() => empty.InitGSService(new Listener()));

            PPServiceManager manager = NewManager("game1");
            PPConfigs configs = manager.GetPPConfigs();
            // A second Init is ignored, even with a fresh PPConfigs: the first configs object
            // stays.
            manager.Init(new PPConfigs());
            Assert.Same(configs, manager.GetPPConfigs());
            // Besides the game name and locale from init, clientType and releaseChannel hold their
            // enums' only values.
            Assert.Equal(new object[] { "game1", ClientType.androidNewWindow, ReleaseChannel.googlePlay, Language.en_US },
                new object[] { configs.gameName, configs.clientType, configs.releaseChannel, configs.locale });

            // Each service is missing until its Init call, and its getter throws with a message
            // naming it.
            Assert.StartsWith("UserService is not initialized", Assert.Throws<Exception>(() => manager.GetUserService()).Message);
            Assert.StartsWith("PaymentService is not initialized", Assert.Throws<Exception>(() => manager.GetPaymentService()).Message);
            Assert.StartsWith("GSService is not initialized", Assert.Throws<Exception>(() => manager.GetGSService()).Message);
            manager.InitUserService(new Listener());
            manager.InitPaymentService(new Listener());
            manager.InitGSService(new Listener());
            Assert.NotNull(manager.GetUserService());
            Assert.NotNull(manager.GetPaymentService());
            Assert.NotNull(manager.GetGSService());
        }

        [Fact]
        public void SetDebugChoosesTheServerAndAndroidGetsItWithTheGameName()
        {
            PPConfigs configs = new PPConfigs();
            // The first flag sets the static isDebug and picks the URLs; the asserts pin exact
            // URLs for both settings.
            configs.setDebug(true, false);
            Assert.True(PPConfigs.isDebug);
            Assert.Equal("http://203.0.113.10:8081/pp/start.do", PPConfigs.PP_LoginWebUrl);
            configs.setDebug(false, false);
            Assert.False(PPConfigs.isDebug);
            Assert.Equal("https://global-gateway.example/pp/httpService.do", PPConfigs.PP_SERVER_URL);

            // On Android, init and setDebug also leave the game name and the chosen URLs as
            // statics of the Java class com.Renbemex.PPConfigs; the second flag true selects
            // another server set than false.
            Application.platform = RuntimePlatform.Android;
            try
            {
                configs.init("androidGame", Language.zh_CN);
                configs.setDebug(false, true);
                // The stub keeps Java statics per class name, so a new AndroidJavaClass sees what
                // the SDK wrote.
                AndroidJavaClass jc = new AndroidJavaClass("com.Renbemex.PPConfigs");
                Assert.Equal("androidGame", jc.GetStatic<string>("gameName"));
                Assert.Equal("https://cn-gateway.example/pp/httpService.do", jc.GetStatic<string>("PP_SERVER_URL"));
                Assert.Equal("https://pay.cn-gateway.example/pp/v2Pay.do", jc.GetStatic<string>("PP_PaymentWebUrl"));
            }
            finally
            {
                Application.platform = RuntimePlatform.LinuxPlayer;
            }
        }

        [Fact]
        public async Task LoginGameServersReachTheListenerOrTheCallBackInItsPlace()
        {
            // Binding port 0 makes the OS pick a free port; it is freed at once so PPServer can
            // listen on it.
            TcpListener freePort = new TcpListener(IPAddress.Loopback, 0);
            freePort.Start();
            int port = ((IPEndPoint)freePort.LocalEndpoint).Port;
            freePort.Stop();
            // SERVER_PORT is a JSON number here, yet the assert below expects the text "9001",
            // produced by Convert.ToString.
            PPServer server = new PPServer(port, "{\"game1\": [" +
                "{\"SERVER_ID\": \"1\", \"SERVER_NAME\": \"one\", \"SERVER_IP\": \"127.0.0.1\", \"SERVER_PORT\": 9001}," +
                "{\"SERVER_ID\": \"2\", \"SERVER_NAME\": \"two\", \"SERVER_IP\": \"127.0.0.2\", \"SERVER_PORT\": 9002}]}");
            server.Start();
            // PP_SERVER_URL is static, so the old value is saved and put back in finally for the
            // other tests.
            string serverUrl = PPConfigs.PP_SERVER_URL;
            PPConfigs.PP_SERVER_URL = server.Url;
            try
            {
                Listener listener = new Listener();
                PPServiceManager manager = NewManager("game1");
                manager.InitGSService(listener);
                GSService gsService = manager.GetGSService();
                // No callback is given, so the reply goes to the listener with the "state" object
                // passed back unchanged.
                gsService.GetLoginGameServers("state", null);
                // Waits at most 10 seconds; WaitAsync throws TimeoutException, failing the test,
                // when no reply comes.
                await listener.result.Task.WaitAsync(TimeSpan.FromSeconds(10));
                Assert.Equal("state", listener.state);
                // Read right after the listener fires, so gameServerGroup must be filled from
                // GAME_SERVER before the listener is told.
                Assert.Equal(new[] { "1 one 127.0.0.1 9001", "2 two 127.0.0.2 9002" },
                    gsService.gameServerGroup.gameServers.Select(s => s.SERVER_ID + " " + s.SERVER_NAME + " " + s.SERVER_IP + " " + s.SERVER_PORT));

                TaskCompletionSource<ServerResultMsg> callBack = new TaskCompletionSource<ServerResultMsg>();
                Listener unused = new Listener();
                // Re-initializing GSService swaps in a new listener, which must stay silent
                // because the next call gives a callback.
                manager.InitGSService(unused);
                manager.GetGSService().GetLoginGameServers(null, callBack.SetResult);
                await callBack.Task.WaitAsync(TimeSpan.FromSeconds(10));
                // The callback path still fills gameServerGroup, here with the 2 servers of game1.
                Assert.Equal(2, manager.GetGSService().gameServerGroup.gameServers.Count);
                Assert.False(unused.result.Task.IsCompleted);

                Listener unknown = new Listener();
                // A game missing from the server's table, for which the stub answers returnObjs
                // null.
                PPServiceManager other = NewManager("unknownGame");
                other.InitGSService(unknown);
                other.GetGSService().GetLoginGameServers(null, null);
                ServerResultMsg unknownGame = await unknown.result.Task.WaitAsync(TimeSpan.FromSeconds(10));
                // The JSON null is serialized back as the text "null", and no server group is
                // built from it.
                Assert.Equal("null", unknownGame.returnObjs);
                Assert.Null(other.GetGSService().gameServerGroup);
            }
            finally
            {
                PPConfigs.PP_SERVER_URL = serverUrl;
                server.Stop();
            }
        }

        [Fact]
        public void AdServeReachesTheJavaAdServiceOnlyOnAndroid()
        {
            // Off Android, init and show must not throw, although the Java class can't be made
            // there.
            Assert.Null(Record.Exception(() => AdServe.Current.init("pid", "user")));
            Assert.Null(Record.Exception(() => AdServe.Current.show(AdvStyle.Banner, AdvType.Image)));

            Application.platform = RuntimePlatform.Android;
            try
            {
                AdServe.Current.init("pid", "user");
                AdServe.Current.show(AdvStyle.Interstitial, AdvType.Video);
                AndroidJavaClass jc = new AndroidJavaClass("com.Renbemex.Service.ADService");
                Assert.Equal(new object[] { "pid", "user" }, jc.GetStatic<object[]>("init"));
                // The enum values reach Java as lowercase names: Interstitial gives "interstitial"
                // and Video gives "video".
                Assert.Equal(new object[] { "interstitial", "video" }, jc.GetStatic<object[]>("show"));
            }
            finally
            {
                Application.platform = RuntimePlatform.LinuxPlayer;
            }
        }
    }
}
