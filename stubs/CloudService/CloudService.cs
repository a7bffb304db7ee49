// Stand-in for the cloud service (README, "Stand-ins"): a small HTTP server on 127.0.0.1, at the
// port of the settings file's BaseURLs. It checks each request's signature, decrypts its
// parameters with the configured appsecret through the program's own helpers, and answers the
// device media URL from a devices file (device code=stream location).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using DrareTra.Helpers;
using DrareTra.Net;
using IModelDataHandle.NetData.CloudEyes;

namespace MiraVex.Stubs
{
    public class CloudService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> devices;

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
                byte[] reply = Encoding.UTF8.GetBytes(Answer(context.Request.Url.AbsolutePath, body));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        private string Answer(string path, string body)
        {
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
            var service = new CloudService(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt"));
            service.Start();
            Console.WriteLine("cloud stand-in listening on " + NetConfig.BaseURLs);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
