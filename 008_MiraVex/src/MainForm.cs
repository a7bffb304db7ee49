/*
 * Builds a window whose one table is handed to the grid tool through delegates for placing,
 * spanning and locating tiles. It picks the layout mode from --mode, and on first show it gives
 * each remaining command-line item to a pane in order. Device items go through SquaredAction to
 * PlayDevice, which posts a request and resumes in OnDeviceMediaUrl when the cloud answers; the
 * pane index travels along as the sender argument. Tile state changes and URL failures pass
 * through Report, which keeps each tile's success and failure counts for telemetry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrareTra.Actions;
using DrareTra.Contracts;
using DrareTra.Enums;
using DrareTra.Event;
using DrareTra.Helpers;
using DrareTra.Net;
using DrareTra.UserInfors;
using DrareTra.Utilities;
using IModelDataHandle.NetData.CloudEyes;
using MiraVex.Function;
using TELNERIO.VLCPlayerForm;

namespace MiraVex
{
    /// <summary>
    /// The video wall: a 60x60 table of tiles laid out by the grid tool. The command line's items
    /// play in the panes in turn: a URL or path (live), cloud:URL, record:URL, sd:DEVICE@BEGIN
    /// (SD-card playback from that time) and device:CODE (the device's media URL from the cloud).
    /// </summary>
    public class MainForm : Form
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, Margin = new Padding(0) };
        private readonly string[] items;
        /// <summary>
        /// Keyed by tile id. A missing key reads as no success yet and zero failures, which are the
        /// defaults that TryGetValue yields.
        /// </summary>
        private readonly Dictionary<int, bool> playSuccess = new Dictionary<int, bool>();
        private readonly Dictionary<int, int> playFailTimes = new Dictionary<int, int>();

        public MultiBlocksGridTool<MultiMediaFormCtrl> Grid { get; }

        public MainForm(string[] args)
        {
            Text = "MiraVex";
            Size = new Size(1280, 720);
            BackColor = MultiMediaFormCtrl.PanelBgColor;
            // Every row and column gets the same percent share, so all 3600 cells come out the
            // same size.
            table.RowCount = table.ColumnCount = 60;
            for (int i = 0; i < 60; i++)
            {
                table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            }
            Controls.Add(table);
            // These delegates let the grid tool set a tile's cell and spans and read back its
            // (column, row) and spans without knowing the table.
            Grid = new MultiBlocksGridTool<MultiMediaFormCtrl>(CreateTile,
                (tile, column, row) => table.SetCellPosition(tile, new TableLayoutPanelCellPosition(column, row)),
                table.SetRowSpan, table.SetColumnSpan,
                tile => Tuple.Create(table.GetColumn(tile), table.GetRow(tile)),
                table.GetRowSpan, table.GetColumnSpan);

            // Mode 4 is used when --mode is absent or not recognised.
            int mode = 4;
            int at = Array.IndexOf(args, "--mode");
            // Drops --mode and the token after it from the items. For "a --mode 9 b", at is 1 and
            // items becomes "a b". If --mode comes last, only it is dropped.
            items = at < 0 ? args : args.Where((item, i) => i != at && i != at + 1).ToArray();
            if (at >= 0)
            {
                string asked = at + 1 < args.Length ? args[at + 1] : "";
                // Only modes the grid tool has an action for are accepted, so "--mode x" or an
                // unknown number keeps mode 4.
                if (int.TryParse(asked, out int known) && Grid.BlocksModeActionsDict.ContainsKey(known))
                {
                    mode = known;
                }
                else
                {
                    Console.WriteLine("Unknown mode " + asked + ", skipped");
                }
            }
            // This must run before OnShown, which reads Grid.Mode and asks for panes.
            Grid.InitWithMode(mode);

            // These are static events. Each selection marks only the tile with that id as
            // selected.
            MultiBlocksGridTool.SelectedItemChanged += id => Grid.BlockItemList.ForEach(tile => tile.IsSelected = tile.Id == id);
            SquaredAction.UserToMultiPlayHandler += PlayDevice;
            // Replies arrive here as [reply, pane], because PlayDevice sends the pane as the
            // sender argument.
            EventMgr.AddListener(S_GetDeviceMediaUrl._ID, OnDeviceMediaUrl);
        }

        private MultiMediaFormCtrl CreateTile(int id)
        {
            var tile = new MultiMediaFormCtrl { Id = id, Dock = DockStyle.Fill, Visible = false };
            // The panel and the picture box cover the tile, so both clicks are wired on all three;
            // otherwise a click on the video would neither select the tile nor reach its
            // double-click.
            foreach (Control part in new Control[] { tile, tile._panel, tile.Pb })
            {
                part.Click += (s, e) => MultiBlocksGridTool.InvokeSelectedItemChanged(tile.Id);
                part.DoubleClick += (s, e) => MultiBlocksGridTool.InvokeItemDoubleClicked(tile, tile.Id);
            }
            // Mono's table lays out hidden tiles too, in the order of its controls: a tile that is
            // shown goes first, so the cells the grid tool gives it are its own.
            tile.VisibleChanged += (s, e) =>
            {
                if (tile.Visible)
                {
                    table.Controls.SetChildIndex(tile, 0);
                }
            };
            // Answers the player's query for its device code from userInfor. The answer is null
            // before a device is set and for any other method name.
            tile.BusinessCallback += (method, args) => method == "GetDeviceCode" ? tile.userInfor?.uid : null;
            tile.PlayerStateChanged += state => Report(tile, state);
            table.Controls.Add(tile);
            return tile;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Items beyond the mode's pane count are logged and skipped. For example, with mode 4
            // and six items, the fifth and sixth are skipped.
            for (int pane = 0; pane < items.Length; pane++)
            {
                if (pane >= Grid.Mode)
                {
                    Console.WriteLine("No pane left for " + items[pane] + ", skipped");
                    continue;
                }
                Play(pane, items[pane]);
            }
        }

        private void Play(int pane, string item)
        {
            var tile = Grid.GetVlcPlayerCtl(pane);
            string[] parts = item.Split(new[] { ':' }, 2);
            switch (parts.Length == 2 ? parts[0] : "")
            {
                case "cloud":
                    tile.VlcPlayer.Play(parts[1], PlayType.Cloud);
                    break;
                case "record":
                    tile.VlcPlayer.Play(parts[1], PlayType.LocalRecord);
                    break;
                case "sd":
                    // Without an "@" there is no begin time, and an empty string is played. Each
                    // play gets a fresh session id.
                    string[] device = parts[1].Split(new[] { '@' }, 2);
                    tile.userInfor = new UserInfor { uid = device[0], userName = Guid.NewGuid().ToString() };
                    tile.VlcPlayer.Play(device.Length == 2 ? device[1] : "", PlayType.SDCard);
                    break;
                case "device":
                    // This goes through SquaredAction, whose handler is PlayDevice, so devices
                    // chosen elsewhere take the same path.
                    SquaredAction.UserToMultiPlay(new UserInfor { uid = parts[1], userName = Guid.NewGuid().ToString() }, pane);
                    break;
                default:
                    tile.VlcPlayer.Play(item, PlayType.Live);
                    break;
            }
        }

        /// <summary>A device for a pane: its media URL is asked of the cloud, and played when it comes.</summary>
        private void PlayDevice(UserInfor device, int pane, bool isSetResolution)
        {
            var tile = Grid.GetVlcPlayerCtl(pane);
            tile.userInfor = device;
            YuntaoReport.LiveDataTargetReport(PlayerStateTypeEnum.PlayBegin, device, false, 0, Grid.Mode);
            // Because pane is the sender argument, the listener receives [reply, pane].
            HttpMgr.SendPost(S_GetDeviceMediaUrl._ID, S_GetDeviceMediaUrl._URL, new Dictionary<string, string> { { "deviceCode", device.uid } }, pane);
        }

        private void OnDeviceMediaUrl(object arg)
        {
            // The array cast depends on the pane having been sent. With no sender arguments, the
            // listener would get the bare reply rather than an array.
            var reply = (S_GetDeviceMediaUrl)((object[])arg)[0];
            var tile = Grid.GetVlcPlayerCtl((int)((object[])arg)[1]);
            if (reply.code != 0)
            {
                LogHelper.WriteLog("No media URL for device " + tile.userInfor?.uid + ": " + reply.msg, LogType.Error);
                Report(tile, PlayerStateTypeEnum.GetMediaUrlError);
                return;
            }
            Report(tile, PlayerStateTypeEnum.Unknown);
            // BeginInvoke queues the play on the form's UI thread, whatever thread delivered the
            // reply.
            BeginInvoke(new Action(() => tile.VlcPlayer.Play(reply.data.url, PlayType.Live)));
        }

        /// <summary>Tile states go to the live-play telemetry, with the pane's success and failures so far.</summary>
        private void Report(MultiMediaFormCtrl tile, PlayerStateTypeEnum state)
        {
            // The counts are read before they are updated, so each state is reported with the
            // tally from before it.
            playSuccess.TryGetValue(tile.Id, out bool success);
            playFailTimes.TryGetValue(tile.Id, out int failures);
            YuntaoReport.LiveDataTargetReport(state, tile.userInfor, success, failures, Grid.Mode);
            if (state == PlayerStateTypeEnum.Living)
            {
                playSuccess[tile.Id] = true;
                playFailTimes[tile.Id] = 0;
            }
            else if (state == PlayerStateTypeEnum.GetMediaUrlError || state == PlayerStateTypeEnum.OpenUrlFail || state == PlayerStateTypeEnum.PlayError)
            {
                // Three failures in a row give 1, 2 and 3. Reaching Living resets the count to 0
                // and marks the pane's success, which no later state sets back to false.
                playFailTimes[tile.Id] = failures + 1;
            }
        }
    }
}
