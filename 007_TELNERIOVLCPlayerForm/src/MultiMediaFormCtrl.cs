/*
 * A grid tile that hosts a video player. The control holds an inner panel, and inside it a child
 * panel Pb whose window handle is given to a MultiBusPlayer to render into. The constructor builds
 * the inner panel and sets the border and selection colours, then creates Pb before the player,
 * because the player needs Pb.Handle. The player reports state changes and business calls back
 * through two callbacks. State changes run on Pb's thread, update PlayerStateType, resize the
 * video on Playing and raise PlayerStateChanged. Selection is stored as the control's BackColor,
 * which shows around the inner panel as a border.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Concurrent;
using TELNERIO.VLCPlayerForm.VlcPlayers;
using DrareTra.Contracts;
using DrareTra.Enums;
using DrareTra.Helpers;
using DrareTra.Utilities;
using DrareTra.UserInfors;
namespace TELNERIO.VLCPlayerForm
{
    public class MultiMediaFormCtrl : UserControl, IBlockGridItem, IVlcPlayerCtl
    {
        /// <summary>
        /// These colours are shared by all tiles; IsSelected compares BackColor with
        /// SelectedBgColor, so changing it while tiles exist makes already-selected tiles read as
        /// unselected.
        /// </summary>
        public static Color PanelBgColor = Color.FromArgb(57, 57, 73);
        public static Color ItemBgColor = Color.FromArgb(43, 44, 59);
        public static Color SelectedBgColor = Color.FromArgb(56, 123, 255);
        /// <summary>
        /// Fills the tile inside its Padding, so the BackColor strip left around it forms the
        /// border.
        /// </summary>
        public Panel _panel { get; private set; }
        /// <summary>
        /// Replaced by CreateVlcPlayer; its handle is the render target passed to the player's
        /// Init.
        /// </summary>
        public Panel Pb { get; private set; }
        public IVlcPlayer VlcPlayer { get; private set; }
        public event Action<PlayerStateTypeEnum> PlayerStateChanged;
        public event Action<object, object> CallBackTrigger;
        public event Func<string, object, object> BusinessCallback;

        private Panel _lastPb;
        private readonly string Core;

        /// <summary>
        /// Builds a disabled, transparent panel that fills _panel and takes no input itself; its
        /// size and visibility handlers are attached here.
        /// </summary>
        Panel CreatePb()
        {
            Panel pb = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = Color.Transparent,
                Enabled = false
            };
            pb.SizeChanged += Pb_SizeChanged;
            pb.VisibleChanged += Pb_VisibleChanged;
            return pb;
        }

        /// <summary>
        /// Logs each visibility change of a Pb panel, with its name, to the console and the log.
        /// </summary>
        private void Pb_VisibleChanged(object sender, EventArgs e)
        {
            var p = sender as Panel;
            if (p.Visible) p.Show(); else p.Hide();
            Console.WriteLine(p.Name + " 宫格窗口发生变化：" + p.Visible.ToString());

            LogHelper.WriteLog(p.Name + " 宫格窗口发生变化：" + p.Visible.ToString());
        }

        /// <summary>
        /// Swaps in a fresh Pb. When one already exists, the current player is stopped and
        /// disposed, the old panel's size handler is removed and the panel is taken out of _panel
        /// before the new one is added. On the first call from the constructor Pb is null, so this
        /// branch is skipped.
        /// </summary>
        void CreateVlcPlayer()
        {
            if (Pb != null)
            {
                _lastPb = Pb;
                VlcPlayer.Stop();
                VlcPlayer.Dispose();
                Pb.SizeChanged -= Pb_SizeChanged;
                _panel.Controls.Remove(Pb);
            }
            Pb = CreatePb();
            // The name counts the panels already in _panel; for a fresh tile with none it is
            // Panel0.
            Pb.Name = "Panel" + _panel.Controls.Count.ToString();
            _panel.Controls.Add(Pb);
        }

        public MultiMediaFormCtrl()
        {
            _panel = new Panel();
            _panel.BackColor = ItemBgColor;
            _panel.Dock = DockStyle.Fill;
            _panel.Margin = new Padding(BorderThickness);
            _panel.Enabled = false;
            this.Controls.Add(_panel);

            // Sets BackColor to PanelBgColor, which is what the border shows while the tile is
            // unselected.
            IsSelected = false;
            BorderThickness = 2;
            this.Margin = new Padding(0);

            // Must come after _panel exists, because CreateVlcPlayer adds Pb to it.
            InitBusPlayer();
        }

        public int Id { get; set; }

        public int? CornerRadius { get; set; }

        /// <summary>
        /// Stored as the control's Padding: setting it makes all four sides equal, and reading it
        /// returns the left side.
        /// </summary>
        public int BorderThickness
        {
            get { return Padding.Left; }
            set { Padding = new Padding(value); }
        }

        private static Image _default;
        private static Image _loading;

        public PlayerStateTypeEnum PlayerStateType { get; private set; }
        public bool IsSelected {
            get { return BackColor == SelectedBgColor; }
            set { BackColor = value ? SelectedBgColor : PanelBgColor; }
        }
        public bool IsPictureShow {
            get { return Pb.Visible; }
            set { Pb.Visible = value; }
        }
        public int PictureWidth => Width;
        public int PictureHeight => Height;

        public UserInfor userInfor { get; set; }

        public const int MAX_RETRY_COUNT = 0;
        int _retryCount = 0;
        string _playingUrl;

        /// <summary>
        /// Queues the player resize with BeginInvoke, which needs a window handle, so nothing is
        /// sent before the handle exists. It is also called with null arguments when the state
        /// becomes Playing, so the video gets the tile's size once playback starts.
        /// </summary>
        void Pb_SizeChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(() => VlcPlayer.setWindowSize(this.Width, this.Height)));
            }
        }

        private void VideoSetContrast(float value)
        {
        }

        private void VideoSetBrightness(float value)
        {
        }

        private void VideoSetHue(float value)
        {
        }

        private void VideoSetSaturation(float value)
        {
        }

        public void VideoGaussianblur(int value)
        {
        }


        /// <summary>
        /// Always throws; playback is started through the VlcPlayer's own methods instead.
        /// </summary>
        public bool PlayUrl(string url)
        {
            throw new NotImplementedException("此接口暂时废弃，外部请先直接通过Player公开的PlayUrl接口播放视频");
        }

        /// <summary>
        /// Stops the player and reports Closed through the same path as player events, so
        /// PlayerStateChanged subscribers also receive it.
        /// </summary>
        public void Stop()
        {
            VlcPlayer.Stop();
            PlayerStateType = PlayerStateTypeEnum.Closed;
            BusPlayerStateChanged(PlayerStateTypeEnum.Closed);
        }

        public void ResumeCtl()
        {
        }

        public void ResetStaus()
        {
        }

        /// <summary>
        /// call in vlc player thread
        /// </summary>
        /// <param name="stateType"></param>
        public void InvokePlayerStateChanged(PlayerStateTypeEnum stateType)
        {
            // Pb.Invoke blocks the calling thread until the UI thread has run the delegate; unlike
            // BusPlayerStateChanged, the state is stored before the resize.
            Pb.Invoke(new Action(() =>
            {
                PlayerStateType = stateType;

                if (PlayerStateTypeEnum.Playing == stateType)
                {
                    Pb_SizeChanged(null, null);
                }

                PlayerStateChanged?.Invoke(stateType); //注意避免线程冲突会影响到关闭事件无法触发
            }));
        }

        public void InvokeCallBackTrigger(object arg1, object arg2)
        {
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// 遮罩到背景颜色处
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="radius"></param>
        private void DrawRoundRect(float X, float Y, float width, float height, float radius)
        {
            var GraphicsPath = new GraphicsPath();
            GraphicsPath.AddLine(X + radius, Y, X + width - radius * 2, Y);
            GraphicsPath.AddArc(X + width - radius * 2, Y, radius * 2, radius * 2, 270, 90);
            GraphicsPath.AddLine(X + width, Y + radius, X + width, Y + height - radius * 2);
            GraphicsPath.AddArc(X + width - radius * 2, Y + height - radius * 2, radius * 2, radius * 2, 0, 90);
            GraphicsPath.AddLine(X + width - radius * 2, Y + height, X + radius, Y + height);
            GraphicsPath.AddArc(X, Y + height - radius * 2, radius * 2, radius * 2, 90, 90);
            GraphicsPath.AddLine(X, Y + height - radius * 2, X, Y + radius);
            GraphicsPath.AddArc(X, Y, radius * 2, radius * 2, 180, 90);
            GraphicsPath.CloseFigure();

            if (radius > 0)
            {
                Region R = new Region(GraphicsPath);
                Pb.Region = R;
            }
            // Only the path is disposed; the Region built from it stays assigned to Pb.
            GraphicsPath.Dispose();
        }

        /// <summary>
        /// 加载gif图片
        /// </summary>
        /// <param name="GifFilePath"></param>
        /// <returns></returns>
        private static Image ConvertGifFileToImage(string GifFilePath)
        {
            try
            {
                FileStream GifFs = new FileStream(GifFilePath, FileMode.Open);
                byte[] GifRelatedByte = new byte[GifFs.Length];
                GifFs.Read(GifRelatedByte, 0, GifRelatedByte.Length);
                GifFs.Seek(0, SeekOrigin.Begin);
                Image GifImage = Image.FromStream(new MemoryStream(GifRelatedByte));

                GifFs.Dispose();
                GifFs.Close();

                return GifImage;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the embedded resource whose full name exactly equals the Assets namespace prefix
        /// plus str, or null when none matches.
        /// </summary>
        private static Stream FindStream(string str)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var S = assembly.GetManifestResourceNames();
            foreach (var item in S)
            {
                if (item == "TELNERIO.VLCPlayerForm.Assets." + str)
                {
                    return assembly.GetManifestResourceStream(item);
                }
            }
            return null;
        }


        #region BusPlayer
        /// <summary>
        /// Init only records the handle and callbacks; the SDK player itself is created on the
        /// player's first reset.
        /// </summary>
        private void InitBusPlayer()
        {
            CreateVlcPlayer();
            VlcPlayer = new MultiBusPlayer();
            VlcPlayer.Init(Pb.Handle, BusPlayerStateChanged, BusPlayerCallback);
        }

        /// <summary>
        /// call in vlc player thread
        /// </summary>
        /// <param name="stateType"></param>
        private void BusPlayerStateChanged(PlayerStateTypeEnum stateType)
        {
            // Runs the update on Pb's thread and waits for it to finish; the resize is queued
            // before PlayerStateType changes.
            Pb.Invoke(new Action(() =>
            {
                if (PlayerStateTypeEnum.Playing == stateType)
                {
                    Pb_SizeChanged(null, null);
                }
                PlayerStateType = stateType;

                PlayerStateChanged?.Invoke(stateType); //播放状态改变
            }));
        }

        /// <summary>
        /// Passes the player's business call to subscribers and returns the last handler's result,
        /// or null when nobody subscribed.
        /// </summary>
        private object BusPlayerCallback(string method, object args)
        {
            if (BusinessCallback != null)
            {
                return BusinessCallback.Invoke(method, args);
            }
            return null;
        }
        #endregion

        bool IBlockGridItem.Visible { get => Visible; set => Visible = value; }
    }
}
