// Stand-in for the game's web service: answers the calls of DatabaseAcess under /ws/ over HTTPS on 127.0.0.1, from what
// earlier calls stored (players, scores, levels, friends), kept while it runs. It holds a self-signed certificate for the
// game's host, made at each start, and writes its public part to LORDARIA_SERVER_CERT (default lordaria-server.pem in the
// temporary folder), where the game's requests look for it. Port: the first argument, else LORDARIA_SERVER_PORT, else 8642.
// Its clock is this machine's, set ahead by LORDARIA_SERVER_AHEAD (a time span: "1" a day, "00:16" sixteen minutes).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public class Player
{
    public string id, nome = "", fabe = "", foto = "", leve = "1", mund = "1";
    public List<string> friends = new List<string>();
}

public static class Program
{
    static readonly object gate = new object();
    static readonly Dictionary<string, Player> players = new Dictionary<string, Player>();
    static readonly TimeSpan ahead = TimeSpan.Parse(Environment.GetEnvironmentVariable("LORDARIA_SERVER_AHEAD") ?? "0", CultureInfo.InvariantCulture);
    static readonly Dictionary<(string player, string leve, string mund), int> scores = new Dictionary<(string, string, string), int>();

    public static void Main(string[] args)
    {
        string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("LORDARIA_SERVER_PORT") ?? "8642";
        WebApplicationBuilder builder = WebApplication.CreateBuilder();
        builder.Logging.ClearProviders();
        X509Certificate2 certificate = Certificate("lordaria.game.example");
        builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureHttpsDefaults(https => https.ServerCertificate = certificate));
        WebApplication app = builder.Build();
        app.Urls.Add("https://127.0.0.1:" + port);
        app.MapPost("/ws/{call}", Answer);
        app.Start();
        Console.WriteLine("web service stand-in on 127.0.0.1:" + port);
        app.WaitForShutdown();
    }

    /// <summary>A new self-signed certificate for the host, its public part written where the game's requests look for it.</summary>
    static X509Certificate2 Certificate(string host)
    {
        using RSA key = RSA.Create(2048);
        var request = new CertificateRequest("CN=" + host, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var names = new SubjectAlternativeNameBuilder();
        names.AddDnsName(host);
        request.CertificateExtensions.Add(names.Build());
        X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
        File.WriteAllText(Environment.GetEnvironmentVariable("LORDARIA_SERVER_CERT") ?? Path.Combine(Path.GetTempPath(), "lordaria-server.pem"), certificate.ExportCertificatePem());
        return X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
    }

    static async Task<IResult> Answer(HttpContext context, string call)
    {
        IFormCollection form = context.Request.HasFormContentType ? await context.Request.ReadFormAsync() : FormCollection.Empty;
        Func<string, string> field = name => form[name].ToString();
        lock (gate) return Results.Json(Handle(call, field));
    }

    static Dictionary<string, object> Handle(string call, Func<string, string> field)
    {
        if (call == "relogio")
            return new Dictionary<string, object> { { "error", 0 }, { "time", (DateTime.Now + ahead).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) } };
        if (call == "cadastrarjogador")
        {
            Player known = field("fabe") == "" ? null : players.Values.FirstOrDefault(p => p.fabe == field("fabe"));
            Player player = known ?? new Player { id = (players.Count + 1).ToString() };
            player.nome = field("nome"); player.fabe = field("fabe"); player.foto = field("foto");
            player.leve = field("leve"); player.mund = field("mund");
            players[player.id] = player;
            return new Dictionary<string, object> { { "error", 0 }, { "player", player.id }, { "leve", player.leve }, { "mund", player.mund } };
        }
        if (call == "consultarjogador")
        {
            Player found = field("tidp") == "f" ? players.Values.FirstOrDefault(p => p.fabe == field("joga")) : players.GetValueOrDefault(field("joga"));
            if (found == null) return Error(3);
            return new Dictionary<string, object> { { "error", 0 }, { "leve", found.leve }, { "mund", found.mund }, { "foto", found.foto } };
        }
        Player me = players.GetValueOrDefault(field("joga"));
        if (me == null) return Error(2);
        switch (call)
        {
            case "salvarpontuacao":
                var key = (me.id, field("leve"), field("mund"));
                scores[key] = Math.Max(scores.GetValueOrDefault(key), int.Parse(field("scor")));
                return Error(0);
            case "atualizarfasejogador":
                me.leve = field("leve"); me.mund = field("mund");
                return Error(0);
            case "atualizardadosjogador":
                me.nome = field("nome"); me.fabe = field("fabe"); me.foto = field("foto");
                return Error(0);
            case "sincronizaramigos":
                me.friends = field("faam").Split(';', StringSplitOptions.RemoveEmptyEntries).ToList();
                return Error(0);
            case "consultarpontuacao":
                // With friends synced, the player and those friends; otherwise every player.
                IEnumerable<Player> group = me.friends.Count > 0 ? players.Values.Where(p => p == me || me.friends.Contains(p.fabe)) : players.Values;
                var ranking = group.Where(p => scores.ContainsKey((p.id, field("leve"), field("mund"))))
                    .OrderByDescending(p => scores[(p.id, field("leve"), field("mund"))])
                    .Select((p, i) => (object)new Dictionary<string, object>
                    {
                        { "posicao", (i + 1).ToString() }, { "nome", p.nome == "" ? "Player " + p.id : p.nome },
                        { "foto", p.foto }, { "pontos", scores[(p.id, field("leve"), field("mund"))].ToString() }
                    }).ToList();
                // An empty ranking has no list: the game then posts the player's score of 0 and asks again.
                return ranking.Count == 0 ? Error(0) : new Dictionary<string, object> { { "error", 0 }, { "ranking", ranking } };
            default:
                return Error(5);
        }
    }

    static Dictionary<string, object> Error(int code) { return new Dictionary<string, object> { { "error", code } }; }
}
