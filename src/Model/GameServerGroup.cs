/*
 * Game server list from the PP server's answer: deserializing keeps only the GAME_SERVER entry,
 * serialized back to a JSON string, and leaves gameServers unset; a missing key throws.
 */
using System.Collections.Generic;

namespace Renbemex.Model
{
    public class GameServerGroup
    {
        public string GAME_SERVER;
        public List<gameServer> gameServers;

        public static GameServerGroup DeserializeFromJsonStr(Dictionary<string, object> jsonDic)
        {
            GameServerGroup gameServerGroup = new GameServerGroup();
            gameServerGroup.GAME_SERVER = MiniJSON.Json.Serialize(jsonDic["GAME_SERVER"]);
            return gameServerGroup;
        }
    }
}
