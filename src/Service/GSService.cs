/*
 * Requests the list of login game servers, stores the parsed result in gameServerGroup and then
 * reports the raw ServerResultMsg. PPServiceManager.InitGSService builds it with the shared
 * configs and a listener. GetLoginGameServers posts to PPConfigs.PP_SERVER_URL through a new
 * ServerAction, and the response comes back into handlCallBack. handlCallBack parses the response
 * first, then calls the caller's callback or, if none was given, the listener.
 */
using System;
using System.Collections.Generic;
using Renbemex.Service.InterFace;
using Renbemex.Service.Listener;
using Renbemex.Enum;
using Renbemex.Service.ServerLayer;
using Renbemex.Utils;
using Renbemex.Model;
using Renbemex;

namespace Renbemex.Service
{
    public class GSService : IGSService
    {
        private GSServiceListener gsServiceListener;
        private PPConfigs configs;
        public GameServerGroup gameServerGroup;

        private GSService()
        {
           
        }

        internal GSService(PPConfigs configs, GSServiceListener gsServiceListener) {
            this.configs = configs;
            this.gsServiceListener = gsServiceListener;
        }
        
        /// <summary>
        /// Sends gameName, the locale's enum name and the device UDID. The state argument is not
        /// sent; it only travels through to the listener.
        /// </summary>
        public void GetLoginGameServers(object state, Action<ServerResultMsg> callBack)
        {

            Dictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("gameName", configs.gameName);
            paras.Add("locale", configs.locale.ToString());
            paras.Add("udid", new SysUtils().getDeviceInfo().UDID);
            ServerAction action = new ServerAction();
            action.DoAction(PPConfigs.PP_SERVER_URL, "getLoginGameServers", paras, (smg) =>
            {
                handlCallBack("getLoginGameServers",smg, state, callBack);
            });
        }

        public void handlCallBack(string eventName,ServerResultMsg serverResultMsg, object state, Action<ServerResultMsg> callBack)
        {
            switch(eventName)
            {
                case "getLoginGameServers":
                    // The caller's callback takes precedence. The listener is used only when
                    // callBack is null, and only if a listener was supplied.
                    Action<ServerResultMsg> resultCallBack = callBack ?? ((msg) =>
                    {
                        if(gsServiceListener != null)
                        {
                            gsServiceListener.OnGetLoginGameServersComplete(msg, state);
                        }
                    });
                    // callBack is reassigned to the parsing step and resultCallBack is appended
                    // after it. The multicast delegate therefore parses first, so gameServerGroup
                    // is already set when the caller or listener receives the message.
                    callBack = (smg) =>
                    {
                        // Compares against the literal string "null"; in that case gameServerGroup
                        // keeps whatever value the previous call left there.
                        if(smg.returnObjs!= "null")
                        {
                            try
                            {
                                Dictionary<string,object> returnObjsDic = (MiniJSON.Json.Deserialize(smg.returnObjs)) as Dictionary<string, object>;
                                gameServerGroup = Renbemex.Model.GameServerGroup.DeserializeFromJsonStr(returnObjsDic);
                                // GAME_SERVER holds a second JSON string, an array of server
                                // objects, which is parsed separately and converted element by
                                // element into gameServers.
                                List<object> gameServerList = MiniJSON.Json.Deserialize(gameServerGroup.GAME_SERVER) as List<object>;
                                gameServerGroup.gameServers = new List<gameServer>();
                                foreach (object gameServerJsonObj in gameServerList) {
                                    Dictionary<string, object> gameServerDic = gameServerJsonObj as Dictionary<string, object>;
                                    gameServerGroup.gameServers.Add(gameServer.DeserializeFromJsonStr(gameServerDic));
                                }
                                
                            }
                            catch (Exception e)
                            {
                                // Any parse failure clears gameServerGroup and is only logged, so
                                // the result callback that follows still runs with the same
                                // message.
                                gameServerGroup = null;
                                UnityEngine.Debug.Log(e.Message);
                            }
                        }
                    };
                    callBack += resultCallBack;
                    break;

            }
            // For event names without a case, the callback is invoked with the message unchanged.
            if(callBack != null)
            {
                callBack(serverResultMsg);
            }

        }

    }
}
