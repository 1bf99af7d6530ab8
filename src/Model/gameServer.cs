/*
 * Builds one game server from a parsed JSON object, turning each of the four fields into text with
 * Convert.ToString, so a numeric port 9001 becomes "9001"; any missing key throws
 * KeyNotFoundException.
 */
using System;
using System.Collections.Generic;

namespace Renbemex.Model
{
    public class gameServer
    {
        public string SERVER_ID;
        public string SERVER_NAME;
        public string SERVER_IP;
        public string SERVER_PORT;

        public static gameServer DeserializeFromJsonStr(Dictionary<string, object> jsonDic)
        {
            gameServer server = new gameServer();
            server.SERVER_ID = Convert.ToString(jsonDic["SERVER_ID"]);
            server.SERVER_NAME = Convert.ToString(jsonDic["SERVER_NAME"]);
            server.SERVER_IP = Convert.ToString(jsonDic["SERVER_IP"]);
            server.SERVER_PORT = Convert.ToString(jsonDic["SERVER_PORT"]);
            return server;
        }
    }
}
