/*
 * Singleton entry point for the player objects. Initialize prepares the shared FastPlayerInstance
 * that every player registers with in its InitPlayer. GetPlayer creates a new player of the
 * requested kind on each call, returned as BaseFastPlayer and not bound until InitPlayer is given
 * a window handle.
 */
using PlayerBusinessCSharpSDK.BusinessPlayers;
using PlayerBusinessCSharpSDK.BusinessPlayers.FastPlayerWrapper;
using System;

namespace PlayerBusinessCSharpSDK
{
    public class PlayerBusinessCSharpSDK
    {
        public enum PlayerType
        {
            Live,
            LocalRecord,
            SDCard,
            Cloud,
        }

        /// <summary>
        /// Created once on first use of the class; the private constructor makes this the only
        /// instance.
        /// </summary>
        public static PlayerBusinessCSharpSDK Instance = new PlayerBusinessCSharpSDK();

        private PlayerBusinessCSharpSDK()
        {

        }

        public void Initialize()
        {
            FastPlayerInstance.Instance.Init();
        }

        /// <summary>
        /// Returns a new object on every call. A value outside the four enum members, such as a
        /// cast integer, throws NotImplementedException.
        /// </summary>
        public BaseFastPlayer GetPlayer(PlayerType type)
        {
            if (type == PlayerType.Live)
            {
                return new LivePlayer();
            }
            else if (type == PlayerType.LocalRecord)
            {
                return new LocalRecordPlayer();
            }
            else if (type == PlayerType.SDCard)
            {
                return new SDCardPlayer();
            }
            else if (type == PlayerType.Cloud)
            {
                return new CloudPlayer();
            }
            else
            {
                throw new NotImplementedException();
            }
        }
    }

}
