/*
 * Checks LogHelper's day files. WaitForLogLine polls the file under logs named by the date and a
 * suffix. The test writes marked lines of several log types and waits for each in the file it
 * should reach. It also checks that the phone number and user name in an HTTP body are masked.
 */
using System;
using System.IO;
using System.Threading;
using DrareTra.Helpers;
using DrareTra.Net;
using Xunit;

namespace MiraVex.Tests.Helpers
{
    public class LogHelperTests
    {
        /// <summary>Waits for the text to land in the day's log file of that suffix.</summary>
        internal static string WaitForLogLine(string suffix, string text)
        {
            // The name is the date as yyyyMMdd plus the suffix, so player errors go to a file
            // ending in _player.txt.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", DateTime.Now.ToString("yyyyMMdd") + suffix + ".txt");
            // Up to 100 tries 100 ms apart, about ten seconds, before failing.
            for (int i = 0; i < 100; i++)
            {
                string content = "";
                if (File.Exists(file))
                {
                    // Shared as the writer shares it, so reading never makes a write fail.
                    using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        content = reader.ReadToEnd();
                    }
                }
                int at = content.IndexOf(text, StringComparison.Ordinal);
                if (at >= 0)
                {
                    // Returns the text from the match onward, so callers can check what follows
                    // the marker.
                    return content.Substring(at);
                }
                Thread.Sleep(100);
            }
            throw new Xunit.Sdk.XunitException(text + " never reached " + file);
        }

        [Fact]
        public void LinesLandInTheirDaysFileWithSensitiveFieldsMasked()
        {
            // A fresh marker keeps lines from earlier runs in the same day file from matching.
            string marker = Guid.NewGuid().ToString("N");
            LogHelper.WriteLog("user info " + marker, LogType.HttpInfo, NetConfig.proURLs + "/user/getUserInformation",
                "{\"code\":0,\"phone\":\"13800000000\",\"userName\":\"alice\"}");
            string logged = WaitForLogLine("", "[Http][Info]\t: user info " + marker);
            // The masked form of the number must appear where the raw one would.
            Assert.Contains(LogHelper.RetEncrptMsg("13800000000"), logged);
            Assert.DoesNotContain("13800000000", logged);
            Assert.DoesNotContain("alice", logged);

            LogHelper.WriteLog("player " + marker, LogType.PlayerError);
            WaitForLogLine("_player", "[Player][Error]\t: player " + marker);
            LogHelper.WriteLog("protocol " + marker, LogType.Protocol);
            WaitForLogLine("", "[Protocol][Info]\t: protocol " + marker);
        }
    }
}
