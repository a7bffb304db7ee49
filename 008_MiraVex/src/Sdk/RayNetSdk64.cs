using System;
using System.Runtime.InteropServices;

namespace MiraVex.Sdk
{
    /// <summary>
    /// 雷亚网络SDK的P/Invoke包装器
    /// </summary>
    public class RayNetSdk64
    {
        #region 常量定义

        /// <summary>
        /// 预览回源模式
        /// </summary>
        public const int COM_AVD_DEV_CONN_VIEW = 0;

        /// <summary>
        /// 录像回源模式
        /// </summary>
        public const int COM_AVD_DEV_CONN_NOVIEW = 1;

        #endregion

        #region 结构体定义

        /// <summary>
        /// SD卡录像搜索到的结果
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct COMSearchVideoInfo
        {
            /// <summary>
            /// 录像路径[128字节]
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szPath;

            /// <summary>
            /// 录像时间[16字节]
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szTime;

            /// <summary>
            /// 录像文件大小
            /// </summary>
            public uint unSize;
        }

        /// <summary>
        /// WiFi热点信息
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct WifiInfo
        {
            /// <summary>
            /// WiFi名[32字节]
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string sSsID;

            /// <summary>
            /// 信号强度标识
            /// </summary>
            public uint u32Quality;

            /// <summary>
            /// 授权方式
            /// </summary>
            public uint u32Auth;

            /// <summary>
            /// 加密方式
            /// </summary>
            public uint u32Enc;

            /// <summary>
            /// 模式
            /// </summary>
            public uint u32Mode;
        }

        #endregion

        #region SDK基础函数

        /// <summary>
        /// 雷亚SDK初始化
        /// </summary>
        /// <returns>返回值 0-初始化成功 其他-初始化失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Init();

        /// <summary>
        /// 雷亚SDK反初始化
        /// </summary>
        /// <returns>返回值 0-反初始化成功 其他-反初始化失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_DeInit();

        /// <summary>
        /// 通过STURN功能NAT穿透建立P2P连接
        /// 注: 该函数需要在连接设备前执行
        /// </summary>
        /// <param name="plDeviceHandle">出参 输出连接设备的句柄</param>
        /// <param name="psSturnIp">转发服务器的IP地址</param>
        /// <param name="iSturnPort">转发服务器的端口号</param>
        /// <param name="psTurnIp">中转服务器的IP地址</param>
        /// <param name="iTurnPort">中转服务器的端口号</param>
        /// <param name="psRelayIp">互联网静态IP地址</param>
        /// <param name="iRelayPort">互联网端口号</param>
        /// <param name="psUsername">连接设备的用户名</param>
        /// <param name="psPassword">连接设备的用户密码</param>
        /// <param name="psDeviceIp">需要连接的设备IP</param>
        /// <param name="iDevicePort">需要连接的设备端口</param>
        /// <param name="iMode">连接类型 0-只预览(无录像回传) 1-预览和录像回传</param>
        /// <param name="u32_connectype">类型 0-中转 1-转发 2-转发服务器</param>
        /// <param name="u32ChannelID">摄像机通道号</param>
        /// <returns>返回值 0-连接成功 其他-连接失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_OpenCamera(ref long plDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string psSturnIp, int iSturnPort,
            [In][MarshalAs(UnmanagedType.LPStr)] string psTurnIp, int iTurnPort,
            [In][MarshalAs(UnmanagedType.LPStr)] string psRelayIp, int iRelayPort,
            [In][MarshalAs(UnmanagedType.LPStr)] string psUsername,
            [In][MarshalAs(UnmanagedType.LPStr)] string psPassword,
            [In][MarshalAs(UnmanagedType.LPStr)] string psDeviceIp,
            int iDevicePort, int iMode, uint u32_connectype, uint u32ChannelID);

