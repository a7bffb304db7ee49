namespace MiraVex.Sdk
{
    /// <summary>
    /// SD卡录像回放方式
    /// </summary>
    public enum KJUNI_SD_VOD
    {
        /// <summary>
        /// 暂停回放
        /// </summary>
        KJUNI_SD_VOD_PAUSE = 0x01,
        /// <summary>
        /// 开启回放
        /// </summary>
        KJUNI_SD_VOD_REPLAY = 0x02,
        /// <summary>
        /// 继续回放（回到上一次暂停位置）
        /// </summary>
        KJUNI_SD_VOD_KEY_FRAME = 0x04,
        /// <summary>
        /// 结束回放
        /// </summary>
        KJUNI_SD_VOD_TEARDOWN = 0x08,
        /// <summary>
        /// 定位回放
        /// </summary>
        KJUNI_SD_VOD_SEEK = 0x10,
    }
}
