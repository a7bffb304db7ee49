/*
 * Checks RemoteObject's tile map. PlayInfos is null before Connect and after Exit. Play sets or
 * replaces a tile's entry, SwitchBlock swaps two tiles or moves one into an empty tile, Stop
 * removes a tile, and Exit raises BigScreenNotifyToExit on EventMgr.
 */
using DrareTra.Event;
using IModelDataHandle.Remote;
using Xunit;

namespace MiraVex.Tests.Remote
{
    public class RemoteObjectTests
    {
        [Fact]
        public void KeepsTilesMovesAndSwapsThemAndExitIsAnnounced()
        {
            var remote = new RemoteObject();
            Assert.Null(remote.PlayInfos());
            remote.Connect(42);
            remote.Play(1, "a");
            remote.Play(2, "b");
            remote.Play(2, "c");
            remote.SwitchBlock(1, 2);
            Assert.Equal("c", remote.PlayInfos()[1]);
            Assert.Equal("a", remote.PlayInfos()[2]);
            // Moving a tile into an empty slot removes the key of the old slot rather than leaving
            // an empty entry.
            remote.SwitchBlock(3, 1);
            Assert.Equal("c", remote.PlayInfos()[3]);
            Assert.False(remote.PlayInfos().ContainsKey(1));
            remote.Stop(3);
            Assert.Single(remote.PlayInfos());

            bool exited = false;
            EventCallBack listener = arg => exited = true;
            EventMgr.AddListener(RemoteEventId.BigScreenNotifyToExit, listener);
            remote.Exit(42);
            EventMgr.RemoveListener(RemoteEventId.BigScreenNotifyToExit, listener);
            Assert.True(exited);
            Assert.Null(remote.PlayInfos());
        }
    }
}
