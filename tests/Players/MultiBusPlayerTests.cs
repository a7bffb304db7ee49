/*
 * Tests MultiBusPlayer through the IVlcPlayer interface in live, cloud, local-recording and
 * failing plays. MultiBusPlayer.Initialize runs once in the static constructor. WithPlayer passes
 * the PlayerReports state and business callbacks to Init and disposes the player even when an
 * assertion throws. Position reports are text of the form "position N", with N in seconds, and
 * WaitFor matches them with predicates. Mp4FrameCount reads the frame count of a recording
 * directly from its bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using DrareTra.Contracts;
using DrareTra.Enums;
using Newtonsoft.Json.Linq;
using TELNERIO.VLCPlayerForm.VlcPlayers;
using Xunit;

namespace MiraVex.Tests.Players
{
    public class MultiBusPlayerTests
    {
        static MultiBusPlayerTests()
        {
            MultiBusPlayer.Initialize();
        }

        private readonly PlayerReports reports = new PlayerReports();

        /// <summary>Runs the steps with a new player in a new panel, and disposes the player after.</summary>
        private void WithPlayer(Action<IVlcPlayer> steps)
        {
            var player = new MultiBusPlayer();
            player.Init(TestWindow.NewPanel(), reports.State, reports.Business);
            try
            {
                steps(player);
            }
            finally
            {
                player.Dispose();
            }
        }

        /// <summary>
        /// Removes the "position " prefix and parses the rest, so "position 3" gives 3; any report
        /// that is not such a string throws.
        /// </summary>
        private static long Position(object report) => long.Parse(((string)report).Substring("position ".Length));

        /// <summary>The frame count of an MP4 file: the sample count of its stsz box.</summary>
        private static int Mp4FrameCount(string file)
        {
            byte[] data = File.ReadAllBytes(file);
            // Latin-1 maps each byte to one char, so the string index equals the byte offset. The
            // +12 skips the box type, version and flags, and sample size to reach the sample
            // count.
            int at = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(data).IndexOf("stsz", StringComparison.Ordinal) + 12;
            // The sample count is read as a big-endian 32-bit value from four bytes.
            return data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3];
        }

        private static Func<object, bool> PositionAtLeast(long seconds) => r => r is string s && s.StartsWith("position ") && Position(s) >= seconds;

        [Fact]
        public void LivePlayReachesLivingAndStopEndsIt()
        {
            WithPlayer(player =>
            {
                // The test clip has 160x120 frames, which the debug info checks below rely on.
                Assert.True(player.Play(TestClip.Write(30), PlayType.Live));
                // In the engine's order: a Living ahead of the first frame would be passed over.
                reports.WaitFor(PlayerStateTypeEnum.FirstIFrameArrive);
                reports.WaitFor(PlayerStateTypeEnum.Living);
                var info = JObject.Parse(player.GetDebugInfo());
                Assert.Equal(160, info["resW"].Value<int>());
                Assert.Equal(120, info["resH"].Value<int>());
                player.Stop();
                // Once the player is stopped, the debug info reports the width as -1.
                Assert.Equal(-1, JObject.Parse(player.GetDebugInfo())["resW"].Value<int>());
            });
        }

        [Fact]
        public void CloudPlayStartsAtTheOffsetSeeksAndEnds()
        {
            WithPlayer(player =>
            {
                Assert.True(player.Play(TestClip.Write(30), PlayType.Cloud));
                reports.WaitFor(PlayerStateTypeEnum.Living);
                // A start tag of 3000 ms makes the next cloud play begin 3 s into the clip.
                player.SetTags("Start", 3000);
                Assert.True(player.Play(TestClip.Write(8), PlayType.Cloud));
                reports.WaitFor(PlayerStateTypeEnum.Play, PlayerStateTypeEnum.Living);
                // Only the new player reports positions, twice a second.
                Thread.Sleep(2000);
                // At two reports a second, 2 s gives about 4 reports; the range allows for timing
                // slack.
                Assert.InRange(reports.Items.Count(r => r is string s && s.StartsWith("position ")), 2, 5);
                Assert.InRange(Position(reports.WaitFor(r => r is string s && s.StartsWith("position "))), 2, 4);
                // The time is given in ms, so 6000 puts the position at 6 s, near the end of the 8
                // s clip, and it then ends.
                player.setVideoTime(6000L);
                reports.WaitFor(PositionAtLeast(6));
                reports.WaitFor("PlayEnded");
            });
        }

        [Fact]
        public void LocalRecordingPlaysAndEnds()
        {
            WithPlayer(player =>
            {
                Assert.True(player.Play(TestClip.Write(2), PlayType.LocalRecord));
                reports.WaitFor(PlayerStateTypeEnum.Play);
                reports.WaitFor(PlayerStateTypeEnum.Living);
                reports.WaitFor(PlayerStateTypeEnum.PlayEnd);
            });
        }

        [Fact]
        public void ControlsPauseVolumeSnapshotAndRecord()
        {
            WithPlayer(player =>
            {
                // A GUID in "N" format makes a new folder name on each run, so files from an
                // earlier run cannot satisfy the checks.
                string folder = Path.Combine(Path.GetTempPath(), "miravex-" + Guid.NewGuid().ToString("N"));
                Assert.True(player.Play(TestClip.Write(30), PlayType.Cloud));
                reports.WaitFor(PlayerStateTypeEnum.Living);

                reports.PauseAndResume(player);

                player.SetVideoVolume(35);
                Assert.Equal(35, player.GetVideoVolume());

                Assert.True(player.VideoTakeSnapShot(folder, "shot.png"));
                // The snapshot is written asynchronously, so the test polls for up to 50 × 100 ms
                // = 5 s.
                for (int i = 0; i < 50 && !File.Exists(Path.Combine(folder, "shot.png")); i++) Thread.Sleep(100);
                Assert.True(new FileInfo(Path.Combine(folder, "shot.png")).Length > 0);

                // The first toggle starts recording and the second stops it; the name "rec"
                // becomes rec.mp4.
                Assert.True(player.VideoToggleRecord(folder, "rec"));
                Thread.Sleep(2000);
                Assert.True(player.VideoToggleRecord(folder, "rec"));
                // What played while it ran (2 s at 10 fps, and what the recorder reads ahead), not the whole clip.
                Assert.InRange(Mp4FrameCount(Path.Combine(folder, "rec.mp4")), 15, 45);

            });
        }

        [Fact]
        public void LiveBadLocationGivesOpenUrlFailAndPlayWithoutResetPlaysAgain()
        {
            WithPlayer(player =>
            {
                // Play accepts a location that does not exist; the failure arrives later as
                // OpenUrlFail.
                Assert.True(player.Play("/nonexistent/missing.y4m", PlayType.Live));
                reports.WaitFor(PlayerStateTypeEnum.OpenUrlFail);

                // Playing again with bReset false after the failure still reaches Living.
                Assert.True(player.Play(TestClip.Write(30), PlayType.Live, bReset: false));
                reports.WaitFor(PlayerStateTypeEnum.Living);
            });
        }
    }
}
