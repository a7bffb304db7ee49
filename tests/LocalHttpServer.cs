using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MiraVex.Stubs;

namespace MiraVex.Tests
{
    /// <summary>
    /// An HTTP server on a free loopback port that answers every request with the same reply and
    /// keeps each request's body and reqId header. Servers stay open until the run ends: Mono's
    /// HttpListener can crash the process when closed while it accepts.
    /// </summary>
    public sealed class LocalHttpServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly byte[] reply;
        public readonly string Url;
        public readonly BlockingCollection<(string body, string reqId)> Requests = new BlockingCollection<(string, string)>();

        public LocalHttpServer(string reply) : this(Encoding.UTF8.GetBytes(reply)) { }

        public LocalHttpServer(byte[] reply)
        {
            this.reply = reply;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var context = listener.GetContext();
                        Requests.Add((new StreamReader(context.Request.InputStream).ReadToEnd(), context.Request.Headers["reqId"]));
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                        context.Response.Close();
                    }
                    catch (Exception) { return; }
                }
            }) { IsBackground = true }.Start();
        }
    }

    /// <summary>
    /// The cloud stand-in, started once for the whole run with one known device.
    /// </summary>
    public static class TestCloud
    {
        /// <summary>The stream of device cam001: a clip of a minute.</summary>
        public static readonly string Cam001 = TestClip.Write(60);

        public static readonly CloudService Service = Start();

        private static CloudService Start()
        {
            string devices = Path.GetTempFileName();
            File.WriteAllText(devices, "cam001=" + Cam001 + "\n");
            var cloud = new CloudService(devices);
            cloud.Start();
            return cloud;
        }
    }
}
