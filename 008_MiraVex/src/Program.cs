using System;
using System.Windows.Forms;
using DrareTra.Helpers;
using IModelDataHandle;
using MiraVex.SaveData;
using TELNERIO.VLCPlayerForm.VlcPlayers;

namespace MiraVex
{
    public static class Program
    {
        /// <summary>
        /// MiraVex.exe [--mode N] [item ...]: the video wall, each item played in the next pane
        /// (MainForm).
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            CloudRadioSetting.Init();
            NetModelRegister.Init();
            YunTaoLogHelper.Init();
            MultiBusPlayer.Initialize();
            Application.EnableVisualStyles();
            Application.Run(new MainForm(args));
        }
    }
}
