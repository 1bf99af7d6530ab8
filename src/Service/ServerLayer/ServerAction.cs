/*
 * Serializes a service name and a parameter dictionary into one JSON request body, posts it
 * asynchronously with HttpUtils and hands the parsed ServerResultMsg to a callback. Subclasses can
 * override how the body is built and how the response is parsed.
 */
using Renbemex.Model;
using Renbemex.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Renbemex.Service.ServerLayer
{
    public class ServerAction
    {
        /// <summary>
        /// The doubled braces are String.Format escapes. For example, service getLoginGameServers
        /// with paras {gameName: g} becomes {"serviceName":"getLoginGameServers","callPara":
        /// {"gameName":"g"} }.
        /// </summary>
        public string callMessageTemplate = "{{\"serviceName\":\"{0}\",\"callPara\": {1} }}";
        protected delegate void ActionCallBack(ServerResultMsg msg);
        /// <summary>
        /// Holds the most recently parsed response, which DoAction's completion reads right after
        /// DeserializeResultMsg sets it.
        /// </summary>
        protected ServerResultMsg serverResultMsg;
            
        protected virtual string SerializeCallMesage(Dictionary<string, object> paras,string ActionName)
        {
            // A null dictionary throws before any request is sent. A serialization failure instead
            // returns an empty string, which DoAction still posts.
            if (paras == null)
            {
                throw new Exception("please init the Action first");
            }
            try
            {
                return String.Format(callMessageTemplate, ActionName, MiniJSON.Json.Serialize(paras));
            }
            catch
            {
                return "";
            }
        }

        protected virtual ServerResultMsg DeserializeResultMsg(string resultMessageString)
        {
            serverResultMsg = Renbemex.Model.ServerResultMsg.DeserializeFromJsonStr(resultMessageString);
            return serverResultMsg;
        }

        public void DoAction(String url,String serviceName,Dictionary<string,object> paras,Action<ServerResultMsg> actionCallBack)
        {
            HttpUtils httpUtils = new HttpUtils();
            String messageStr = SerializeCallMesage(paras,serviceName);

            // When the response arrives, the body is parsed into serverResultMsg and that object
            // is passed to actionCallBack.
            httpUtils.HttpPostAsync(url, messageStr, (response) =>
            {
                DeserializeResultMsg(response);
                actionCallBack(serverResultMsg);
                return;
            });
        }

    }
}
