/*
 * Tests the telemetry path from YuntaoReport to the collect endpoint of the shared CloudService;
 * each test reports for a fresh device code and polls Collected for the decrypted record. Records
 * the service refuses are expected to wait in the SQLite table YunTaoLogTable. A retry pass, run
 * by reflection on the library's table helper, resends them and deletes the rows. One test checks
 * that a beta base URL sends nothing and that a row three days old is purged unsent.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using DrareTra.Enums;
using DrareTra.Helpers;
using DrareTra.UserInfors;
using MiraVex.Function;
using MiraVex.Stubs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MiraVex.Tests.Helpers
{
    public class YunTaoLogTests
    {
        /// <summary>
        /// One service serves the whole run, so other tests' records collect here too; device code
        /// and ctid pick out this test's record.
        /// </summary>
        private readonly CloudService cloud = TestCloud.Service;

        static YunTaoLogTests()
        {
            YunTaoLogHelper.Init();
        }

        private static UserInfor Play(string uid)
        {
            // Each call makes a new user with a random userName; only uid, which the record
            // carries as dc, is matched on.
            return new UserInfor { uid = uid, userName = Guid.NewGuid().ToString(), deviceSource = "1", ddns = "ddns-" + uid };
        }

        /// <summary>The first record the stand-in got for the device, or null.</summary>
        private JObject WaitForRecord(string deviceCode, string ctid, int milliseconds = 15000)
        {
            // Polls every 100 ms; a limit of 0 makes a single check, used to confirm that a record
            // has not arrived.
            for (int waited = 0; waited <= milliseconds; waited += 100)
            {
                JObject record = cloud.Collected.FirstOrDefault(r => (string)r["dc"] == deviceCode && (string)r["ctid"] == ctid);
                if (record != null)
                {
                    return record;
                }
                Thread.Sleep(100);
            }
            return null;
        }

        private static int RowsFor(string text)
        {
            // Rows are matched by the text in column 1, which the tests compare with the encrypted
            // content they found or inserted.
            return SQLiteHelper.GetInstance().GetDataTable("select * from YunTaoLogTable").AsEnumerable().Count(r => r[1].ToString() == text);
        }

        private static void RunRetryPass()
        {
            // The helper type is not public, so its Instance field and non-public UpLoadLog are
            // reached by reflection to run one pass now.
            Type table = typeof(YunTaoLogHelper).Assembly.GetType("DrareTra.YunTaoLog.YunTaoLogTableHelper");
            object instance = table.GetField("Instance").GetValue(null);
            table.GetMethod("UpLoadLog", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(instance, null);
        }

        [Fact]
        public void LiveReportIsEncryptedAndPostedToTheCollectUrl()
        {
            string uid = "dev-" + Guid.NewGuid().ToString("N");
            // gridNum travels inside the et field, which is itself a JSON string, so it is parsed
            // a second time below.
            YuntaoReport.LiveDataTargetReport(PlayerStateTypeEnum.Offline, Play(uid), false, 0, 4);
            JObject record = WaitForRecord(uid, "live_deviceOffline");
            Assert.NotNull(record);
            Assert.Equal("30001", (string)record["fty"]);
            Assert.Equal(4, JObject.Parse((string)record["et"])["gridNum"].Value<int>());
        }

        [Fact]
        public void LiveStatesMapToFirstFailureReconnectAndFailureAfterSuccess()
        {
            string uid = "dev-" + Guid.NewGuid().ToString("N");
            // Per the expected ctids, NoAuthority with count 0 is an open failure, count 3 a
            // reconnect and the true flag a failure after playing. GetMediaUrlError with count 5
            // must send nothing, so exactly three records arrive.
            YuntaoReport.LiveDataTargetReport(PlayerStateTypeEnum.NoAuthority, Play(uid), false, 0, 1);
            YuntaoReport.LiveDataTargetReport(PlayerStateTypeEnum.NoVideoFrame, Play(uid), false, 3, 1);
            YuntaoReport.LiveDataTargetReport(PlayerStateTypeEnum.MediaPlayerEncounteredError, Play(uid), true, 0, 1);
            YuntaoReport.LiveDataTargetReport(PlayerStateTypeEnum.GetMediaUrlError, Play(uid), false, 5, 1);
            Assert.Equal("30003", (string)WaitForRecord(uid, "live_openNoAuthority")?["fty"]);
            Assert.Equal("30011", (string)WaitForRecord(uid, "live_PlayingReconnect")?["fty"]);
            Assert.Equal("30041", (string)WaitForRecord(uid, "live_PlayingToError")?["fty"]);
            // A short wait, since this record is expected never to come.
            Assert.Null(WaitForRecord(uid, "live_getMediaUrlError", 500));
            Assert.Equal(3, cloud.Collected.Count(r => (string)r["dc"] == uid));
        }

        [Fact]
        public void RefusedRecordIsKeptAndResentThenDeleted()
        {
            string uid = "dev-" + Guid.NewGuid().ToString("N");
            // RefuseCollect is shared with every test that uses the service; it is cleared again
            // below before the resend.
            cloud.RefuseCollect = true;
            YuntaoReport.LiveDataTargetReport(PlayerStateTypeEnum.Offline, Play(uid), false, 0, 1);
            string stored = null;
            // Waits up to 15 s for the refused record to be stored; rows are encrypted, so each is
            // decrypted to look for this device code.
            for (int i = 0; i < 150 && stored == null; i++)
            {
                Thread.Sleep(100);
                stored = SQLiteHelper.GetInstance().GetDataTable("select * from YunTaoLogTable").AsEnumerable()
                    .Select(r => r[1].ToString()).FirstOrDefault(c => DecryptContains(c, uid));
            }
            Assert.NotNull(stored);
            // A zero wait only checks that the refused record did not reach Collected.
            Assert.Null(WaitForRecord(uid, "live_deviceOffline", 0));

            cloud.RefuseCollect = false;
            RunRetryPass();
            Assert.NotNull(WaitForRecord(uid, "live_deviceOffline"));
            // The row may be deleted after the resent record arrives, so this polls for up to 10
            // s.
            for (int i = 0; i < 100 && RowsFor(stored) > 0; i++)
            {
                Thread.Sleep(100);
            }
            Assert.Equal(0, RowsFor(stored));
        }

        [Fact]
        public void NothingIsReportedForBetaAndExpiredRowsArePurgedUnsent()
        {
            string uid = "dev-" + Guid.NewGuid().ToString("N");
            // baseUrl is static, so it is saved and restored around this one report and the other
            // tests still send.
            string baseUrl = YunTaoCommon.baseUrl;
            YunTaoCommon.baseUrl = "https://beta.example";
            YuntaoReport.LiveDataTargetReport(PlayerStateTypeEnum.Offline, Play(uid), false, 0, 1);
            YunTaoCommon.baseUrl = baseUrl;

            // Encrypted with the same yuntao key and IV the collect endpoint decrypts with, so the
            // row would be sendable if it were not purged.
            string expired = AESHelper.AESEncrypt("[{\"dc\":\"" + uid + "\",\"ctid\":\"expired\"}]", DrareTra.Net.NetConfig.yuntaoKey, DrareTra.Net.NetConfig.yuntaoSec);
            // CreateTime is three days back; after the retry pass the row must be gone and its
            // record never collected.
            SQLiteHelper.GetInstance().ExecuteNonQuery("insert into YunTaoLogTable(rid,Content,CreateTime,UploadTick) values('old-" + uid + "','" + expired + "','" + DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd") + "','1')");
            RunRetryPass();
            Assert.Equal(0, RowsFor(expired));
            Assert.Null(WaitForRecord(uid, "expired", 1000));
            Assert.Null(WaitForRecord(uid, "live_deviceOffline", 0));
        }

        private static bool DecryptContains(string content, string text)
        {
            // Same AES decryption as the collect endpoint: key and IV are the UTF-8 bytes of the
            // yuntao settings.
            using (var aes = System.Security.Cryptography.Aes.Create())
            using (var decryptor = aes.CreateDecryptor(System.Text.Encoding.UTF8.GetBytes(DrareTra.Net.NetConfig.yuntaoKey), System.Text.Encoding.UTF8.GetBytes(DrareTra.Net.NetConfig.yuntaoSec)))
            {
                byte[] data = Convert.FromBase64String(content);
                return System.Text.Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length)).Contains(text);
            }
        }
    }
}
