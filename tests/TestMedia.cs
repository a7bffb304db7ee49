using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace MiraVex.Tests
{
    /// <summary>
    /// A YUV4MPEG2 clip the tests play: a bar that moves across a grey picture.
    /// </summary>
    public static class TestClip
    {
        public static string Write(int seconds, string path = null, int width = 160, int height = 120, int fps = 10)
        {
            path = path ?? Path.Combine(Path.GetTempPath(), "miravex-" + Guid.NewGuid().ToString("N") + ".y4m");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var file = new BinaryWriter(File.Create(path)))
            {
                file.Write(System.Text.Encoding.ASCII.GetBytes($"YUV4MPEG2 W{width} H{height} F{fps}:1 Ip A1:1 C420jpeg\n"));
                var luma = new byte[width * height];
                var chroma = Enumerable.Repeat((byte)128, width * height / 2).ToArray();
                for (int frame = 0; frame < seconds * fps; frame++)
                {
                    for (int i = 0; i < luma.Length; i++)
                    {
                        luma[i] = (byte)(i % width / 8 == frame % (width / 8) ? 235 : 90);
                    }
                    file.Write(System.Text.Encoding.ASCII.GetBytes("FRAME\n"));
                    file.Write(luma);
                    file.Write(chroma);
                }
            }
            return path;
        }
    }

    /// <summary>
    /// A device's SD card in the stand-in's folder (the settings' SDCardFolder): recordings of
    /// 2026-12-10 at 10:15:00 (20 s) and 12:00:00 (5 s), and of 2026-12-03 at 08:00:00 (5 s).
    /// </summary>
    public static class TestSDCard
    {
        public static string NewDevice()
        {
            string device = "sd" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string folder = Path.Combine("/tmp/miravex/sdcard", device);
            TestClip.Write(20, Path.Combine(folder, "20261210-101500.y4m"));
            TestClip.Write(5, Path.Combine(folder, "20261210-120000.y4m"));
            TestClip.Write(5, Path.Combine(folder, "20261203-080000.y4m"));
            return device;
        }
    }

    /// <summary>
    /// One window on its own UI thread, as the program has, that hands out panels to play into.
    /// </summary>
    public static class TestWindow
    {
        private static Form form;

        private static Form Form
        {
            get
            {
                if (form == null)
                {
                    var ready = new ManualResetEventSlim();
                    var thread = new Thread(() =>
                    {
                        form = new Form { Width = 800, Height = 600, Text = "MiraVex tests" };
                        form.Shown += (s, e) => ready.Set();
                        Application.Run(form);
                    }) { IsBackground = true };
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.Wait();
                }
                return form;
            }
        }

        public static T OnUiThread<T>(Func<T> work) => (T)Form.Invoke(work);

        public static IntPtr NewPanel()
        {
            return OnUiThread(() =>
            {
                Form.Controls.Clear();
                var panel = new Panel { Dock = DockStyle.Fill, BackColor = System.Drawing.Color.Black };
                Form.Controls.Add(panel);
                return panel.Handle;
            });
        }
    }

    /// <summary>What a player reports: its states and its business callbacks, in order.</summary>
    public class PlayerReports
    {
        public readonly BlockingCollection<object> Items = new BlockingCollection<object>();

        public void State<T>(T state) => Items.Add(state);

        public object Business(string name, object value)
        {
            Items.Add(name == "SecondPositionChanged" ? (object)("position " + value) : name);
            return null;
        }

        /// <summary>Waits for a report that matches, and returns it.</summary>
        public object WaitFor(Func<object, bool> match, int milliseconds = 20000)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (Items.TryTake(out object item, Math.Max(0, (int)(until - DateTime.Now).TotalMilliseconds)))
            {
                if (match(item))
                {
                    return item;
                }
            }
            throw new Xunit.Sdk.XunitException("the player never reported what was awaited");
        }

        /// <summary>
        /// Pauses the player (the toggle), sees its positions stop, then toggles again and sees
        /// them go on.
        /// </summary>
        public void PauseAndResume(DrareTra.Contracts.IVlcPlayer player)
        {
            player.Pause();
            Thread.Sleep(1000);
            while (Items.TryTake(out _)) { }
            Thread.Sleep(1200);
            Xunit.Assert.Empty(Items);
            player.Pause();
            WaitFor(item => item is string s && s.StartsWith("position "));
        }

        /// <summary>Waits for all the reports, in any order.</summary>
        public void WaitFor(params object[] expected)
        {
            var missing = new System.Collections.Generic.List<object>(expected);
            while (missing.Count > 0)
            {
                missing.Remove(WaitFor(item => missing.Contains(item)));
            }
        }
    }
}
