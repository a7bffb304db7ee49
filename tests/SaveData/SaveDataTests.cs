/*
 * Tests two save-data types: CloudRadioSetting must load its values from a config file copied
 * beside the application's startup path, and SaveDataPlayDevice must keep devices in numbered
 * slots, with slot -1 expected to behave differently.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MiraVex.SaveData;
using Xunit;

namespace MiraVex.Tests.SaveData
{
    public class SaveDataTests
    {
        [Fact]
        public void CloudRadioSettingsAreReadFromTheShippedFileBesideTheExe()
        {
            // The settings are read beside the running exe, which here is the test runner.
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudRadioConfig.config");
            File.Copy(shipped, Path.Combine(Application.StartupPath, "CloudRadioConfig.config"), true);
            // Setting these fields to values the file does not hold first makes the test fail if
            // Init leaves any of them untouched.
            CloudRadioSetting.FastSpeed = 1;
            CloudRadioSetting.PageLarge = 1;
            CloudRadioSetting.AuthorizedLink = null;

            CloudRadioSetting.Init();

            Assert.Equal(250, CloudRadioSetting.FastSpeed);
            Assert.Equal(-250, CloudRadioSetting.SlowSpeed);
            Assert.Equal(10, CloudRadioSetting.PageLarge);
            Assert.Equal("", CloudRadioSetting.AuthorizedLink);
        }

        [Fact]
        public void PlayDeviceIsKeptInItsSlot()
        {
            var plays = new SaveDataPlayDevice();
            plays.SetPlayDevice(0, "cam-a");
            plays.SetPlayDevice(3, "cam-d");
            Assert.Equal("cam-d", plays.GetPlayDevice(3));
            // A slot that was never set is expected to read as an empty string, not null.
            Assert.Equal("", plays.GetPlayDevice(1));
            Assert.True(plays.DeviceInPlay("cam-a"));

            // Writing slot -1 is expected to clear the other slots, leave the device in slot 0,
            // and make GetPlayDevice(-1) return it too.
            plays.SetPlayDevice(-1, "cam-b");
            Assert.Equal("cam-b", plays.GetPlayDevice(0));
            Assert.Equal("", plays.GetPlayDevice(3));
            Assert.False(plays.DeviceInPlay("cam-d"));
            Assert.Equal("cam-b", plays.GetPlayDevice(-1));
        }
    }
}
