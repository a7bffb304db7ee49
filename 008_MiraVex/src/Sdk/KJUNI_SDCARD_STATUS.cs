namespace MiraVex.Sdk
{
    /// <summary>
    /// The members and values repeat KJUNI_LIVE_STREAM_STATUS one for one, so an int cast between
    /// the two keeps its meaning only while both lists stay identical.
    /// </summary>
    public enum KJUNI_SDCARD_STATUS
    {
        // 1) 用于直播
        KJUNI_RESQUEST_FAILED = -1,
        KJUNI_RESQUEST_SUCC = -2,
        KJUNI_RESQUESTING = -3,
        KJUNI_IDLE = -4,
        KJUNI_CONNECT_INTERRUPT = -5,
        UMP_MSG_STATE_ERROR = 0, 	 //发 生错误
        UMP_MSG_STATE_CHANGED = 1, 	 //状 态切换
        UMP_MSG_VIDEO_SIZE_CHANGED = 2, //视	频大小改变
        UMP_MSG_SEEK_COMPLETED = 3, 	 //定 位完成
        UMP_MSG_RECORD_START = 4, 	 //录 制
        UMP_MSG_SNAPSHOT = 5, 	 //截 图
        UMP_MSG_BUFFERING_START = 6, 	 //正在缓冲中...
        UMP_MSG_BUFFERING_END = 7, 	 //缓冲结束
        UMP_MSG_BUFFERING_UPDATE = 8,    //返回当前的缓冲数据 arg1:缓冲进度(0-100), arg2:缓冲速度
        UMP_MSG_VIDEO_RENDERING_START = 9,  //视频渲染开始
        UMP_MSG_FIRST_IFRAME_ARRIVE = UMP_MSG_VIDEO_RENDERING_START,
        UMP_MSG_BUFFER_IN = UMP_MSG_BUFFERING_END,
        UMP_MSG_SDCARD_ERROR = 10,  // SD-card stream failed, arg1 the device's error code
        // The names the older FastPlayer (006) uses.
        KJUNI_PLAYER_MSG_PREPARED = UMP_MSG_VIDEO_RENDERING_START,
        KJUNI_PLAYER_MSG_BUFFERING = UMP_MSG_BUFFERING_START,
        KJUNI_PLAYER_MSG_COMPLETED = UMP_MSG_STATE_CHANGED,
        KJUNI_EVENT_MSG_EXIT = UMP_MSG_STATE_ERROR,
        KJUNI_SDCARD_CONN_ERROR = UMP_MSG_SDCARD_ERROR,
    }
}
