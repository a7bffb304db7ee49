/*
 * Tests the libVLC-based VLCPlayer directly. States come through PlayerStateChanged into
 * PlayerReports, and each CallBackTrigger is stored as "name value" text, so tests match triggers
 * by prefix. Each player gets its own id from a static counter and is stopped and disposed after
 * its steps. The tests cover playing to the end, location errors, picture and sound controls with
 * recording, and the absence of a Reconnect after a user Stop.
 */
using System;
using System.IO;
using System.Threading;
using DrareTra.Contracts;
using DrareTra.Enums;
using TELNERIO.VLC;
using Xunit;

namespace MiraVex.Tests.Players
{
    public class VlcPlayerTests
    {
        /// <summary>
        /// Interlocked.Increment gives each player an id of 101, 102 and so on, unique across all
        /// tests in this class.
        /// </summary>
        private static int nextId = 100;
        private readonly PlayerReports reports = new PlayerReports();

        /// <summary>A libvlc player in a new panel, its states and triggers recorded; closed after the steps.</summary>
        private void WithPlayer(Action<VLCPlayer> steps)
        {
            var player = new VLCPlayer();
            player.PlayerStateChanged += reports.State;
            player.CallBackTrigger += (name, value) => reports.Items.Add(name + " " + value);
            // The array holds the options passed to libVLC.
            player.InitPlayer(TestWindow.NewPanel(), new[] { "--no-xlib" }, Interlocked.Increment(ref nextId));
            try
            {
                steps(player);
            }
            finally
            {
                player.Stop();
                player.Dispose();
            }
        }

        private static string Clip(int seconds) => new Uri(TestClip.Write(seconds)).AbsoluteUri;

        [Fact]
        public void PlaysAClipWithTimeChangesToItsEndAndAMissingFileIsAUrlError()
        {
            WithPlayer(player =>
            {
                Assert.True(player.PlayUrl(Clip(2)));
                reports.WaitFor(PlayerStateTypeEnum.Playing);
                // A time change other than 0 shows that playback advanced.
                reports.WaitFor(r => r is string s && s.StartsWith("PlayTimeChanged ") && s != "PlayTimeChanged 0");
                reports.WaitFor(PlayerStateTypeEnum.End);

                player.PlayUrl("file:///nonexistent/missing.y4m");
                reports.WaitFor(PlayerStateTypeEnum.urlPlayError);
                // libVLC logs the location: a line longer than the log buffer.
                player.PlayUrl("file:///nonexistent/" + new string('a', 30000) + ".y4m");
                reports.WaitFor(PlayerStateTypeEnum.urlPlayError);
                // An empty location also ends in urlPlayError.
                player.PlayUrl("");
                reports.WaitFor(PlayerStateTypeEnum.urlPlayError);
            });
        }

        [Fact]
        public void ControlsPauseVolumeMuteSnapshotAspectAdjustAndDuration()
        {
            string folder = Path.Combine(Path.GetTempPath(), "miravex-" + Guid.NewGuid().ToString("N"));
            WithPlayer(player =>
            {
                player.PlayUrl(Clip(30));
                reports.WaitFor(PlayerStateTypeEnum.Playing);
                Thread.Sleep(500);
                player.Pause();
                reports.WaitFor(PlayerStateTypeEnum.Paused);
                player.Pause();

                player.SetVideoVolume(40);
                player.SetMute(1);
                Assert.True(player.VideoTakeSnapShot(folder, "vlc.png"));
                Assert.True(new FileInfo(Path.Combine(folder, "vlc.png")).Length > 0);
                Assert.True(player.VideoSetAspectRatio("4:3"));
                player.VideoSetBrightness(1.5f);
                player.VideoSetContrast(0.5f);
                // The last argument is the precision: the values must match to two decimal places.
                Assert.Equal(1.5f, player.VideoGetBrightness(), 2);
                Assert.Equal(0.5f, player.VideoGetContrast(), 2);
                // The duration, in ms, must lie within 1000 of 30000 for the 30 s clip.
                Assert.Equal(30000, player.GetVideoDuration(), new Comparer(1000));
                Assert.True(player.VideoToggleRecord(folder, "vlc"));
                Thread.Sleep(2000);
                Assert.True(player.VideoToggleRecord(folder, "vlc"));
                Assert.True(new FileInfo(Path.Combine(folder, "vlc.mp4")).Length > 1000);
            });
        }

        /// <summary>
        /// An equality that accepts values within a tolerance of each other. GetHashCode returns a
        /// constant, because values that compare equal must hash alike and nearby values cannot be
        /// given distinct hashes.
        /// </summary>
        private class Comparer : System.Collections.Generic.IEqualityComparer<long>
        {
            private readonly long tolerance;
            public Comparer(long tolerance) => this.tolerance = tolerance;
            public bool Equals(long x, long y) => Math.Abs(x - y) <= tolerance;
            public int GetHashCode(long value) => 0;
        }

        [Fact]
        public void UserStopAsksForNoReconnect()
        {
            WithPlayer(player =>
            {
                player.PlayUrl(Clip(30));
                reports.WaitFor(PlayerStateTypeEnum.Playing);
                player.Stop();
                // Waits 1.5 s so that a Reconnect raised after the Stop would be recorded before
                // the check.
                Thread.Sleep(1500);
                Assert.DoesNotContain(PlayerStateTypeEnum.Reconnect, reports.Items);
            });
        }
    }
}
