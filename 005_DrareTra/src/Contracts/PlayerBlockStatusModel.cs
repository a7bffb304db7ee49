/*
 * Serializable status records for one player pane, including the details of mouse input.
 */
using System;
using System.Collections.Generic;
using DrareTra.Enums;

namespace DrareTra.Contracts
{
    [Serializable]
    public class BoolWithStamp
    {
        public bool Value { get; set; }

        public long TimeStamp { get; set; }
    }

    [Serializable]
    public class PlayerBlockStatusModel
    {
        public int Id { get; set; }

        public PlayerStateTypeEnum PlayState { get; set; }

        /// <summary>
        /// This property has no initializer, so TriggerObjList is null until it is assigned.
        /// </summary>
        public List<object> TriggerObjList { get; set; }

        /// <summary>
        /// Both flag properties start non-null, with Value false and TimeStamp 0, so readers can
        /// use them without a null check.
        /// </summary>
        public BoolWithStamp IsDoubleClick { get; set; }= new BoolWithStamp();

        public BoolWithStamp IsSelected { get; set; } = new BoolWithStamp() { Value = false };

        /// <summary>
        /// Starts with MouseButton Left and MouseAction None, which are the zero values of their
        /// enums, and TimeStamp 0.
        /// </summary>
        public MouseParameters MouseParameters { get; set; } = new MouseParameters
        {

        };
    }

    [Serializable]
    public class MouseParameters
    {
        public MouseButtonEnum MouseButton { get; set; }

        public MouseActionEnum MouseAction { get; set; }

        public long TimeStamp { get; set; }
    }

    [Serializable]
    public enum MouseButtonEnum
    {
        Left = 0,
        Middle = 1,
        Right = 2,
        XButton1 = 3,
        XButton2 = 4
    }

    [Serializable]
    public enum MouseActionEnum
    {
        None,
        Down,
        Up,
        DoubleClick
    }
}
