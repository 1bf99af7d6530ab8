/*
 * Holds one process-wide manager that stores a PPConfigs object and builds the user, payment and
 * GSService objects from it; the same file defines PPConfigs. Init must run before any getter or
 * service init, because each of those calls checkPPConfigs and throws while the configuration is
 * null. Each InitXxx call constructs a service from the stored configs and a listener. The
 * matching Get method then returns that service, or throws if its Init was never called. PPConfigs
 * keeps the endpoint URLs in static fields that setDebug switches between a debug, a Beijing and a
 * global set, and on Android it copies them into a Java class.
 */
using Renbemex.Service;
using Renbemex.Service.Listener;
using System;
using Renbemex.Enum;


namespace Renbemex
{
    public class PPServiceManager
    {       

        /// <summary>
        /// Created lazily by GetInstance and shared by every caller, including
        /// PPServiceManagerController and the plugin factories.
        /// </summary>
        private static PPServiceManager ppServiceManager;
        /// <summary>
        /// Guards Init and the three service Init methods so that configs is not set and read at
        /// the same time by concurrent callers; GetInstance and the getters do not take this lock.
        /// </summary>
        private static object lockObj = new object();  
        private PPConfigs configs;
        private UserService userService;
        private PaymentService paymentService;
        private GSService gsService;

        private PPServiceManager()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same instance afterwards.
        /// </summary>
        public static PPServiceManager GetInstance()
        {
            if (ppServiceManager == null) {
                ppServiceManager = new PPServiceManager ();
            }
            return ppServiceManager;
        }

        public PPConfigs GetPPConfigs()
        {
            checkPPConfigs();
            return configs;
        }
        public UserService GetUserService()
        {
            checkPPConfigs();
            if (userService==null) {
                throw new Exception("UserService is not initialized, please call InitPPConfigs first");
            }
            return userService;
        }
        /// <summary>
        /// Keeps only the first non-null configuration and ignores later calls, so settings can
        /// only be changed later by mutating that same PPConfigs object. Passing null leaves
        /// configs unset, and a later call can still set it.
        /// </summary>
        public void Init(PPConfigs m_configs)
        {
            lock (lockObj) {
                if (configs==null) {
                    configs = m_configs;
                }
                
            }
        }
        /// <summary>
        /// Each call replaces any existing UserService with a new one bound to the given listener,
        /// and throws if Init has not stored a configuration.
        /// </summary>
        public void InitUserService(UserServiceListener m_userServiceListener)
        {
            lock (lockObj) {
                    checkPPConfigs();
                    userService = new UserService(configs, m_userServiceListener); 
            }
        }

        public PaymentService GetPaymentService()
        {
            checkPPConfigs();
            if (paymentService == null)
            {
                throw new System.Exception("PaymentService is not initialized, please call InitPPConfigs first");
            }

            return paymentService;
        }

        public GSService GetGSService()
        {
            checkPPConfigs();
            if (gsService == null)
            {
                throw new System.Exception("GSService is not initialized, please call InitPPConfigs first");
            }

            return gsService;
        }

        /// <summary>
        /// Works like InitUserService: it requires configs and replaces any earlier PaymentService.
        /// </summary>
        public void InitPaymentService(PaymentServiceListener paymentServiceListener)
        {
            lock (lockObj)
            {
                checkPPConfigs();
                paymentService = new PaymentService(configs, paymentServiceListener);
            }
        }

        /// <summary>
        /// Works like InitUserService: it requires configs and replaces any earlier GSService.
        /// </summary>
        public void InitGSService(GSServiceListener gSServiceListener)
        {
            lock (lockObj)
            {
                checkPPConfigs();
                gsService = new GSService(configs, gSServiceListener);
            }
        }

        /// <summary>
        /// Shared precondition check for every getter and every service init.
        /// </summary>
        private void checkPPConfigs()
        {
            if (configs == null) {
                throw new Exception ("PPConfigs is not initialized, please call InitPPConfigs first");
            }
        }

    }

    /// <summary>
    /// The per-game settings are instance fields, but the endpoint URLs and isDebug are static, so
    /// calling setDebug on any instance changes the URLs that every service reads.
    /// </summary>
    public class PPConfigs
    {
        public string gameName;
        public ClientType clientType;
        public ReleaseChannel releaseChannel;
        public Language locale;
        public string version = "";

