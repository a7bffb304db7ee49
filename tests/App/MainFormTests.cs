/*
 * Drives the real MainForm on its UI thread. One shared wall is opened in mode 4 with four
 * command-line items: a clip, a known cloud device, an unknown one and an SD-card recording. Each
 * pane's state reports are collected from the start. Tests read the grid, click tiles with the X
 * pointer and wait on those reports for playback states. A test that changes the wall's mode sets
 * it back to 4, so the other tests still find four tiles. A last test hosts a
 * SingleVlcPlayersFormCtl in its own panel.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrareTra.Contracts;
using DrareTra.Enums;
using DrareTra.Helpers;
using DrareTra.Utilities;
using IModelDataHandle;
using MiraVex.Tests.Helpers;
using TELNERIO.VLCPlayerForm;
using TELNERIO.VLCPlayerForm.VlcPlayers;
using Xunit;

namespace MiraVex.Tests.App
{
    public class MainFormTests
    {
        /// <summary>
        /// One wall for the run, made as Main makes it: grid tools answer static events, so a
        /// second wall would answer the first one's clicks. What its panes report is kept from the
        /// start (the UI thread must not touch this class while it initialises).
        /// </summary>
        private static readonly PlayerReports[] Panes = Enumerable.Range(0, 16).Select(i => new PlayerReports()).ToArray();

        /// <summary>
        /// Static fields initialise in textual order, so this device exists before Open builds the
        /// sd: argument that names it.
        /// </summary>
        private static readonly string SdDevice = TestSDCard.NewDevice();

        private static readonly MainForm Wall = Open(Panes);

        private static MainForm Open(PlayerReports[] panes)
        {
            // Repeats Main's start-up calls, except CloudRadioSetting.Init.
            NetModelRegister.Init();
            YunTaoLogHelper.Init();
            MultiBusPlayer.Initialize();
            string clip = TestClip.Write(60);
            // Reading TestCloud.Service starts the cloud service with device cam001 before the
            // wall asks it for media URLs.
            Assert.NotNull(TestCloud.Service);
            // The items fill panes 0 to 3 in order, and the tests below rely on this: the clip in
            // 0, cam001 in 1, the unknown device in 2 and the SD-card item, from the time after
            // '@', in 3.
            string[] args = { "--mode", "4", clip, "device:cam001", "device:nobody", "sd:" + SdDevice + "@2026-12-10 10:15:02" };
            return TestWindow.OnUiThread(() =>
            {
                var wall = new MainForm(args);
                // Handlers are attached before the form is shown, so each pane's reports start
                // with its first state change after that.
                wall.Grid.BlockItemList.ForEach(tile => tile.PlayerStateChanged += panes[tile.Id].State);
                wall.Show();
                return wall;
            });
        }

        private static T OnUi<T>(Func<MainForm, T> read) => TestWindow.OnUiThread(() => read(Wall));

        private static MultiMediaFormCtrl Tile(int id) => OnUi(wall => wall.Grid.GetVlcPlayerCtl(id));

        private static int VisibleTiles() => OnUi(wall => wall.Grid.BlockItemList.Count(tile => tile.Visible));

        /// <summary>
        /// Polls every 100 ms and fails the test once the limit (20 s by default) has passed.
        /// </summary>
        private static void WaitUntil(Func<bool> condition, int milliseconds = 20000)
        {
            for (int waited = 0; !condition(); waited += 100)
            {
                Assert.True(waited < milliseconds, "the wall never got there");
                Thread.Sleep(100);
            }
        }

        /// <summary>Clicks the middle of the tile with the X server's pointer, as a user does.</summary>
        private static void Click(MultiMediaFormCtrl tile, int clicks)
        {
            Point middle = TestWindow.OnUiThread(() =>
            {
                tile.FindForm().BringToFront();
                return tile.PointToScreen(new Point(tile.Width / 2, tile.Height / 2));
            });
            // Moves the real pointer and presses button 1 the given number of times, 80 ms apart;
            // the sleep gives the form time to handle the clicks.
            Process.Start("xdotool", $"mousemove {middle.X} {middle.Y} click --repeat {clicks} --delay 80 1").WaitForExit();
            Thread.Sleep(300);
        }

        [Fact]
        public void WallShowsItsModeEnlargesOnDoubleClickAndMovesTheSelection()
        {
            Assert.Equal(4, VisibleTiles());
            int announced = 0;
            Action<int> modeChanged = mode => announced = mode;
            // ModeChanged is static, so the handler is removed straight after the switch and hears
            // only this change.
            MultiBlocksGridTool.ModeChanged += modeChanged;
            OnUi(wall => { wall.Grid.SwitchMode(9); return 0; });
            MultiBlocksGridTool.ModeChanged -= modeChanged;
            Assert.Equal(9, announced);
            Assert.Equal(9, VisibleTiles());

            // A double click enlarges the tile to span the whole table (60 columns) and hides the
            // rest; a second one restores mode 9, where each tile spans 60 / 3 = 20.
            Click(Tile(4), 2);
            WaitUntil(() => VisibleTiles() == 1);
            Assert.Equal(60, OnUi(wall => ((TableLayoutPanel)Tile(4).Parent).GetColumnSpan(Tile(4))));
            Click(Tile(4), 2);
            WaitUntil(() => VisibleTiles() == 9);
            Assert.Equal(20, OnUi(wall => ((TableLayoutPanel)Tile(4).Parent).GetColumnSpan(Tile(4))));

            // A single click selects the tile, and the check below also requires it to be the only
            // tile selected.
            Click(Tile(7), 1);
            WaitUntil(() => OnUi(wall => Tile(7).IsSelected));
            Assert.Equal(new[] { 7 }, OnUi(wall => wall.Grid.BlockItemList.Where(tile => tile.IsSelected).Select(tile => tile.Id).ToArray()));
            // Back to mode 4, the layout the other tests expect.
            OnUi(wall => { wall.Grid.SwitchMode(4); return 0; });
        }

        [Fact]
        public void ClipFromTheCommandLinePlaysInTheFirstPane()
        {
            Assert.NotNull(Wall);
            // Living may have come before this test ran; it is found among the reports kept since
            // the wall opened.
            Panes[0].WaitFor(PlayerStateTypeEnum.Living);
        }

        [Fact]
        public void DeviceOfTheCloudPlaysAndAnUnknownOneLeavesItsPaneIdle()
        {
            Assert.NotNull(Wall);
            Panes[1].WaitFor(PlayerStateTypeEnum.Living);
            // An empty suffix means the main day log. The unknown device leaves this line and no
            // state report at all for pane 2.
            LogHelperTests.WaitForLogLine("", "No media URL for device nobody");
            Assert.Empty(Panes[2].Items);
            Assert.Equal(PlayerStateTypeEnum.None, OnUi(wall => Tile(2).PlayerStateType));
        }

        [Fact]
        public void SDCardItemPlaysPausesResumesSeeksAndStops()
        {
            var pane = Panes[3];
            // Either state counts as the SD-card item having started.
            pane.WaitFor(PlayerStateTypeEnum.Play, PlayerStateTypeEnum.Living);
            var player = Tile(3).VlcPlayer;
            // Position reports arrive only through BusinessCallback, so the pane's handler is
            // attached here and detached in finally, leaving the shared tile as it was.
            Func<string, object, object> positions = pane.Business;
            Tile(3).BusinessCallback += positions;
            try
            {
                // The first reported position must lie between 1 and 4.
                Assert.InRange(Position(pane.WaitFor(r => r is string s && s.StartsWith("position "))), 1, 4);
                pane.PauseAndResume(player);

                // Seeks ten seconds past the start time given on the command line; the wait then
                // needs a position of at least 12.
                player.setVideoTime("2026-12-10 10:15:12");
                pane.WaitFor(r => r is string s && s.StartsWith("position ") && Position(s) >= 12);
                player.Stop();
                pane.WaitFor(PlayerStateTypeEnum.PlayEnd);
            }
            finally
            {
                Tile(3).BusinessCallback -= positions;
            }
        }

        /// <summary>
        /// Reads the number that follows the "position " prefix.
        /// </summary>
        private static long Position(object report) => long.Parse(((string)report).Substring("position ".Length));

        [Fact]
        public void SingleTileControlShowsOneTileAndPlaysIntoIt()
        {
            var reports = new PlayerReports();
            var tile = TestWindow.OnUiThread(() =>
            {
                // A control outside the wall, in its own panel, with one block laid out at index
                // 0.
                var single = new SingleVlcPlayersFormCtl { Dock = DockStyle.Fill };
                Control panel = Control.FromHandle(TestWindow.NewPanel());
                panel.Controls.Add(single);
                single.SingleBlocksTool.InitViewBlock(0);
                return single.SingleBlocksTool.GetVlcPlayerCtl(0);
            });
            Assert.True(TestWindow.OnUiThread(() => tile.Visible && tile.Width > 0));
            tile.PlayerStateChanged += reports.State;
            tile.VlcPlayer.Play(TestClip.Write(30), PlayType.Live);
            reports.WaitFor(PlayerStateTypeEnum.Living);
            tile.Stop();
            // Read straight after Stop, with no wait, so Closed must be set by the time Stop
            // returns.
            Assert.Equal(PlayerStateTypeEnum.Closed, TestWindow.OnUiThread(() => tile.PlayerStateType));
        }
    }
}
