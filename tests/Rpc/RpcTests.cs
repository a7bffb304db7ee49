/*
 * Tests the RPC pieces: a TCP ConnectCenter whose Connector clients exchange requests, responses
 * and multicasts; a Boardcaster for broadcast; and the hang and crash monitors of
 * ExceptionCollector. Each test uses a port found free by FreePort. Callbacks push into
 * BlockingCollections, and Take waits up to 10 s for each item. Main is also the entry point for
 * the two-process test: Side starts this assembly under mono with a role and a port, and the test
 * reads each side's printed lines in order.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using DrareTra.ExcetionCollector;
using DrareTra.Rpc;
using Xunit;

namespace MiraVex.Tests.Rpc
{
    public class RpcTests
    {
        private static int FreePort()
        {
            // Port 0 lets the OS pick any free port; the listener is then stopped so the test can
            // bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static T Take<T>(BlockingCollection<T> items)
        {
            // TryTake returns false after 10 s with nothing taken, which fails the test with this
            // message.
            Assert.True(items.TryTake(out T item, 10000), "nothing came");
            return item;
        }

        [Fact]
        public void ConnectorAndCenterRequestRespondMulticastAndSeeThePeerGo()
        {
            int port = FreePort();
            var accepted = new BlockingCollection<long>();
            var gone = new BlockingCollection<long>();
            var center = new ConnectCenter(port);
            // The token identifies a connector on the center's side and is how the center
            // addresses it.
            center.OnConnectorAccept = token => accepted.Add(token);
            center.OnConnectorError = (token, error) => gone.Add(token);
            center.OnReceived = (token, method, type, reqID, param) =>
            {
                if (method == "Echo")
                {
                    // The reply carries the method and reqID of the request, so the asking
                    // connector can match it to its pending call.
                    center.Response(token, method, reqID, "echo:" + param);
                }
            };
            center.Listen();

            var news = new BlockingCollection<string>();
            Func<Connector> connect = () =>
            {
                var connected = new ManualResetEventSlim();
                // Declaring connector before its initializer lets the OnReceived lambda call
                // Response on it once the constructor has assigned it.
                Connector connector = null;
                connector = new Connector("127.0.0.1", port)
                {
                    OnConencted = () => connected.Set(),
                    OnReceived = (method, type, reqID, param) =>
                    {
                        if (method == "Ask")
                        {
                            connector.Response(method, reqID, "answer to " + param);
                        }
                        else if (method == "News")
                        {
                            news.Add(param);
                        }
                    }
                };
                connector.Connect();
                Assert.True(connected.Wait(10000));
                return connector;
            };
            Connector first = connect();
            // The first connector's token is kept so the center can send it a request and match
            // its disconnect later.
            long firstToken = Take(accepted);
            Connector second = connect();
            Take(accepted);

            Assert.Equal("echo:{\"a\":1}", first.RequestWithResponse("Echo", "{\"a\":1}"));
            // A request started by the center, waiting up to 3000 ms, is answered by the first
            // connector's Ask handler.
            Assert.Equal("answer to q", center.RequestWithResponse(firstToken, "Ask", "q", 3000));
            center.Multicast("News", "all");
            // The multicast reaches both connectors, so "all" is taken twice.
            Assert.Equal("all", Take(news));
            Assert.Equal("all", Take(news));

            first.Stop();
            // When a connector stops, the center reports an error carrying that connector's token.
            Assert.Equal(firstToken, Take(gone));
            var errors = new BlockingCollection<string>();
            // OnError is set after connecting; stopping the center then gives the remaining
            // connector a non-empty error.
            second.OnError = error => errors.Add(error);
            center.Stop();
            Assert.False(string.IsNullOrEmpty(Take(errors)));
            second.Stop();
        }

        /// <summary>
        /// The sides of the two-process test, each in a new process: `MiraVex.Tests.exe center|connector
        /// PORT` asks the other side once, as soon as they are joined, and prints the reply. Each side
        /// answers at once.
        /// </summary>
        public static void Main(string[] args)
        {
            // args[0] is the role ("center" or "connector") and args[1] is the port.
            int port = int.Parse(args[1]);
            var joined = new ManualResetEventSlim();
            Func<string> ask;
            if (args[0] == "center")
            {
                // OnConnectorAccept stores the token before it sets joined, so ask reads the
                // accepted token after the Wait below.
                long token = 0;
                var center = new ConnectCenter(port) { OnConnectorAccept = accepted => { token = accepted; joined.Set(); } };
                center.OnReceived = (from, method, type, reqID, param) =>
                {
                    if (method == "Ask")
                    {
                        center.Response(from, method, reqID, "center's answer to " + param);
                    }
                };
                center.Listen();
                // The test waits for this line before it starts the connector, so the center is
                // already listening.
                Console.WriteLine("listening");
                ask = () => center.RequestWithResponse(token, "Ask", "center", 5000);
            }
            else
            {
                Connector connector = null;
                connector = new Connector("127.0.0.1", port) { OnConencted = () => joined.Set() };
                connector.OnReceived = (method, type, reqID, param) =>
                {
                    if (method == "Ask")
                    {
                        connector.Response(method, reqID, "connector's answer to " + param);
                    }
                };
                connector.Connect();
                ask = () => connector.RequestWithResponse("Ask", "connector", 5000);
            }
            // The result of Wait is ignored, and ask runs even after a timeout.
            joined.Wait(10000);
            Console.WriteLine(ask());
            // The wait lets this process answer the other side's request before it exits.
            Thread.Sleep(1500); // the other side's request is answered before the process ends
        }

        private static Process Side(string role, int port)
        {
            // The path is quoted so spaces survive; stdout is redirected for ReadLine.
            var start = new ProcessStartInfo("mono", $"\"{typeof(RpcTests).Assembly.Location}\" {role} {port}") { UseShellExecute = false, RedirectStandardOutput = true };
            return Process.Start(start);
        }

        [Fact]
        public void TwoProcessesAskingEachOtherAtOnceEachGetTheAnswerToTheirOwnRequest()
        {
            int port = FreePort();
            Process center = Side("center", port);
            Assert.Equal("listening", center.StandardOutput.ReadLine());
            Process connector = Side("connector", port);
            // Both sides ask at the same moment, and each prints the answer to its own request
            // rather than the other's.
            Assert.Equal("center's answer to connector", connector.StandardOutput.ReadLine());
            Assert.Equal("connector's answer to center", center.StandardOutput.ReadLine());
            Assert.True(center.WaitForExit(10000) && connector.WaitForExit(10000));
        }

        [Fact]
        public void RequestWithoutReplyGivesEmptyAfterItsTimeoutAndAMissingCenterIsAnError()
        {
            int port = FreePort();
            var center = new ConnectCenter(port);
            center.Listen();
            var connected = new ManualResetEventSlim();
            var connector = new Connector("127.0.0.1", port) { OnConencted = () => connected.Set() };
            connector.Connect();
            Assert.True(connected.Wait(10000));
            var watch = Stopwatch.StartNew();
            // The center has no handler for this method, so the call returns "" after its 800 ms
            // timeout; the check allows 100 ms of timer slack.
            Assert.Equal("", connector.RequestWithResponse("Unanswered", "", 800));
            Assert.True(watch.ElapsedMilliseconds >= 700);
            connector.Stop();
            // A second Stop is accepted, and a request after Stop returns "".
            connector.Stop();
            Assert.Equal("", connector.RequestWithResponse("Unanswered", ""));

            var errors = new BlockingCollection<string>();
            // No listener is on a freshly freed port, so Connect reports the failure through
            // OnError.
            var orphan = new Connector("127.0.0.1", FreePort()) { OnError = error => errors.Add(error) };
            orphan.Connect();
            Assert.False(string.IsNullOrEmpty(Take(errors)));
            orphan.Stop();
        }

        [Fact]
        public void BroadcastReachesTheOthersWithTheSendersAddress()
        {
            var heard = new BlockingCollection<string>();
            var sender = new Boardcaster();
            var listener = new Boardcaster { OnReceived = (method, ip, type, reqID, param) => heard.Add(method + " " + ip + " " + param) };
            sender.Connect();
            listener.Connect();
            sender.Request("Hello", "{\"from\":\"sender\"}");
            // The listener receives the sender's method and param together with the address
            // 127.0.0.1.
            Assert.Equal("Hello 127.0.0.1 {\"from\":\"sender\"}", Take(heard));
            sender.Stop();
            listener.Stop();
        }

        [Fact]
        public void HangMonitorReportsHungChecksWithDumpsCrashNowWritesOneAndBothStop()
        {
            string folder = Path.Combine(Path.GetTempPath(), "miravex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var checks = new BlockingCollection<object>();
            var hangs = new BlockingCollection<string>();
            var crashes = new BlockingCollection<Tuple<string, bool>>();
            // Interlocked.Decrement gives 2, 1 and 0 for the first three checks, which are all at
            // least 0 and so sleep 600 ms; later checks get negative values and return at once.
            int hanging = 3;
            var collector = new ExceptionCollector
            {
                // The first three checks do not come back within the timeout.
                OnCheck = state => { checks.Add(1); if (Interlocked.Decrement(ref hanging) >= 0) Thread.Sleep(600); },
                OnTimeout = (file, path, time) => hangs.Add(Path.Combine(path, file)),
                OnCrash = (file, success, stack) => crashes.Add(Tuple.Create(file, success))
            };
            // Each monitor's start returns 0 when it succeeds.
            Assert.Equal(0, collector.StartHangMonitor("miravex-hang", folder, 1, 300, 100, 2));
            Assert.Equal(0, collector.StartCrashMonitor("miravex-crash", folder));
            // CrashNow writes a dump and reports it through OnCrash with success true.
            collector.CrashNow();
            var crash = Take(crashes);
            Assert.True(crash.Item2);
            // Taking four checks means the three hung checks and one normal check have run.
            for (int i = 0; i < 4; i++)
            {
                Take(checks);
            }
            // Each hung check is reported with its dump, at most dumpTimes times.
            foreach (string dump in new[] { Take(hangs), Take(hangs), crash.Item1 })
            {
                Assert.StartsWith(folder, dump);
                Assert.True(File.Exists(dump));
            }
            Assert.Empty(hangs);

            // The collector stops both monitors when it is finalized; run that while it is alive.
            typeof(ExceptionCollector).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(collector, null);
            // SuppressFinalize stops the GC from running the finalizer a second time when it
            // collects the collector.
            GC.SuppressFinalize(collector);
            Thread.Sleep(200); // a check already under way may still come
            // Checks that arrived before the stop are drained, so only checks made after it can
            // remain.
            while (checks.TryTake(out _)) { }
            Thread.Sleep(500);
            // No new check within 500 ms shows that the hang monitor has stopped.
            Assert.Empty(checks);
            collector.CrashNow();
            // With the crash monitor stopped, CrashNow reports nothing.
            Assert.Empty(crashes);
        }
    }
}
