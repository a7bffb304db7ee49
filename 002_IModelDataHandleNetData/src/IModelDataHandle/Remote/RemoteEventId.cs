namespace IModelDataHandle.Remote
{
    /// <summary>
    /// EventMgr ids that the display process's remote object raises.
    /// </summary>
    public class RemoteEventId
    {
        public static int BigScreenNotifyToExit = 4001;
    }
}