        /// <summary>
        /// These defaults match the set chosen by setDebug(false, true). GSService reads
        /// PP_SERVER_URL when it sends each request, so setDebug must run before requests for the
        /// change to take effect.
        /// </summary>
        public static string PP_SERVER_URL = "https://cn-gateway.example/pp/httpService.do";
        public static string PP_PaymentWebUrl = "https://pay.cn-gateway.example/pp/v2Pay.do";
        public static string PP_LoginWebUrl = "https://cn-gateway.example/pp/start.do";
        public static string PP_PaymentUrl = "https://cn-gateway.example/pp/pay.do";
		public static string StandalonePayUrl = "http://203.0.113.10:8080/pp/httpService.do";

        public static bool isDebug = false;

       

        /// <summary>
        /// isDebug takes priority over isBeiJing: (true, any value) selects the debug endpoints,
        /// (false, true) the Beijing ones and (false, false) the global ones. StandalonePayUrl is
        /// reassigned only in the debug branch, so the other two branches leave it at its current
        /// value.
        /// </summary>
        public void setDebug(bool isDebug,bool isBeiJing)
        {
            PPConfigs.isDebug = isDebug;
            
            if (isDebug)
            {
                PP_SERVER_URL = "http://203.0.113.10:8080/pp/httpService.do";
                PP_PaymentWebUrl = "http://203.0.113.10:8081/pp/v2Pay.do";
                PP_LoginWebUrl = "http://203.0.113.10:8081/pp/start.do";
                PP_PaymentUrl = "http://203.0.113.10:8080/pp/pay.do";
				StandalonePayUrl = "http://203.0.113.10:8080/pp/httpService.do";
            }
            else if(isBeiJing)
            {
                PP_SERVER_URL = "https://cn-gateway.example/pp/httpService.do";
                PP_PaymentWebUrl = "https://pay.cn-gateway.example/pp/v2Pay.do";
                PP_LoginWebUrl = "https://cn-gateway.example/pp/start.do";
                PP_PaymentUrl = "https://cn-gateway.example/pp/pay.do";
            }
			else
			{
				PP_SERVER_URL = "https://global-gateway.example/pp/httpService.do";
				PP_PaymentWebUrl = "https://pay.global-gateway.example/pp/v2Pay.do";
				PP_LoginWebUrl = "https://global-gateway.example/pp/start.do";
				PP_PaymentUrl = "https://global-gateway.example/pp/pay.do";
			}

            // On Android the new URLs are copied into the Java class. Any exception from that
            // bridge is logged and swallowed, so this part never makes setDebug throw.
            try
            {
                UnityEngine.Debug.Log("2222222222222");
                if(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
                {
                    UnityEngine.Debug.Log("111111111111111111");
                    setJavaSetting("");
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.Log( e.Message);
            }
        }

        /// <summary>
        /// Shorthand that sets clientType to androidNewWindow and releaseChannel to googlePlay.
        /// </summary>
        public void init(string gameName, Language locale)
        {
            init(gameName,ClientType.androidNewWindow, ReleaseChannel.googlePlay, locale);
        }

        public void init(string gameName, ClientType clientType, ReleaseChannel releaseChannel, Language locale)
        {
            this.gameName = gameName;
            this.clientType = clientType;
            this.releaseChannel = releaseChannel;
            this.locale = locale;
            // On Android the game name is also pushed to the Java class; a failure there is only
            // logged.
            try {
                UnityEngine.Debug.Log("111111111111");
                if(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
                {
                    UnityEngine.Debug.Log("23333333333");
                    setJavaGameName(this.gameName);
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.Log(e.Message);
            }
        }

        //安卓端设置Url
        Action<string> setJavaSetting = (s)=>{
            using UnityEngine.AndroidJavaClass jc2 = new UnityEngine.AndroidJavaClass("com.Renbemex.PPConfigs");
            // Copies the C# static URL values into the static fields of the Java PPConfigs class.
            // The using declaration disposes the class handle when the lambda ends.
            jc2.SetStatic("PP_SERVER_URL", PP_SERVER_URL);
            jc2.SetStatic("PP_PaymentWebUrl", PP_PaymentWebUrl);
            jc2.SetStatic("PP_PaymentUrl", PP_PaymentUrl);
			jc2.SetStatic("StandalonePayUrl", StandalonePayUrl);
		};

        /// <summary>
        /// Sets the Java class's static gameName to the string passed in; init passes
        /// this.gameName.
        /// </summary>
        Action<string> setJavaGameName = (s)=>{ 
            UnityEngine.Debug.Log("2222222222222");
            using UnityEngine.AndroidJavaClass jc = new UnityEngine.AndroidJavaClass("com.Renbemex.PPConfigs");
            jc.SetStatic("gameName", s);
        };
    }
}
