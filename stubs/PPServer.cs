// Stand-in for the PP platform server: answers ServerAction's calls at /pp/httpService.do on 127.0.0.1.
// getLoginGameServers lists the servers given for callPara.gameName in a game-to-servers JSON object.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace Stubs
{
    public class PPServer
    {
        private readonly JsonObject games;
        private readonly HttpListener listener = new HttpListener();

        public readonly string Url;

        public PPServer(int port, string gamesJson)
        {
            games = JsonNode.Parse(gamesJson).AsObject();
            Url = "http://127.0.0.1:" + port + "/pp/httpService.do";
            listener.Prefixes.Add(Url + "/");
        }

        public void Start()
        {
            listener.Start();
            Task.Run(Serve);
        }

        public void Stop()
        {
            listener.Stop();
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes(Answer(JsonNode.Parse(body)).ToJsonString());
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        private JsonObject Answer(JsonNode call)
        {
            JsonNode servers = null;
            if ((string)call["serviceName"] == "getLoginGameServers")
            {
                games.TryGetPropertyValue((string)call["callPara"]["gameName"], out servers);
            }
            JsonObject returnObjs = servers == null ? null : new JsonObject { ["GAME_SERVER"] = servers.DeepClone() };
            return new JsonObject { ["returnObjs"] = returnObjs };
        }
    }
}
