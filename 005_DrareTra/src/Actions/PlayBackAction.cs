/*
 * Two static notification fields for playback, each raised by its same-named method only when a
 * subscriber is attached.
 */
using System;

namespace DrareTra.Actions
{
    public class PlayBackAction
    {

        public static Action NotifyPackageBeginPlayHandler;

        public static Action LeftListChangedHandler;

        public static void NotifyPackageBeginPlay()
        {
            if (NotifyPackageBeginPlayHandler != null)
            {
                 NotifyPackageBeginPlayHandler();
            }
        }


        public static void LeftListChanged()
        {
            if (LeftListChangedHandler != null)
            {
                LeftListChangedHandler();
            }
        }
    }
}
