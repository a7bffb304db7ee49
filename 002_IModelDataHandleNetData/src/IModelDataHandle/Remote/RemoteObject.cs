/*
 * Keeps a per-block table of play strings and a squared-mode count for a client, shared by
 * reference across remoting boundaries. A caller connects with a pid. Until it connects, PlayInfos
 * returns null. Exit clears the connection and raises an exit notification. Play, Stop and
 * SwitchBlock edit the shared concurrent dictionary. SquaredMode prefers a supplied callback over
 * the stored count.
 */
using System;
using System.Collections.Concurrent;
using DrareTra.Event;

namespace IModelDataHandle.Remote
{
    public class RemoteObject : MarshalByRefObject, IService, IClient
    {
        /// <summary>
        /// Keyed by block id; holds the play string last set for each block.
        /// </summary>
        private ConcurrentDictionary<int, string> _playInfos = new ConcurrentDictionary<int, string>();
        private int _squashCount = 4;
        /// <summary>
        /// -1 means not connected, and PlayInfos checks for this value.
        /// </summary>
        private int _connectId = -1;

        public RemoteObject()
        {
            Console.WriteLine();
        }


        public int SquaredMode
        {
            get
            {
                // When a callback is set, its result overwrites the stored count, so a value from
                // SwitchSquaredMode is returned only while no callback is set.
                if (GetSquareModeFunc == null)
                {
                    return _squashCount;
                }
                else
                {
                    _squashCount = GetSquareModeFunc.Invoke();
                    return _squashCount;
                }
            }
        }

        public void Connect(int pid)
        {
            // Only the last pid is kept; a second Connect replaces the first.
            _connectId = pid;
        }

        public ConcurrentDictionary<int, string> PlayInfos()
        {
            if (_connectId == -1)
            {
                return null;
            }

            return _playInfos;
        }

        public void Exit(int pid)
        {
            // The pid argument is ignored; whatever connection is stored is cleared.
            _connectId = -1;
            EventMgr.TriggerEvent(RemoteEventId.BigScreenNotifyToExit, null, false);
        }

        public void Activatied(int pid)
        {
        }

        public void Minimized(int pid)
        {
            Console.WriteLine("最小化");
        }

        public Func<int> GetSquareModeFunc { get; set; }
        public void SwitchSquaredMode(int squaredCount)
        {
            _squashCount = squaredCount;
        }

        public void Play(int blockId, string playInfo)
        {
            // An existing entry for the block is overwrittenso two Play calls on block 3 leave
            // only the second string.
            _playInfos.AddOrUpdate(blockId, playInfo, (k, v) =>
            {
                return playInfo;
            });
        }

        public void Stop(int blockId)
        {
            string str;
            // Removing a block that has no entry does nothing.
            _playInfos.TryRemove(blockId, out str);
        }

        public event Action OnActivateHandler;
        public event Action OnExited;

        /// <summary>
        /// Calling this twice registers each handler twice.
        /// </summary>
        public void Resiter(Action activateHandler, Action exited)
        {
            this.OnActivateHandler += activateHandler;
            this.OnExited += exited;
        }

        public void SwitchBlock(int from, int to)
        {
            // If only from has an entry, its string moves to to. If only to has one, it moves back
            // to from. If both have entries, they swap. Example: {1:"a"} with (1,2) gives {2:"a"},
            // and {1:"a",2:"b"} gives {1:"b",2:"a"}. If neither block has an entry, the table is
            // unchanged.
            if (_playInfos.ContainsKey(from) && !_playInfos.ContainsKey(to))
            {
                string str;
                _playInfos.TryRemove(from, out str);
                _playInfos.TryAdd(to, str);
            }
            else if (!_playInfos.ContainsKey(from) && _playInfos.ContainsKey(to))
            {
                string str;
                _playInfos.TryRemove(to, out str);
                _playInfos.TryAdd(from, str);
            }
            else if (_playInfos.ContainsKey(from) && _playInfos.ContainsKey(to))
            {
                string str1;
                string str2;
                _playInfos.TryRemove(to, out str1);
                _playInfos.TryRemove(from, out str2);
                _playInfos.TryAdd(from, str1);
                _playInfos.TryAdd(to, str2);
            }
        }
    }
}
