// Stand-in for the game's server: serves HttpManger's routes on localhost:3000 with HttpListener.
// Form fields come AES-encrypted (names and values) and are read with the game's own SaveData and
// net password; answers go back encrypted as the client expects. Players are kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

public class GameServer
{
    private static readonly string[] s_forbiddenWords = { "admin", "system", "fuck", "傻瓜" };

    private readonly HttpListener m_listener = new HttpListener();
    private readonly string m_netPassword;
    private readonly string m_adsType;

    public GameServer(string netPassword, string adsType)
    {
        m_netPassword = netPassword;
        m_adsType = adsType;
        m_listener.Prefixes.Add("http://localhost:3000/");
    }

    public Dictionary<string, PlayerModel> Players { get; } = new Dictionary<string, PlayerModel>();

    public int AdsPlayed { get; private set; }

    public void Start()
    {
        m_listener.Start();
        Task.Run(Serve);
    }

    public void Stop()
    {
        m_listener.Stop();
    }

    private async Task Serve()
    {
        while (m_listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await m_listener.GetContextAsync();
            }
            catch (Exception)
            {
                return;
            }
            string answer;
            lock (Players)
            {
                answer = Answer(context.Request.Url.AbsolutePath.Trim('/'), ReadForm(context.Request));
            }
            byte[] body = Encoding.UTF8.GetBytes(answer);
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    private Dictionary<string, string> ReadForm(HttpListenerRequest request)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        string text = new StreamReader(request.InputStream).ReadToEnd();
        foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] parts = pair.Split('=');
            string name = WebUtility.UrlDecode(parts[0]);
            string value = parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : string.Empty;
            string plainName = SaveData.DecryptAES(name, m_netPassword);
            if (plainName == string.Empty)
            {
                form[name] = value;
            }
            else
            {
                form[plainName] = SaveData.DecryptAES(value, m_netPassword);
            }
        }
        return form;
    }

    private string Answer(string route, Dictionary<string, string> form)
    {
        switch (route)
        {
            case "users/login":
                PlayerModel posted = ToPlayer(form);
                if (!Players.TryGetValue(posted.userId, out PlayerModel stored))
                {
                    stored = posted;
                    Players[posted.userId] = posted;
                }
                return Encrypt(JsonConvert.SerializeObject(stored));
            case "users/updateInfo":
                PlayerModel player = ToPlayer(form);
                Players[player.userId] = player;
                return Encrypt("1");
            case "users/changeName":
                string name = Field(form, "name").ToLowerInvariant();
                return Encrypt(s_forbiddenWords.Any(word => name.Contains(word)) ? "0" : "1");
            case "users/iosCheckLogin":
                return Encrypt(Field(form, "userId") != string.Empty && Field(form, "token") != string.Empty ? "0" : "1");
            case "users/ranking":
                bool normal = Field(form, "rankingType") == "normal";
                IEnumerable<PlayerModel> ranked = Players.Values.OrderByDescending(p => normal ? p.normalMaxScore : p.challengerMaxScore).Take(50);
                return Encrypt(JsonConvert.SerializeObject(ranked));
            case "ads/adsType":
                return m_adsType;
            case "ads/playAdsSucceed":
                AdsPlayed++;
                return string.Empty;
            default:
                // users/payResultReward: no order was paid, so there is no reward to hand out.
                return string.Empty;
        }
    }

    private string Encrypt(string text)
    {
        return SaveData.EncryptAES(text, m_netPassword);
    }

    private static string Field(Dictionary<string, string> form, string name)
    {
        return form.TryGetValue(name, out string value) ? value : string.Empty;
    }

    private static PlayerModel ToPlayer(Dictionary<string, string> form)
    {
        PlayerModel player = new PlayerModel();
        player.userId = Field(form, "userId");
        player.name = Field(form, "name");
        player.gold = int.Parse(Field(form, "gold"));
        player.rolesInfo = Field(form, "rolesInfo");
        player.normalMaxScore = int.Parse(Field(form, "normalMaxScore"));
        player.challengerMaxScore = int.Parse(Field(form, "challengerMaxScore"));
        player.platform = Field(form, "platform");
        return player;
    }
}
