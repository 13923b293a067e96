// Stand-in for UnityEngine.WWW and WWWForm: real HTTP requests through the .NET client. The settings, read at each request,
// point them at this machine as a hosts file would: LORDARIA_SERVER_ADDRESS (127.0.0.1:PORT) is where every host is reached,
// and the certificate in LORDARIA_SERVER_CERT (default lordaria-server.pem in the temporary folder) is trusted as well.
// A request is done from the frame after it was made, once its answer is in, so the game's polling loop sees one frame pass.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        readonly List<string> fields = new List<string>();

        public void AddField(string fieldName, string value) { fields.Add(Uri.EscapeDataString(fieldName) + "=" + Uri.EscapeDataString(value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public byte[] data { get { return Encoding.UTF8.GetBytes(string.Join("&", fields)); } }
    }

    public sealed class WWW : CustomYieldInstruction
    {
        static readonly Dictionary<string, HttpClient> clients = new Dictionary<string, HttpClient>();
        readonly Task<HttpResponseMessage> request;
        readonly int frame = Time.frameCount;
        bool finished, waited;
        byte[] body;
        string failure;

        public WWW(string url) { request = Send(new HttpRequestMessage(HttpMethod.Get, url)); }

        public WWW(string url, byte[] postData)
        {
            var message = new HttpRequestMessage(HttpMethod.Post, url) { Content = new ByteArrayContent(postData) };
            message.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
            request = Send(message);
        }

        static Task<HttpResponseMessage> Send(HttpRequestMessage message)
        {
            string address = Environment.GetEnvironmentVariable("LORDARIA_SERVER_ADDRESS") ?? "";
            string certificate = Environment.GetEnvironmentVariable("LORDARIA_SERVER_CERT") ?? Path.Combine(Path.GetTempPath(), "lordaria-server.pem");
            HttpClient client;
            if (!clients.TryGetValue(address + " " + certificate, out client))
            {
                var handler = new SocketsHttpHandler { UseProxy = false };
                if (address != "")
                {
                    handler.ConnectCallback = async (context, token) =>
                    {
                        var socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
                        await socket.ConnectAsync(IPEndPoint.Parse(address), token);
                        return new NetworkStream(socket, true);
                    };
                    if (File.Exists(certificate))
                        handler.SslOptions.CertificateChainPolicy = new X509ChainPolicy { TrustMode = X509ChainTrustMode.CustomRootTrust, CustomTrustStore = { X509Certificate2.CreateFromPem(File.ReadAllText(certificate)) } };
                }
                clients[address + " " + certificate] = client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) };
            }
            // An address that is not one fails as a request does, with its error.
            try { return client.SendAsync(message); }
            catch (InvalidOperationException e) { return Task.FromException<HttpResponseMessage>(e); }
        }

        public bool isDone
        {
            get
            {
                if (Time.frameCount <= frame) return false;
                if (!finished && (!waited || request.IsCompleted)) Finish();
                return finished;
            }
        }

        void Finish()
        {
            waited = true;
            try
            {
                if (!request.Wait(TimeSpan.FromSeconds(10))) return;
                HttpResponseMessage response = request.Result;
                body = response.Content.ReadAsByteArrayAsync().Result;
                if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (AggregateException e) { failure = e.InnerException.Message; }
            finished = true;
        }

        public override bool keepWaiting { get { return !isDone; } }
        public string error { get { return isDone ? failure : null; } }
        public string text { get { return isDone && body != null ? Encoding.UTF8.GetString(body) : ""; } }

        public Texture2D texture
        {
            get { return isDone && failure == null ? new Texture2D { name = "downloaded image" } : null; }
        }
    }
}
