/*
 * Drives FastPlayer through a cloud clip and through a device's SD card, recording its state
 * changes and named triggers in a PlayerReports, whose WaitFor blocks until a matching report
 * arrives.
 */
using System;
using DrareTra.Enums;
using TELNERIO.VLC;
using Xunit;

namespace MiraVex.Tests.Players
{
    public class FastPlayerTests
    {
        private readonly PlayerReports reports = new PlayerReports();

        private FastPlayer NewPlayer()
        {
            var player = new FastPlayer();
            player.PlayerStateChanged += reports.State;
            // The trigger name arrives as an object and is cast to string for the business report.
            player.CallBackTrigger += (name, value) => reports.Business((string)name, value);
            return player;
        }

        [Fact]
        public void CloudPlayerPlaysReportsPositionsAndEnds()
        {
            var player = NewPlayer();
            player.createCloudPlayer(TestWindow.NewPanel(), 1);
            Assert.True(player.playUrl(TestClip.Write(3)));
            reports.WaitFor(PlayerStateTypeEnum.UMP_IOCTRL_PLAYING);
            reports.WaitFor(r => r is string s && s.StartsWith("position "));
            reports.WaitFor("PlayEnded");
            Assert.True(player.Stop());
            // After Stop the player refuses setMute and reports its duration as -1.
            Assert.False(player.setMute(1));
            Assert.Equal(-1, player.getVideoDuration());
        }

        [Fact]
        public void SDCardPlayerPlaysFromTheDevicesCard()
        {
            var player = NewPlayer();
            player.CreateSDCardPlayer(TestWindow.NewPanel(), 2, TestSDCard.NewDevice(), (handle, userdata, what, arg, text) => "");
            // The begin time falls inside the card file that starts a few seconds earlier, whose
            // name the day list below returns.
            Assert.True(player.PlaySDCard("2026-12-10 10:15:05", null));
            reports.WaitFor(PlayerStateTypeEnum.UMP_IOCTRL_PLAYING);
            reports.WaitFor(r => r is string s && s.StartsWith("position "));
            Assert.Contains("20261210-101500.y4m", player.GetSDCardList("2026-12-10"));
            player.Dispose();
        }
    }
}
