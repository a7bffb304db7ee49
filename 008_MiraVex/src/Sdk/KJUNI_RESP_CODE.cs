namespace MiraVex.Sdk
{
    /// <summary>
    /// 接口返回值
    /// </summary>
    public enum KJUNI_RESP_CODE
    {
        /// <summary>
        /// 查询信息服务器
        /// </summary>
        KJuni_resp_require_signal_server = 1,
        /// <summary>
        /// 选择P2P服务器
        /// </summary>
        KJuni_resp_require_ptp_server = 2,
        /// <summary>
        /// 选择媒体服务器
        /// </summary>
        KJuni_resp_require_media_server = 3,
        /// <summary>
        /// 成功
        /// </summary>
        KJuni_resp_success = 0,
        /// <summary>
        /// 参数错误
        /// </summary>
        KJuni_resp_invalid_arguments = 10000,
        /// <summary>
        /// 超时
        /// </summary>
        KJuni_resp_timeout = 10001,
        /// <summary>
        /// 响应错误
        /// </summary>
        KJuni_resp_response_error = 10002,

        /// <summary>
        /// 信息服务器错误
        /// </summary>
        KJuni_resp_ptp_signal_server_err = 40000,
        /// <summary>
        /// 信息服务器连接失败
        /// </summary>
        KJuni_resp_ptp_signal_connect_fail = 40001,
        /// <summary>
        /// 信息服务器登录失败
        /// </summary>
        KJuni_resp_ptp_signal_login_fail = 40002,
        /// <summary>
        /// 信息服务器离线
        /// </summary>
        KJuni_resp_ptp_signal_offline = 40003,

        /// <summary>
        /// Codes 40004–40006 fall between signal-server errors and connection errors in the 40000
        /// p2p range, covering server and ICE setup failures.
        /// </summary>
        KJuni_resp_ptp_server_err = 40004,
        KJuni_resp_ptp_ice_create_timeout = 40005,
        KJuni_resp_ptp_ice_create_fail = 40006,

        //////////p2p err code []
        /// <summary>
        /// 连接超时
        /// </summary>
        KJuni_resp_ptp_connect_timeout = 40007,
        /// <summary>
        /// 连接失败
        /// </summary>
        KJuni_resp_ptp_connect_fail = 40008,
        /// <summary>
        /// 连接断开
        /// </summary>
        KJuni_resp_ptp_disconnected = 40009,
        /// <summary>
        /// p2p连接中断
        /// </summary>
        KJuni_resp_ptp_interrupted = 40010,
        /// <summary>
        /// 设备掉线
        /// </summary>
        KJuni_resp_ptp_device_off_line = 40011,
        /// <summary>
        /// 没有可以执行的请求
        /// </summary>
        KJuni_resp_ptp_unsupport_request = 40012,
        /// <summary>
        /// 连接超时
        /// </summary>
        KJuni_resp_ptp_signal_connect_timeout = 40013,
        /// <summary>
        /// 设备SDP请求失败
        /// </summary>
        KJuni_resp_ptp_no_opposite_sdp = 40014,

        //////////forward server err code [40100 ~ 40200]
        /// <summary>
        /// 媒体服务器错误
        /// </summary>
        KJuni_resp_forward_server_err = 40100,
        /// <summary>
        /// 媒体服务器连接失败
        /// </summary>
        KJuni_resp_forward_connect_fail = 40101,
        /// <summary>
        /// 媒体服务器连接超时
        /// </summary>
        KJuni_resp_forward_connect_timeout = 40102,
        /// <summary>
        /// 媒体服务器登录失败
        /// </summary>
        KJuni_resp_forward_login_fail = 40103,
        /// <summary>
        /// 媒体服务器离线
        /// </summary>
        KJuni_resp_forward_offline = 40104,
        /// <summary>
        /// 媒体不支持请求
        /// </summary>
        KJuni_resp_forward_unsupport_request = 40105,

        //////////app network err code [42000 ~ 43000]
        /// <summary>
        /// SDK网络不能工作，无法连接点播信令服务器和媒体转发服务器
        /// </summary>
        KJuni_app_network_err_nowork = 42000,
        /// <summary>
        /// SOFT AP连接失败
        /// </summary>
        KJuni_softap_status_err_connectfail = 42001,
        /// <summary>
        /// 没有可用的隧道来发送请求，因为点播信令服务器因为异常离线
        /// </summary>
        KJuni_resp_request_no_tunnel_to_send = 42002,

        //////////app transfer err code [42100 ~ 42200]
        /// <summary>
        /// 当前设备文件转换文件正在运行
        /// </summary>
        KJuni_app_transfer_err_already_running = 42100,
        /// <summary>
        /// 文件转换读取失败
        /// </summary>
        KJuni_app_transfer_err_read_fail = 42101,
        /// <summary>
        /// 文件读取为空文件
        /// </summary>
        KJuni_app_transfer_err_srcfile_empty = 42102,
        /// <summary>
        /// 文件类型不是PS
        /// </summary>
        KJuni_app_transfer_err_srcfile_not_ps = 42103,
        /// <summary>
        /// 密钥解密失败
        /// </summary>
        KJuni_app_transfer_err_key_decode_fail = 42104,
        /// <summary>
        /// 文件空间不足
        /// </summary>
        KJuni_app_transfer_err_not_enough_space = 42105,
        /// <summary>
        /// 源文件路径为空
        /// </summary>
        KJuni_app_transfer_err_srcfile_path_null = 42106,
        /// <summary>
        /// 目的文件路径为空
        /// </summary>
        KJuni_app_transfer_err_dstfile_path_null = 42107,
        /// <summary>
        /// 源文件没有读权限
        /// </summary>
        KJuni_app_transfer_err_srcfile_not_read = 42108,
        /// <summary>
        /// 目的文件没有读权限
        /// </summary>
        KJuni_app_transfer_err_dstfile_not_read = 42109,
        /// <summary>
        /// 源文件读取失败
        /// </summary>
        KJuni_app_transfer_err_srcfile_read_fail = 42110,
        /// <summary>
        /// 文件转换失败
        /// </summary>
        KJuni_app_transfer_err_transfer_fail = 42111,
        /// <summary>
        /// 目的文件输出失败
        /// </summary>
        KJuni_app_transfer_err_dstfile_output_fail = 42112,
        /// <summary>
        /// 源文件解密失败
        /// </summary>
        KJuni_app_transfer_err_srcfile_decode_fail = 42113,
        /// <summary>
        /// KJUNI_App_SDK or KLive SDK not ready.
        /// </summary>
        KJuni_app_sdk_err_sdk_not_ready = 42114,

        /// <summary>
        /// The 43000 range is for websocket transport. Values 43001–43003 report connection
        /// failure, disconnection or interruption, and 43004–43005 report talk start or resume
        /// failure.
        /// </summary>
        KJuni_resp_websocket_connect_failed = 43001,
        KJuni_resp_websocket_connect_disconnected = 43002,
        KJuni_resp_websocket_connect_interrupted = 43003,
        KJuni_resp_websocket_start_talk_failed = 43004,
        KJuni_resp_websocket_resume_talk_failed = 43005,
        /// <summary>
        /// This code in the 43000 block reports received data rather than an error, so a handler
        /// that treats every 43xxx code as a failure would misread it.
        /// </summary>
        KJuni_resp_websocket_recv_data = 43006,

        /// <summary>
        /// Like 1–3, values at 100000 and above are outside the error ranges. Codes are ranged as
        /// follows: 0 success, 1–3 server selection requests, 10000s general, 40000s p2p and
        /// signal, 40100s media forwarding, 42000s network, 42100s file transfer, 43000s websocket.
        /// </summary>
        KJuni_resp_des_delegate = 100000,

        /// <summary>
        /// This extends the server-selection requests 1–3 with a websocket server request.
        /// </summary>
        KJuni_resp_require_websocket_server = 100001
    }
}