        /// <summary>
        /// 域名方式连接设备
        /// 注: 该函数需要在连接设备前执行
        /// </summary>
        /// <param name="plDeviceHandle">连接设备的句柄</param>
        /// <param name="pzDDNSServer">PCS信令服务器的域名或IP</param>
        /// <param name="pzDDNSName">设备ID</param>
        /// <param name="iDisplayMode">0-只预览 1-预览加录像</param>
        /// <param name="u32ChannelID">摄像机通道号</param>
        /// <returns>返回值 0-连接设备成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_OpenCameraByDDNS(ref long plDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzDDNSServer,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzDDNSName,
            int iDisplayMode, uint u32ChannelID);

        /// <summary>
        /// 域名方式连接设备 V2
        /// 注: 该函数需要在连接设备前执行
        /// </summary>
        /// <param name="plDeviceHandle">连接设备的句柄</param>
        /// <param name="pzDDNSServer">PCS信令服务器的域名或IP</param>
        /// <param name="pzDDNSName">设备ID</param>
        /// <param name="pzUserName">连接设备的用户名</param>
        /// <param name="pzPassword">连接设备的密码(为空表示根据用户名获取密码)</param>
        /// <param name="iDisplayMode">0-只预览 1-预览加录像</param>
        /// <param name="u32ChannelID">摄像机通道号</param>
        /// <returns>返回值 0-连接设备成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_OpenCameraByDDNSV2(ref long plDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzDDNSServer,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzDDNSName,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzUserName,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzPassword,
            int iDisplayMode,
            uint u32ChannelID);

        /// <summary>
        /// DDS域名方式连接设备令牌认证
        /// 注: 该函数需要在连接设备前执行
        /// </summary>
        /// <param name="plDeviceHandle">设备句柄</param>
        /// <param name="pzDDNSServer">PCS信令服务器的域名或IP</param>
        /// <param name="pzDDNSName">设备ID</param>
        /// <param name="pzTokenServer">令牌服务器地址</param>
        /// <param name="pzToken">连接设备的token</param>
        /// <param name="iDisplayMode">0-只预览 1-预览加录像</param>
        /// <param name="u32ChannelID">摄像机通道号</param>
        /// <returns>返回值 0-连接设备成功 ；其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_OpenCameraByDDNSWithToken(ref long plDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzDDNSServer,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzDDNSName,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzTokenServer,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzToken,
            int iDisplayMode,
            uint u32ChannelID);

        /// <summary>
        /// 通过DDNS带加密方式连接
        /// </summary>
        /// <param name="plDeviceHandle">设备句柄</param>
        /// <param name="pzDDNSServer">PCS信令服务器的域名或IP</param>
        /// <param name="pzDDNSName">设备ID</param>
        /// <param name="pzUserName">连接设备的用户名</param>
        /// <param name="pzPassword">连接设备的密码(为空表示根据用户名获取密码)</param>
        /// <param name="strEncUser">加密后的用户名</param>
        /// <param name="EncUserLen">用户名长度</param>
        /// <param name="strEncPassWord">加密后的密码</param>
        /// <param name="EncPasswordLen">密码长度</param>
        /// <param name="iDisplayMode">0-只预览 1-预览加录像</param>
        /// <param name="u32ChannelID">摄像机通道号</param>
        /// <returns>0-连接镜头成功 其他-连接镜头失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_OpenCameraEncByDDNSV2(ref long plDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzDDNSServer,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzDDNSName,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzUserName,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzPassword,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] byte[] strEncUser,
            int EncUserLen,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 8)] byte[] strEncPassWord,
            int EncPasswordLen,
            int iDisplayMode,
            uint u32ChannelID);

        /// <summary>
        /// 实时视频流传输开启接口(与COM_AVD_DEV_Start_Real_Play区别在于音视频数据部分做了加密)
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="uiChannelNo">通道号</param>
        /// <param name="enctype">加密类型
        /// 0 : NONE 不加密 
        /// 1 : AES-128-CBC 对称加密</param>
        /// <param name="eid">加密Id 建议1-32字节</param>
        /// <param name="eidlen">改参数无效 该SDK自动获取eid长度</param>
        /// <param name="key">加密key 长度128位</param>
        /// <param name="keylen">该参数无效 SDK中自动获取</param>
        /// <param name="iv">AES-128加密数据填充位</param>
        /// <param name="ivlen">该参数无效 SDK内部自动获取</param>
        /// <returns>STREAM_SUCCESS(600) 启动码流传输成功</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Start_Real_PlayEnc(long lDeviceHandle,
            int uiChannelNo,
            int enctype,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] byte[] eid,
            int eidlen,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] byte[] key,
            int keylen,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 8)] byte[] iv,
            int ivlen);

        /// <summary>
        /// 录像播放开启接口(相对播放接口COM_AVD_DEV_Start_Play_Record 该接口增加加密读取录像功能)
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="pszPath">录像文件路径</param>
        /// <param name="enctype">加密类型
        /// 0 : NONE 不加密 1 : AES-128-CBC 对称加密</param>
        /// <param name="eid">加密id</param>
        /// <param name="eidlen">暂未使用</param>
        /// <param name="key">加密key(长度128位)</param>
        /// <param name="keylen">暂未使用</param>
        /// <param name="iv">AES-128加密数据填充位</param>
        /// <param name="ivlen">暂未使用</param>
        /// <returns>STREAM_SUCCESS(600) 启动码流传输成功</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Start_Play_RecordEnc(long lDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pszPath,
            int enctype,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] byte[] eid,
            int eidlen,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 6)] byte[] key,
            int keylen,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 8)] byte[] iv,
            int ivlen);

        /// <summary>
        /// 音频加密
        /// 注: 如果在建立连接之前调用COM_AVD_DEV_EnableEncrypt设置加密 则启动加密模式 反之则启动非加密模式
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="enctype">加密类型
        /// 0 : NONE 不加密 1 : AES-128-CBC 对称加密</param>
        /// <param name="eid">加密id</param>
        /// <param name="eidlen">暂未使用</param>
        /// <param name="key">加密key(长度128位)</param>
        /// <param name="keylen">暂未使用</param>
        /// <param name="iv">AES-128加密数据填充位</param>
        /// <param name="ivlen">暂未使用</param>
        /// <returns>0-成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_StartVoiceEnc(long lDeviceHandle,
            int enctype,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] byte[] eid,
            int eidlen,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] byte[] key,
            int keylen,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] byte[] iv,
            int ivlen);

        /// <summary>
        /// 设置监听音频 加密
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="enctype">加密类型
        /// 0 : NONE 不加密 1 : AES-128-CBC 对称加密</param>
        /// <param name="eid">加密id</param>
        /// <param name="eidlen">暂未使用</param>
        /// <param name="key">加密key (长度128位)</param>
        /// <param name="keylen">暂未使用</param>
        /// <param name="iv">AES-128加密数据填充位</param>
        /// <param name="ivlen">暂未使用</param>
        /// <returns>0-成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_StartListenEnc(long lDeviceHandle,
            int enctype,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] byte[] eid,
            int eidlen,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 5)] byte[] key,
            int keylen,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 7)] byte[] iv,
            int ivlen);

        #endregion

        #region 底层服务器SDK函数

        /// <summary>
        /// 底层服务器方式连接设备
        /// 注: 该函数需要在连接设备前执行
        /// </summary>
        /// <param name="plDeviceHandle">连接设备的句柄</param>
        /// <param name="pzDDNSServer">PCS信令服务器的域名或IP</param>
        /// <param name="pzDDNSName">设备ID</param>
        /// <param name="pzUserName">连接设备的用户名</param>
        /// <param name="pzPassword">连接设备的密码(为空表示根据用户名获取密码)</param>
        /// <param name="iCameraID">摄像机在平台的ID</param>
        /// <param name="iMode">连接类型 0-只预览(无录像回传) 1-预览和录像回传</param>
        /// <returns>0-连接设备成功 其他 - 失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_OpenCameraByDistribute(ref long plDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzDDNSServer,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzDDNSName,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzUserName,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzPassword,
            int iCameraID,
            int iMode);

        /// <summary>
        /// 通过底层服务器连接设备, 并支持token认证 
        /// 注: 该函数需要在连接设备前执行
        /// </summary>
        /// <param name="plDeviceHandle">设备句柄</param>
        /// <param name="pzDDNSServer">PCS信令服务器的域名或IP</param>
        /// <param name="pzDDNSName">设备ID</param>
        /// <param name="pzTokenServer">令牌服务器ip</param>
        /// <param name="pzToken">token值</param>
        /// <param name="iCameraID">摄像机在平台的ID</param>
        /// <param name="iMode">连接类型 0: 只预览(无录像回传) 1: 预览和录像回传</param>
        /// <returns>0-连接设备成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_OpenCameraByDistributeWithToken(ref long plDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzDDNSServer,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzDDNSName,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzTokenServer,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzToken,
            int iCameraID,
            int iMode);

        #endregion

        #region 设备控制相关函数

        /// <summary>
        /// 关闭摄像机
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>COM_AVD_SUCCESS-关闭成功 其他-关闭失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_CloseCamera(long lDeviceHandle);

        /// <summary>
        /// 开启设备监听
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>-1-设备句柄无效 1-操作成功</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_StartListen(long lDeviceHandle);

        /// <summary>
        /// 释放设备监听
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>-1-设备句柄无效 1-操作成功</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_StopListen(long lDeviceHandle);

        /// <summary>
        /// 开启设备音频发送
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>-1-设备句柄无效 1-操作成功</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_StartVoice(long lDeviceHandle);

        /// <summary>
        /// 关闭设备音频发送
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>-1-设备句柄无效 1-操作成功</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_StopVoice(long lDeviceHandle);

        /// <summary>
        /// 指定摄像机的云台方向控制
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="u32Command">控制标志</param>
        /// <param name="u32Speed">摄像机转动速度</param>
        /// <returns>-1-设备句柄无效 1-操作成功</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_PTZ_Ctrl_Standard(long lDeviceHandle,
            uint u32Command, uint u32Speed);

        /// <summary>
        /// 控制摄像机预置位
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="index">预置位序号</param>
        /// <param name="bsetorgo">0-调用预置位 1-更新预置位</param>
        /// <returns>-1-设备句柄无效 1-操作成功</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_PTZ_Ctrl_Preset(long lDeviceHandle,
            int index, int bsetorgo);

        /// <summary>
        /// 镜头变倍控制
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="zoomFlag">变倍标志(-8至-1为缩小, 1至8为放大)</param>
        /// <returns>-1-设备句柄无效 1-操作成功</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_PTZ_Ctrl_Zoom(long lDeviceHandle,
            int zoomFlag);

        /// <summary>
        /// 获取视频流数据
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="pContent">数据的指针</param>
        /// <returns>-1-设备句柄无效 0-无数据 其他-数据包大小</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_GetVideoData(long lDeviceHandle, IntPtr pContent);

        /// <summary>
        /// 获取音频流数据
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="iSize">传入数据接受长度(需要足够大)</param>
        /// <param name="pContent">数据指针</param>
        /// <returns>-1-设备句柄无效 0-无数据 其他-返回数据长度</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_GetAudioData(long lDeviceHandle, int iSize, IntPtr pContent);

        /// <summary>
        /// 发送音频数据
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="psBuf">数据指针</param>
        /// <param name="u32BufLen">数据长度</param>
        /// <returns>-1-设备句柄无效 1-发送音频数据成功 0-发送失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_SendVoiceData(long lDeviceHandle, IntPtr psBuf, uint u32BufLen);

        /// <summary>
        /// 通知SDK数据全部发送完成
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>0-调用成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_EventNotify(long lDeviceHandle);

        /// <summary>
        /// 设置设备连接的wifi
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="ssid">Wifi-ssid</param>
        /// <param name="key">Wifi-密钥</param>
        /// <param name="enbale">是否开启wifi</param>
        /// <param name="mode">模式</param>
        /// <param name="authtype">连接认证方式</param>
        /// <param name="enctype">加密方式</param>
        /// <returns>1-写入成功 0-写入失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_SetWifi(long lDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string ssid,
            [In][MarshalAs(UnmanagedType.LPStr)] string key,
            int enbale, int mode, int authtype, int enctype);

        /// <summary>
        /// 设置设备图像镜像上下翻转
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="iImgFlip">翻转类型 0-不翻转 1-上下翻转 2-左右翻转</param>
        /// <returns>0-提交成功 其他-提交失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_SetImgFlip(long lDeviceHandle, int iImgFlip);

        /// <summary>
        /// 设置设备录像状态
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="iState">设置状态 0-关闭录像 1-开启定时录像 2-开启手动录像 3-手动暂停录像</param>
        /// <returns>0-提交成功 其他-提交失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_SetRecordState(long lDeviceHandle, int iState);

        /// <summary>
        /// 本地查询手动录像状态
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>0-成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_RecordStatus_Query(long lDeviceHandle);

        /// <summary>
        /// 获取手动录像状态本地缓存
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>0-关闭录像 1-打开定时录像 2-打开手动录像 3-手动录像暂停</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr COM_AVD_DEV_Get_RecordStatus(long lDeviceHandle);

        /// <summary>
        /// 获取设备的Wifi热点
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>0-成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_GetWifis(long lDeviceHandle);

        /// <summary>
        /// 接收wifi消息汇总
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="iCount">返回收到的字符流长度</param>
        /// <returns>返回收到的字符串</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(ConstCharPtrMarshaler))]
        public static extern string COM_AVD_DEV_GetWifiData(long lDeviceHandle, ref int iCount);

        /// <summary>
        /// SD卡录像搜索
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="usVideoType">录像类型 1-监听 2-定时 4-手动</param>
        /// <param name="psStartTime">报警录像起始时间 与 文件名相同 【格式 2016-08-30 09:52:21】</param>
        /// <param name="psEndTime">报警录像结束时间 【格式 2016-08-30 09:52:21】</param>
        /// <param name="usOffset">开始包位数 默认为0</param>
        /// <param name="usCount">录像总数 0-50 0为无限制</param>
        /// <returns>COM_AVD_SUCCESS - 成功（已收到命令） 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Search(long lDeviceHandle, ushort usVideoType,
            [In][MarshalAs(UnmanagedType.LPStr)] string psStartTime,
            [In][MarshalAs(UnmanagedType.LPStr)] string psEndTime,
            ushort usOffset, ushort usCount);

        /// <summary>
        /// 接收search消息汇总
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="iCount">返回收到的字符流长度</param>
        /// <returns>返回收到的字符串</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(ConstCharPtrMarshaler))]
        public static extern string COM_AVD_DEV_Get_Search_Data(long lDeviceHandle, ref int iCount);

        /// <summary>
        /// 直接接收收到search消息内容(V2)
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="pzBuffer">返回接收到的search信息</param>
        /// <param name="iSize">接收到的信息大小,信息过大会被截断</param>
        /// <returns>0-成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Get_Search_DataV2(long lDeviceHandle, IntPtr pzBuffer, int iSize);

        /// <summary>
        /// 开始下载录像
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="pszPath">录像文件路径</param>
        /// <param name="unOffset">偏移量 暂时设置为0</param>
        /// <param name="pulDownloadHandle">下载标识，停止下载时用</param>
        /// <returns>0-成功 -1-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Start_Download(long lDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pszPath, uint unOffset,
            ref uint pulDownloadHandle);

        /// <summary>
        /// 停止录像下载
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="ulDownloadHandle">下载标识，启动下载录像时返回的标识</param>
        /// <returns>-1-句柄错误 0-调用成功</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Stop_Download(long lDeviceHandle, uint ulDownloadHandle);

        /// <summary>
        /// 获取录像下载数据
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="ulDownloadHandle">下载标识</param>
        /// <param name="buf">下载数据的内存地址</param>
        /// <returns>大于0-录像下载数据长度 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Get_Download_Data(long lDeviceHandle, uint ulDownloadHandle, IntPtr buf);

        /// <summary>
        /// 录像回放开启
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="pszPath">录像文件路径</param>
        /// <returns>STREAM_SUCCESS(600) 启动码流传输成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Start_Play_Record(long lDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pszPath);

        /// <summary>
        /// 录像回放进度调整
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="unPercent">进度值 0-100</param>
        /// <returns>300-成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Seek_Play_Record(long lDeviceHandle, uint unPercent);

        /// <summary>
        /// 录像回放停止
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>200-成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern uint COM_AVD_DEV_Stop_Play_Record(long lDeviceHandle);

        /// <summary>
        /// 获取当前录像的总长度
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>大于0-录像长度 -1-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern uint COM_AVD_DEV_Get_Record_Len(long lDeviceHandle);

        /// <summary>
        /// 录像开启情况下单位(s)获取当前码流时间戳
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>大于0-当前录像码流时间 -1-出错</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Get_Timestamp(long lDeviceHandle);

        /// <summary>
        /// 更改设备密码
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="pzPassword">新密码</param>
        /// <returns>0-成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Modify_Password(long lDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzPassword);

        /// <summary>
        /// 本地获取密码更改结果
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>0-成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Get_ModifyPwd_Result(long lDeviceHandle);

        /// <summary>
        /// 获取设备列表
        /// </summary>
        /// <returns>获取到当前P2P码流的设备列表 [设备ID:摄像头在线状态 设备ID:摄像头在线状态....]</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(ConstCharPtrMarshaler))]
        public static extern string COM_AVD_DEV_Get_DevList();

        /// <summary>
        /// 实时视频传输开始
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="uiChannelNo">通道号</param>
        /// <returns>0-成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Start_Real_Play(long lDeviceHandle, uint uiChannelNo);

        /// <summary>
        /// 实时视频传输关闭
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>COM_AVD_SUCCESS - 成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Stop_Real_Play(long lDeviceHandle);

        /// <summary>
        /// 查询摄像机工作状态
        /// 注: 摄像机状态一般查询为预览还是视频传输工作阶段
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>STREAM_REQ_STATUS(2490) 收到摄像机工作状态请求数据 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Query_Camera_Status(long lDeviceHandle);

        /// <summary>
        /// 查询摄像机录像回放状态
        /// 录像回放状态可查询录像回源进度
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>STREAM_REQ_STATUS(2490) 收到摄像机工作状态请求数据 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Query_RecordPlay_Status(long lDeviceHandle);

        /// <summary>
        /// 设置摄像机报警状态
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="iStatus">设置状态 1-布防 2-撤防 3-查询状态</param>
        /// <returns>COM_AVD_SUCCESS - 提交成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Set_Alarm_Status(long lDeviceHandle, int iStatus);

        /// <summary>
        /// 屏幕录像开始
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="pzSavePath">录像保存路径 为空以当前时间命名 作Mp4保存(MP4 H264 MP2)</param>
        /// <param name="iScreenIndex">屏幕录制参数 0表示全屏 非0表示当前监控界面</param>
        /// <returns>0-成功 -1-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Start_RS_Record(long lDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzSavePath, int iScreenIndex);

        /// <summary>
        /// 屏幕录像结束
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <returns>0-成功 -1-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Stop_RS_Record(long lDeviceHandle);

        /// <summary>
        /// 设置摄像机上传水印
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="pzOSDContent">设置内容 为空表示关闭水印功能</param>
        /// <returns>COM_AVD_SUCCESS - 成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Set_CameraOSD(long lDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzOSDContent);

        /// <summary>
        /// 设置摄像机邮件信令
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="pzEmail">邮箱地址</param>
        /// <returns>COM_AVD_SUCCESS - 成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Set_AlarmNoticeEmail(long lDeviceHandle,
            [In][MarshalAs(UnmanagedType.LPStr)] string pzEmail);

        /// <summary>
        /// 设置监听灵敏度
        /// </summary>
        /// <param name="lDeviceHandle">设备句柄</param>
        /// <param name="iIndex">灵敏度通道号 1-人体探测 2-声音探测</param>
        /// <param name="iSensitivity">1-低灵敏 2-中灵敏度 3-高灵敏</param>
        /// <returns>COM_AVD_SUCCESS - 成功 其他-失败</returns>
        [DllImport("RayNetSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int COM_AVD_DEV_Set_Alarm_Sensitivity(long lDeviceHandle, int iIndex, int iSensitivity);

        #endregion
    }
}
