// Plays Unity's part and a game's script: starts the SDK on the stand-ins in stubs/.
// Usage: dotnet run --project example -- GAME_NAME SERVERS_FILE PAY_CHANNEL
using System;
using System.IO;
using System.Threading;
using Renbemex;
using Renbemex.Enum;
using Renbemex.Model;
using Renbemex.Plugin.Factory;
using Renbemex.Plugin.InterFace;
using Renbemex.Service;
using Renbemex.Service.Listener;
using Stubs;
using UnityEngine;

namespace Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            // The stub PP server on port 18080 answers from the game-to-servers JSON in the file
            // named by the second argument.
            PPServer server = new PPServer(18080, File.ReadAllText(args[1]));
            server.Start();
            // Must come before the SDK calls: off Android the stub's AndroidJavaClass throws, and
            // the GetStatic reads below would fail.
            Application.platform = RuntimePlatform.Android;

            PPConfigs configs = new PPConfigs();
            configs.init(args[0], Language.zh_CN);
            // setDebug rewrites PP_SERVER_URL, so the local server's URL has to be set after it or
            // it would be replaced.
            configs.setDebug(false, true);
            PPConfigs.PP_SERVER_URL = server.Url;
            ExampleListener listener = new ExampleListener();
            // Configs go in first, because service init throws on a manager that has none.
            PPServiceManager.GetInstance().Init(configs);
            PPServiceManager.GetInstance().InitUserService(listener);
            PPServiceManager.GetInstance().InitPaymentService(listener);
            PPServiceManager.GetInstance().InitGSService(listener);

            // Start then Update, in Unity's order for a first frame; the delegate prints the int
            // the controller hands it.
            PPServiceManagerController.Current.UpdateDelegate = (i) => Console.WriteLine("frame " + i);
            GameObject controller = GameObject.Find("PPServiceManagerController");
            controller.SendMessage("Start");
            controller.SendMessage("Update");

            GSService gsService = PPServiceManager.GetInstance().GetGSService();
            // With no callback the answer goes to the listener, which stores returnObjs and sets
            // done.
            gsService.GetLoginGameServers(null, null);
            // Waits up to 10 seconds; a null group means the game name was not in the servers
            // file, since the stub then answers returnObjs null.
            if (!listener.done.Wait(TimeSpan.FromSeconds(10)))
            {
                Console.WriteLine("no answer from the PP server");
            }
            else if (gsService.gameServerGroup == null)
            {
                Console.WriteLine("returnObjs: " + listener.returnObjs);
            }
            else
            {
                foreach (gameServer s in gsService.gameServerGroup.gameServers)
                {
                    Console.WriteLine("server " + s.SERVER_ID + " " + s.SERVER_NAME + " " + s.SERVER_IP + ":" + s.SERVER_PORT);
                }
            }

            // The third argument must be a PayChannel name spelled exactly, or Enum.Parse throws.
            PaymentPluginBase plugin = PaymentPluginFactory.CreateInstance(System.Enum.Parse<PayChannel>(args[2]));
            plugin.pay((msg) => Console.WriteLine("pay result returnObjs: " + msg.returnObjs));
            // The stub keeps the Java pay call's arguments as a static named pay, read back here.
            AndroidJavaClass payClass = new AndroidJavaClass("com.Renbemex.Plugin." + plugin.GetType().Name);
            Console.WriteLine(plugin.GetType().Name + ".pay received: [" + string.Join(", ", payClass.GetStatic<object[]>("pay")) + "]");
            // Plays the Java side's reply; the handler set by pay prints returnObjs as the text
            // "null".
            controller.SendMessage("HanddelCallBackMessage", "{\"returnObjs\": null}");

            AdServe.Current.init("PIId", "user");
            AdServe.Current.show(AdvStyle.Banner, AdvType.Image);
            AndroidJavaClass adClass = new AndroidJavaClass("com.Renbemex.Service.ADService");
            Console.WriteLine("ADService.init received: [" + string.Join(", ", adClass.GetStatic<object[]>("init")) + "]");
            Console.WriteLine("ADService.show received: [" + string.Join(", ", adClass.GetStatic<object[]>("show")) + "]");
            Console.WriteLine(SNSPluginFactory.CreateInstance(SNSTYPE.FACEBOOK).GetType().Name);
            Console.WriteLine(SysPluginFactory.CreateInstance().GetType().Name);
            Console.WriteLine(WebViewPluginFactory.GetInstance().GetType().Name);

            server.Stop();
            return 0;
        }
    }

    /// <summary>
    /// Serves as all three listeners for the manager; only the login server reply does anything: it
    /// keeps the returnObjs text and releases Main's wait.
    /// </summary>
    public class ExampleListener : UserServiceListener, PaymentServiceListener, GSServiceListener
    {
        public readonly ManualResetEventSlim done = new ManualResetEventSlim();
        public string returnObjs;

        public void OnGetLoginGameServersComplete(ServerResultMsg msg, object state)
        {
            returnObjs = msg.returnObjs;
            done.Set();
        }
    }
}
