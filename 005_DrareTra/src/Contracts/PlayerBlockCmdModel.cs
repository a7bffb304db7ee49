/*
 * Serializable pane command with a bool value; the only command type is Select.
 */
using System;

namespace DrareTra.Contracts
{
    [Serializable]
    public enum PlayerBlockCmdEnum
    {
        Select
    }

    [Serializable]
    public class PlayerBlockCmdModel
    {
        public PlayerBlockCmdEnum CmdType { get; set; }

        public bool Value { get; set; }
    }
}
