/*
 * Plays a device's card recordings through MultiBusPlayer in SDCard mode, reads its day and month
 * lists through UserAction, snapshots and records the card stream, and drives ValdeRenVoiceTalk
 * through starting and stopping. WithCard gives Play a begin time instead of a location and
 * answers the player's device-code question from the business callback. Voice states go into their
 * own PlayerReports through a KJUNI callback.
 */
using System;
using System.IO;
using System.Threading;
using DrareTra.Contracts;
using DrareTra.Enums;
using MiraVex.Sdk;
using TalraLio.Shared;
using TELNERIO.VLCPlayerForm.VlcPlayers;
using Xunit;

namespace MiraVex.Tests.Players
{
    public class SDCardTests
    {
        static SDCardTests()
        {
            MultiBusPlayer.Initialize();
        }

        private readonly PlayerReports reports = new PlayerReports();

        /// <summary>
        /// Plays the device's card from the time in a new panel, the test answering the device code
        /// as a tile's host does, and disposes the player after the steps.
        /// </summary>
        private void WithCard(string device, string begin, Action<IVlcPlayer> steps)
        {
            var player = new MultiBusPlayer();
            // The player asks its host for the device code through the business callback; every
            // other method is still passed to reports.Business, and its return value goes back to
            // the player.
            player.Init(TestWindow.NewPanel(), reports.State, (method, value) => method == "GetDeviceCode" ? device : reports.Business(method, value));
            try
            {
                // In SDCard mode the first argument of Play is the begin time; a bad value fails
                // later as a reported state, not as a false return.
                Assert.True(player.Play(begin, PlayType.SDCard));
                steps(player);
            }
            finally
            {
                player.Dispose();
            }
        }

        [Fact]
        public void DayAndMonthListsComeBackFromTheDevice()
        {
            WithCard(TestSDCard.NewDevice(), "2026-12-10 12:00:00", player =>
            {
                reports.WaitFor(PlayerStateTypeEnum.Living);
                // The day list is a JSON array of beginTime and file entries in time order; a day
                // with no recordings gives "[]".
                Assert.Equal("[{\"beginTime\":\"2026-12-10 10:15:00\",\"file\":\"20261210-101500.y4m\"},{\"beginTime\":\"2026-12-10 12:00:00\",\"file\":\"20261210-120000.y4m\"}]",
                    player.UserAction("GetSDList", "2026-12-10"));
                // The month query returns, as a JSON array, the days with recordings within the 30
                // days up to the given day.
                Assert.Equal("[\"2026-12-03\",\"2026-12-10\"]", player.UserAction("GetLastest30Days", "2026-12-10"));
                Assert.Equal("[]", player.UserAction("GetSDList", "2026-12-11"));
            });
        }

        [Fact]
        public void SnapshotAndRecordingOfACardStreamWriteFiles()
        {
            string folder = Path.Combine(Path.GetTempPath(), "miravex-" + Guid.NewGuid().ToString("N"));
            WithCard(TestSDCard.NewDevice(), "2026-12-10 10:15:00", player =>
            {
                reports.WaitFor(PlayerStateTypeEnum.Living);
                Assert.True(player.VideoTakeSnapShot(folder, "card.png"));
                Assert.True(player.VideoToggleRecord(folder, "card"));
                Thread.Sleep(2000);
                Assert.True(player.VideoToggleRecord(folder, "card"));
                Assert.True(new FileInfo(Path.Combine(folder, "card.png")).Length > 0);
                // More than 1000 bytes shows that stream data was written during the 2 s of
                // recording.
                Assert.True(new FileInfo(Path.Combine(folder, "card.mp4")).Length > 1000);
            });
        }

        [Fact]
        public void UnknownDeviceIsAP2PDisconnectAndABadTimeAParseError()
        {
            // An unknown device code ends in P2PDisconnect, and an unparsable begin time ends in
            // JsonParseError.
            WithCard("no-such-device", "2026-12-10 10:15:00", player => reports.WaitFor(PlayerStateTypeEnum.P2PDisconnect));
            WithCard(TestSDCard.NewDevice(), "not a time", player => reports.WaitFor(PlayerStateTypeEnum.JsonParseError));
        }

        [Fact]
        public void VoiceTalkStartsTakesSettingsAndStops()
        {
            var events = new PlayerReports();
            var talk = new ValdeRenVoiceTalk(TestSDCard.NewDevice(), KJUNI_GET_MODE.KJUNI_P2P);
            // The native status code is cast to KJUNI_VOICE_STATUS and recorded, so WaitFor can
            // match it.
            KJUNI_EVENT_CALLBACK callback = (handle, userdata, what, arg1, arg2, text1, text2) => events.State((KJUNI_VOICE_STATUS)what);
            talk.setEventCallBack(IntPtr.Zero, callback);
            talk.startTalk();
            // A successful start reports requesting and then request success.
            events.WaitFor(KJUNI_VOICE_STATUS.KJUNI_RESQUESTING, KJUNI_VOICE_STATUS.KJUNI_RESQUEST_SUCC);
            talk.setVoiceVolume(40);
            Assert.Equal(40, talk.getVoiceVolume());
            Assert.Contains("default", talk.getVoiceDevices());
            talk.setVoiceDevice(0);
            talk.stopTalk();
            events.WaitFor(KJUNI_VOICE_STATUS.KJUNI_IDLE);
            talk.Dispose();
            // After Dispose the device list comes back empty.
            Assert.Equal("", talk.getVoiceDevices());
            // The delegate is handed to setEventCallBack; KeepAlive keeps it reachable until here,
            // and it is used again below.
            GC.KeepAlive(callback);

            var unknown = new ValdeRenVoiceTalk("no-such-device", KJUNI_GET_MODE.KJUNI_P2P);
            unknown.setEventCallBack(IntPtr.Zero, callback);
            unknown.startTalk();
            // An unknown device gets to the failed state instead of success.
            events.WaitFor(KJUNI_VOICE_STATUS.KJUNI_RESQUEST_FAILED);
            unknown.Dispose();
        }
    }
}
