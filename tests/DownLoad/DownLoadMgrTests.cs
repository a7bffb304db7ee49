/*
 * Downloads 300000 bytes from a local HTTP server through DownLoadMgr. It checks the progress
 * callback's last byte count, that the completion callback receives the user state passed in, and
 * that the saved file equals the content.
 */
using System.IO;
using System.Linq;
using System.Threading;
using DrareTra.DownLoad;
using Xunit;

namespace MiraVex.Tests.DownLoad
{
    public class DownLoadMgrTests
    {
        [Fact]
        public void DownloadsFileWithProgressAndCompletion()
        {
            // Byte values cycle through 0 to 255, so a chunk saved at the wrong offset changes the
            // file.
            byte[] content = Enumerable.Range(0, 300000).Select(i => (byte)i).ToArray();
            string path = Path.GetTempFileName();
            var server = new LocalHttpServer(content);
            using (var completed = new ManualResetEventSlim())
            {
                long lastReceived = 0;
                object token = null;
                int handle = DownLoadMgr.CreateAndStartDownLoad(server.Url + "clip.bin", path, "user token",
                    (sender, e) => lastReceived = e.BytesReceived,
                    (sender, e) => { token = e.UserState; completed.Set(); });
                Assert.True(handle > 0);
                // Waits up to 30 s for completion; the progress value and user state are read only
                // after it.
                Assert.True(completed.Wait(30000));
                Assert.Equal(content.Length, lastReceived);
                Assert.Equal("user token", token);
                Assert.Equal(content, File.ReadAllBytes(path));
            }
        }
    }
}
