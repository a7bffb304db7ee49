// Stand-in for the cloud service (README, "Stand-ins"): a small HTTP server on 127.0.0.1, at the
// port of the settings file's BaseURLs. It checks each request's signature, decrypts its
// parameters with the configured appsecret through the program's own helpers, and answers the
// device media URL from a devices file (device code=stream location). Its telemetry collect
// endpoint decrypts what it receives with the configured yuntao key and keeps the records; set to
// refuse (--refuse-collect), it answers a non-zero code instead.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using DrareTra.Helpers;
using DrareTra.Net;
using IModelDataHandle.NetData.CloudEyes;
using IModelDataHandle.NetData.KJPro;
using Newtonsoft.Json.Linq;

namespace MiraVex.Stubs
{
    public class CloudService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> devices;

        /// <summary>Telemetry records received, decrypted.</summary>
        public readonly ConcurrentQueue<JObject> Collected = new ConcurrentQueue<JObject>();

        /// <summary>When set, the collect endpoint refuses every record.</summary>
        public bool RefuseCollect;

        public CloudService(string devicesFile)
        {
            devices = File.ReadAllLines(devicesFile)
                .Where(l => l.Contains("=") && !l.StartsWith("#"))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
            listener.Prefixes.Add(new Uri(NetConfig.BaseURLs).GetLeftPart(UriPartial.Authority) + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string answer;
                try
                {
                    answer = Answer(context.Request.Url.AbsolutePath, body);
                }
                catch (Exception ex)
                {
                    answer = JsonHelper.JsonSerializerByObj(new { code = 400, msg = ex.Message });
                }
                byte[] reply = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        private string Answer(string path, string body)
        {
            if (path == new Uri(S_PeltaroZyPubPCMsg._URL).AbsolutePath)
            {
                return Collect(body);
            }
            if (path != new Uri(S_GetDeviceMediaUrl._URL).AbsolutePath)
            {
                return "{\"code\":404,\"msg\":\"no such endpoint\"}";
            }
            Dictionary<string, string> form = Split(body, '&');
            if (!form.TryGetValue("params", out string encrypted) || Get(form, "appId") != NetConfig.appId
                || Get(form, "signature") != HmacSHAHelper.HmacSHA256ToString(encrypted + form["appId"] + Get(form, "version") + "3", NetConfig.appsecret))
            {
                return "{\"code\":401,\"msg\":\"bad signature\"}";
            }
            Dictionary<string, string> param = Split(XXTeaHelper.Decrypt(encrypted, NetConfig.appsecret), '&');
            if (!devices.TryGetValue(Get(param, "deviceCode"), out string location))
            {
                return "{\"code\":1001,\"msg\":\"unknown device\"}";
            }
            return JsonHelper.JsonSerializerByObj(new { code = 0, msg = "ok", data = new { url = XXTeaHelper.Encrypt(location, NetConfig.appsecret) } });
        }

        private string Collect(string body)
        {
            if (RefuseCollect)
            {
                return "{\"code\":503,\"msg\":\"collect refused\"}";
            }
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(Encoding.UTF8.GetBytes(NetConfig.yuntaoKey), Encoding.UTF8.GetBytes(NetConfig.yuntaoSec)))
            {
                byte[] data = Convert.FromBase64String(body);
                foreach (JObject record in JArray.Parse(Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length))))
                {
                    Collected.Enqueue(record);
                    Console.WriteLine("collected: " + record.ToString(Newtonsoft.Json.Formatting.None));
                }
            }
            return "{\"code\":0,\"msg\":\"ok\"}";
        }

        /// <summary>
        /// "k=v" pairs; values are taken as they are sent (the Base64 of params keeps its '+').
        /// </summary>
        private static Dictionary<string, string> Split(string text, char separator)
        {
            var result = new Dictionary<string, string>();
            foreach (string pair in text.Split(separator))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    result[pair.Substring(0, eq)] = pair.Substring(eq + 1);
                }
            }
            return result;
        }

        private static string Get(Dictionary<string, string> values, string key)
        {
            return values.TryGetValue(key, out string value) ? value : "";
        }

        public static void Main(string[] args)
        {
            string devicesFile = args.FirstOrDefault(a => !a.StartsWith("--")) ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt");
            var service = new CloudService(devicesFile) { RefuseCollect = args.Contains("--refuse-collect") };
            service.Start();
            Console.WriteLine("cloud stand-in listening on " + NetConfig.BaseURLs);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
