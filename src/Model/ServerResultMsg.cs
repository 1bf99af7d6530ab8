/*
 * Parses a JSON reply into a dictionary and keeps its returnObjs entry serialized back to JSON
 * text, so a JSON null becomes the string "null"; a reply without that key throws.
 */
using System.Collections.Generic;

namespace Renbemex.Model
{
    public class ServerResultMsg
    {
        public string returnObjs;

        public static ServerResultMsg DeserializeFromJsonStr(string jsonStr)
        {
            Dictionary<string, object> jsonDic = MiniJSON.Json.Deserialize(jsonStr) as Dictionary<string, object>;
            ServerResultMsg serverResultMsg = new ServerResultMsg();
            serverResultMsg.returnObjs = MiniJSON.Json.Serialize(jsonDic["returnObjs"]);
            return serverResultMsg;
        }
    }
}
