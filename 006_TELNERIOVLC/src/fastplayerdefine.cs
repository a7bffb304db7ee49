/*
 * Declares the player state values and error codes used with the fast player. The states are
 * single bits from 1 to 512. The error codes are -1 plus a consecutive run from -10000 to -9972.
 */
namespace TELNERIO.VLC
{
    /// <summary>
    /// Each state is a distinct bit. For example, UMP_STATE_STARTED is 1 &lt;&lt; 4 = 16 and
    /// UMP_STATE_ERROR is 1 &lt;&lt; 8 = 256, so a combined int can be tested bit by bit with a
    /// mask.
    /// </summary>
    enum FastPlayerPlayState: int
    {
        UMP_STATE_IDLE = 0x1 << 0,		///< 空闲
        UMP_STATE_INITIALIZED = 0x1 << 1,       ///< 初始化
        UMP_STATE_PREPARING = 0x1 << 2,          ///< 正在准备
        UMP_STATE_PREPARED = 0x1 << 3,          ///< 准备完毕
        UMP_STATE_STARTED = 0x1 << 4,         ///< 开始播放
        UMP_STATE_PAUSED = 0x1 << 5,           ///< 暂停播放
        UMP_STATE_STOPPED = 0x1 << 6,          ///< 停止播放
        UMP_STATE_COMPLETED = 0x1 << 7,          ///< 播放完毕
        UMP_STATE_ERROR = 0x1 << 8,          ///< 播放错误
        UMP_STATE_END = 0x1 << 9,           ///< 结束，释放完成
    };

    public enum FastPlayerErrorID :int
    {
        UMP_ERR_UNKNOWN = -1,                 ///< 未知原因

        /// <summary>
        /// From here each code rises by one: UMP_ERR_IO is -10000, UMP_ERR_ILLEGAL_STATE is -9999,
        /// and so on up to UMP_ERR_TEMINATED at -9972. Every value is explicit, so reordering
        /// members changes no code.
        /// </summary>
        UMP_ERR_IO = -10000,                  ///<数据流读取失败

        UMP_ERR_ILLEGAL_STATE = -9999,        ///< 当前状态下非法调用api接口

        UMP_ERR_BAD_ARGUMENTS = -9998,        ///< 输入参数非法

        UMP_ERR_NOT_SUPPORTED = -9997,        ///< 方法或功能不支持

        UMP_ERR_NOT_PERMITED = -9996,         ///< 方法或功能不支持

        UMP_ERR_NOT_AUTH = -9995,

        UMP_ERR_OBJ_NOT_FOUND = -9994,        ///< 目标未找到

        UMP_ERR_BUFFERTOOSMALL = -9993,       ///< buffer太小等

        UMP_ERR_DECODER_NOTFOUND = -9992,     ///< 解码器未找到

        UMP_ERR_DEMUXER_NOTFOUND = -9991,     ///< 不支持的格式类型

        UMP_ERR_ENCODER_NOTFOUND = -9990,     ///< 编码 器未找到

        UMP_ERR_EOF = -9989,
        UMP_ERR_FILTER_NOTFOUND = -9988,      ///< 不支持的过滤器

        UMP_ERR_INVALIDDATA = -9987,          ///< 输入数据非法

        UMP_ERR_MUXER_NOTFOUND = -9986,       ///< 复合器未找到

        UMP_ERR_PROTOCOL_NOTFOUND = -9985,
        UMP_ERR_STREAM_NOTFOUND = -9984,
        UMP_ERR_BADREQUEST = -9983,
        UMP_ERR_UNAUTHORIZED = -9982,
        UMP_ERR_FORBIDDEN = -9981,
        UMP_ERR_CLIENTERROR = -9980,
        UMP_ERR_SERVERERROR = -9979,
        UMP_ERR_CONNECT_TIMEOUT = -9978,
        UMP_ERR_READ_TIMEOUT = -9977,
        UMP_ERR_WRITE_TIMEOUT = -9976,
        UMP_ERR_DNS_ERROR = -9975,
        UMP_ERR_DNS_TIMEOUT = -9974,
        UMP_ERR_ALREADY_EXIST = -9973, 		///< 已经存在
        UMP_ERR_TEMINATED = -9972,		///< 终止
    }
}
