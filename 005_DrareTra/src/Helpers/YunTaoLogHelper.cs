/*
 * Builds telemetry records and posts them: a report becomes a YunTaoLogModel filled with app and
 * device fields from the static YunTaoCommon. It is serialized as a one-element JSON array,
 * AES-encrypted with the NetConfig key pair and sent through HttpMgr under the S_PeltaroPCMsg id.
 * Init wires up the reply side by binding that id to its response type and registering
 * CallBackPeltaroZyPubPCMsg with EventMgr, which hands failed posts to YunTaoLogTableHelper. The
 * play and tree reporters store the current UserInfor in YunTaoCommon.playInfo, and AddYunTaoLog
 * reads it to fill the device fields of each later record.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrareTra.Event;
using DrareTra.Net;
using DrareTra.UserInfors;
using DrareTra.YunTaoLog;
using S_PeltaroPCMsg = IModelDataHandle.NetData.KJPro.S_PeltaroZyPubPCMsg;

namespace DrareTra.Helpers
{
    public class YunTaoLogHelper
    {
        /// <summary>
        /// Joined with yuntaoRolePrefix and a caller's suffix to form the ctid in
        /// AddYunTaoLogByAction.
        /// </summary>
        static string yuntaoPrefix = "CEP";
        public static string yuntaoRolePrefix = "";
        /// <summary>
        /// ctid values after which playInfoToReport clears the UserInfor's userName, so further
        /// reports for that same playback object are skipped until userName is set again.
        /// </summary>
        static List<string> ctidStrings = new List<string>
        {
            "live_playingDevice",
            "live_deviceOffline",
            "live_getMediaUrlError" ,
            "live_openNoAuthority",
            "live_openUrlFail",
            "live_openDecoderError",
            "live_openNoVideoFrame",
            "live_playError",
            "live_VideoFrameError",
            "live_MemoryError",
            "live_TimeOverError",
            "live_NoVideoFrame",
            "live_EarlyPictureSkip",
            "live_MediaPlayerEncounteredError",
            "live_PlayingToError",
            "live_PlayingReconnect",
            "cloud_playingDevice",
            "cloud_getMediaUrlError",
            "cloud_playError",
            "record_playingDevice",
            "record_getRtspUrlError",
            "record_playRtspError",
            "record_playP2pError"
        };

        /// <summary>
        /// Maps each DumpType to the ctid that ExceptionReport sends; both enum values have an
        /// entry, so the lookup there does not miss.
        /// </summary>
        static Dictionary<DumpType, string> ctids = new Dictionary<DumpType, string>
        {
            {DumpType.Hang ,"exception_collect_hang"},//应用挂死事件上报
            {DumpType.Crash ,"exception_collect_crash"}, //应用闪退事件上报
        };
        /// <summary>
        /// 电脑属性
        /// </summary>
        [Serializable]
        [System.Runtime.Serialization.DataContractAttribute]
        public class ComputerMessage
        {
            /// <summary>
            /// 应用版本
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute]
            public string AppVersion { get; set; }
            /// <summary>
            /// 内存大小（GB）
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute]
            public float PhysicalMemory { get; set; }
            /// <summary>
            /// 可用内存大小（GB）
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute]
            public float AvailablePhysicalMemory { get; set; }
            /// <summary>
            /// 操作系统
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute]
            public string OSName { get; set; }
            /// <summary>
            /// CPU信息
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute]
            public string CpuName { get; set; }
            /// <summary>
            /// 显卡信息
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute]
            public string GraphicsBoardsName { get; set; }
            /// <summary>
            /// 网络类型：0-未知；1-有线网络；2-无线网络；
            /// </summary>
            public int NetworkType { get; set; }
        }

        /// <summary>
        /// Registers the response handling first, then starts the table task, then gathers machine
        /// details on a background task so the caller is not blocked by those lookups.
        /// </summary>
        public static void Init()
        {
            HttpMgr.BindDataType(S_PeltaroPCMsg._ID, typeof(S_PeltaroPCMsg));
            EventMgr.AddListener(S_PeltaroPCMsg._ID, CallBackPeltaroZyPubPCMsg);
            //启动上报线程
            YunTaoLogTableHelper.Instance.StartTask();

            AsyncExecuteHelper.CreateTask("云涛埋点初始化", () =>
            {
                // Besides building the record, this stores the CPU and graphics names in
                // YunTaoCommon, where SendYunTaoLog copies them into the cpu and gpu fields of
                // every record, so records sent before this point carry the earlier values.
                // Available memory is the raw value divided by 1024, so 8192 becomes 8.0.
                ComputerMessage computerMessage = new ComputerMessage
                {
                    PhysicalMemory = ComputerSignHelper.GetTotalPhysicalMemory(),
                    OSName = ComputerSignHelper.GetOSName(),
                    CpuName = YunTaoCommon.cpuName = ComputerSignHelper.CPUName(),
                    GraphicsBoardsName = YunTaoCommon.graphicsBoardsName = ComputerSignHelper.GraphicsBoardsName(),
                    AppVersion = YunTaoCommon.appVersion,
                    AvailablePhysicalMemory = (float)((double)ComputerSignHelper.GetPhysicalMemory() / 1024.0),
                };
                var jsonstr = JsonHelper.JsonSerializerByObj(computerMessage, false);
                // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one.
                LogHelper.WriteLog("系统信息:" + jsonstr + "\r\n" + "软件位数:" + (IntPtr.Size == 8 ? "64" : "32") + "位", LogType.Info);
                // Sent with fty 90000 and ctid pc_message, with the machine JSON as et; there is
                // no request object, so the network fields stay at their defaults.
                AddYunTaoLog(null, "90000", "", "pc_message", "", jsonstr);

            });
        }
        /// <summary>
        /// 添加云涛埋点信息
        /// </summary>
        /// <param name="ri">请求唯一标识,为预留字段,如无传空</param>
        /// <param name="fty">功能类型,必填,自定义编码</param>
        /// <param name="url">请求路径,有请求时才填</param>
        /// <param name="ctid">日志上报埋点代码,自定义,写上报的类名+方法名(如果上报的地方多，应该要有不同的埋点编码区分)</param>
        /// <param name="deviceCode">当前上报的设备wlanSn</param>
        /// <param name="et">业务参数,上报实体类对应信息(JsonHelper.JsonSerializerByObj(实体类))</param>
        public static void AddYunTaoLog(object pArg, string fty, string url, string ctid, string deviceCode = "", object et = null,int explicitClintType =3)
        {
            try
            {
                // Nothing is sent when the base URL contains any of these three substrings.
                if (YunTaoCommon.baseUrl.Contains("beta") || YunTaoCommon.baseUrl.Contains("d-vcp") || YunTaoCommon.baseUrl.Contains("t-vcp"))
                {
                    return;
                }
                // Copies request-result fields such as ri, code and msg from pArg; a null pArg
                // gives back an empty instance, so the reads below never dereference null.
                YunTaoLogNetDataBase yunTaoLogNetDataBase = getYunTaoLogNetDataBase(pArg);

                // The model starts with at = 3; when playInfo is set, at, ri and the device fields
                // below are overwritten from it.
                YunTaoLogModel yunTaoLogModel = new YunTaoLogModel
                {
                    v = "1.7",
                    dc = deviceCode ?? "",
                    ph = LoginUserModel.phone ?? "",
                    pt = DateTime.Now.ToString("yyyyMMdd-HHmmss.fff"),
                    fty = fty ?? "",
                    ctid = ctid ?? "",

                    api = url,
                    url = url,
                    at = 3,
                    et = et ?? "",

                    ri = yunTaoLogNetDataBase.ri,
                    rt = yunTaoLogNetDataBase.code,
                    msg = yunTaoLogNetDataBase.msg ?? "",
                    tdi = yunTaoLogNetDataBase.tdi,
                    td = yunTaoLogNetDataBase.td,
                    tt = yunTaoLogNetDataBase.requestTime,
                    hs = yunTaoLogNetDataBase.statusCode,
                    wt = yunTaoLogNetDataBase.requestTimeOut,
                };

                // playInfo is the last UserInfor stored by playInfoToReport or treeInfoToReport,
                // and it stays set, so its device details go into every later record, including
                // reports from other callers.
                if (YunTaoCommon.playInfo != null)
                {
                    yunTaoLogModel.dd = YunTaoCommon.playInfo.treeType;
                    // Online gives io 0 and offline gives 1; resolution 1 gives cr 2 and any other
                    // value gives 1; a blank deviceSource gives dt -1, otherwise its parsed
                    // number. A non-numeric source throws, the catch below logs it, and no record
                    // is sent.
                    yunTaoLogModel.io = YunTaoCommon.playInfo.onlineStatus ? 0 : 1;
                    yunTaoLogModel.cr = YunTaoCommon.playInfo.resolution == 1 ? 2 : 1;
                    yunTaoLogModel.dt = !string.IsNullOrWhiteSpace(YunTaoCommon.playInfo.deviceSource) ? int.Parse(YunTaoCommon.playInfo.deviceSource) : -1;
                    yunTaoLogModel.at = YunTaoCommon.playInfo.actionType;
                    // ri falls back to the userName with its dashes removed, so a-b-c becomes abc.
                    yunTaoLogModel.ri = string.IsNullOrWhiteSpace(yunTaoLogModel.ri) ? YunTaoCommon.playInfo.userName.Replace("-", "") : yunTaoLogModel.ri;
                }

                // SendDecoderLog passes 5 here; every other caller of AddYunTaoLog leaves the
                // default of 3.
                SendYunTaoLog(yunTaoLogModel, explicitClintType);
            }
            catch (Exception ex)
            {
                Console.WriteLine("云涛埋点上报异常：" + ex.ToString());
                LogHelper.WriteLog("云涛埋点上报异常：" + ex.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// Fills the fields common to every record, then serializes, encrypts and posts it.
        /// </summary>
        private static void SendYunTaoLog(YunTaoLogModel yunTaoLogModel,int explicitClintType = -1)
        {
            lock (yunTaoLogModel)
            {
                if (yunTaoLogModel == null)
                {
                    return;
                }

                yunTaoLogModel.appId = YunTaoCommon.appId;
                yunTaoLogModel.pid = YunTaoCommon.appId;
                yunTaoLogModel.ct = YunTaoCommon.appType;
                yunTaoLogModel.vs = YunTaoCommon.appVersion;
                yunTaoLogModel.ch = YunTaoCommon.appChannel;
                yunTaoLogModel.ip = YunTaoCommon.appAdreessIP;
                yunTaoLogModel.mac = YunTaoCommon.appMacId;

                var currentTime = DateTime.Now.ToString("yyyyMMdd-HHmmss.fff");
                // t and ut get the same compact timestamp, while operateTime below uses a dashed
                // date and a colon before the milliseconds.
                yunTaoLogModel.t = yunTaoLogModel.ut = currentTime;
                // uid is the login name; when that is blank it is mobileName, and an empty string
                // if that is null.
                yunTaoLogModel.uid = (string.IsNullOrWhiteSpace(LoginUserModel.userName) ? YunTaoCommon.mobileName : LoginUserModel.userName) ?? "";

                yunTaoLogModel.scrrs = YunTaoCommon.appResolutionRatio; //scrs） 分辨率比例
                yunTaoLogModel.scrsz = YunTaoCommon.appScreenSize; //scsz屏幕大小“{width},{height}”, “800,600”
                                                                   // osty 操作系统类型,TV固定为android
                yunTaoLogModel.osty = YunTaoCommon.appOSName;
                // osvs操作系统版本号
                yunTaoLogModel.osvs = YunTaoCommon.appOSVersion;

                yunTaoLogModel.ov = yunTaoLogModel.ov = YunTaoCommon.appOSVersion;
                yunTaoLogModel.kv = YunTaoCommon.appVersion;

                yunTaoLogModel.ntype = YunTaoCommon.networkType;//ntype网络类型,ntype:网络状态, 未定义: 0, 有线: 1, WIFI: 2, 5G: 3, 2.5G: 4
                yunTaoLogModel.cpu = YunTaoCommon.cpuName;// CPU型号, cpu:CPU型号 保存type TEXT
                yunTaoLogModel.gpu = YunTaoCommon.graphicsBoardsName;//GPU型号, gpu:GPU型号 保存type TEXT
                yunTaoLogModel.nspeed = -1;//nspeed:网速:每秒字节数,发送为-1, 发送失效时可以进行记录 保存type LONG


                /*** new param 新添加参数*/
                yunTaoLogModel.actionType = yunTaoLogModel.at;
                // The default -1, which AddYunTaoLogByAction uses, becomes 3, and any other value
                // is kept; actionType, set just above, copies at after any playInfo override.
                yunTaoLogModel.clientType = -1 == explicitClintType ? 3 : explicitClintType;
                yunTaoLogModel.channel = YunTaoCommon.appChannel;
                yunTaoLogModel.model = YunTaoCommon.appOSName;
                yunTaoLogModel.operateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                yunTaoLogModel.osVersion = YunTaoCommon.appOSVersion;
                yunTaoLogModel.logVersion = "1.7";

                // The brackets turn the single record into a one-element JSON array.
                var transport = "[" + JsonHelper.JsonSerializerByObj(yunTaoLogModel, false) + "]";

                var aesString = AESHelper.AESEncrypt(transport, NetConfig.yuntaoKey, NetConfig.yuntaoSec);
                // The MD5 is taken from the plain JSON, not the encrypted text, and is posted with
                // it along with a timestamp.
                var checkString = transport.StringToMd5();
                var ts = DateTimeExtends.GetTimeStamp();
                HttpMgr.SendPostNormal(S_PeltaroPCMsg._ID, S_PeltaroPCMsg._URL, aesString, checkString, transport, ts);
            }
        }

        //回调函数
        private static void CallBackPeltaroZyPubPCMsg(object pArg)
        {
            // A null reply is only logged, and nothing is stored for retry.
            if (null == pArg)
            {
                LogHelper.WriteLog("接口名称：" + S_PeltaroPCMsg._ID + "  返回参数：NULL" , LogType.YunTaoInfo);
                return;
            }
            object[] argList = pArg as object[];
            // The reply may come as an array whose first item is the response, or as the response
            // itself; for an array whose first item is something else, info is null.
            S_PeltaroPCMsg info = argList?[0] as S_PeltaroPCMsg ?? (pArg as S_PeltaroPCMsg);

            // A non-zero code, or a first item that is not the response, means the post failed,
            // and the record is stored for retry. This reads argList[1..3], so only the array form
            // is stored.
            if (info?.code != 0 && argList != null)
            {
                // argList[2] is encrypted with the same key pair as in SendYunTaoLog before it is
                // stored with argList[1] and argList[3].
                var transport = AESHelper.AESEncrypt(argList[2].ToString(), NetConfig.yuntaoKey, NetConfig.yuntaoSec);
                YunTaoLogTableHelper.Instance.AddFailLog(argList[1].ToString(), transport, argList[3].ToString());
            }
        }

        /// <summary>
        /// 统一获取YunTaoLogNetDataBase中的必要参数
        /// </summary>
        /// <param name="pArg"></param>
        /// <returns></returns>
        private static YunTaoLogNetDataBase getYunTaoLogNetDataBase(object pArg)
        {
            // Starts as an empty instance, which is returned unchanged when pArg is null or either
            // conversion step throws.
            YunTaoLogNetDataBase result = result = new YunTaoLogNetDataBase();

            if (pArg != null)
            {
                try
                {
                    JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                    };
                    // The JSON round trip copies any members of pArg whose names match
                    // YunTaoLogNetDataBase, whatever pArg's type; null members are dropped, so
                    // they leave the target's defaults in place.
                    var pArgValue = JsonConvert.SerializeObject(pArg, jsonSerializerSettings);
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(pArgValue))
                        {
                            result = JsonConvert.DeserializeObject<YunTaoLogNetDataBase>(pArgValue);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("AddYunTaoLog DeserializeObject Error:" + ex.Message, LogType.Error);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("AddYunTaoLog SerializeObject Error:" + ex.Message, LogType.Error);
                }
            }

            return result;
        }

        /// <summary>
        /// 埋点-射频相关
        /// </summary>
        /// <param name="playInfo"></param>
        public static void playInfoToReport(UserInfor playInfo, string fty, string reason, string ctid, int gridNum,string logVer ="", int clientType = 3)
        {
            // A blank userName skips the report; the name serves as the record id and, without its
            // dashes, as reqId.
            if (!string.IsNullOrWhiteSpace(playInfo.userName))
            {
                PlayInfoByYunTao report = new PlayInfoByYunTao
                {
                    id = playInfo.userName,
                    reqId = playInfo.userName.Replace("-", ""),
                    deviceCode = playInfo.uid,
                    deviceSource = playInfo.deviceSource ?? "",
                    fwVersion = playInfo.fwVersion.ToString() ?? "",
                    operatorTime = DateTimeHelper.GetCurrentTimestamp(true),
                    reason = reason,
                    mediaType = playInfo.resolution.ToString() ?? "",
                    gridNum = gridNum.ToString(),
                    logVersion = string.IsNullOrWhiteSpace(logVer)? "1.7" : logVer
                };

                //填充开播信息
                YunTaoCommon.playInfo = playInfo;
                // playInfo is stored first, so AddYunTaoLog fills dd, io, cr, dt, at and ri from
                // it; the report's deviceCode becomes dc and its JSON becomes et.
                AddYunTaoLog(null, fty, "", ctid, report.deviceCode, JsonHelper.JsonSerializerByObj(report, false),clientType);

                if (ctidStrings.Contains(ctid))
                {
                    // Clearing userName makes the guard above skip any further report made with
                    // this UserInfor until a new name is set.
                    playInfo.userName = "";
                }
            }
        }

        /// <summary>
        /// 埋点-射频相关
        /// </summary>
        /// <param name="playInfo"></param>
        public static void treeInfoToReport(UserInfor playInfo, string regionId, string fty, string reason, string ctid, string logVer = "")
        {
            // Same guard and id scheme as playInfoToReport, but userName is never cleared here.
            if (!string.IsNullOrWhiteSpace(playInfo.userName))
            {
                PlayInfoByYunTao report = new PlayInfoByYunTao
                {
                    id = playInfo.userName,
                    reqId = playInfo.userName.Replace("-", ""),
                    regionId = regionId,
                    treeType = playInfo.treeType,
                    operatorTime = DateTimeHelper.GetCurrentTimestamp(true),
                    reason = reason,
                    logVersion = string.IsNullOrWhiteSpace(logVer) ? "1.7" : logVer
                };

                //填充开播信息
                YunTaoCommon.playInfo = playInfo;
                // report.deviceCode is never set here, so it is null and AddYunTaoLog sends dc as
                // an empty string; clientType stays at the default 3.
                AddYunTaoLog(null, fty, "", ctid, report.deviceCode, JsonHelper.JsonSerializerByObj(report, false));
            }
        }

        /// <summary>
        /// 应用-点击、生命周期
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fty"></param>
        /// <param name="ctid"></param>
        /// <param name="logVer">1.7：common的其他类型，比如click，lifecycle；2.0：pc通用版本和tv专用上报</param>
        public static void appInfoToReport(string id, string fty, string ctid, string logVer)
        {
            // A blank id skips the report. Unlike the play reporters, this leaves
            // YunTaoCommon.playInfo as it is, so the record still picks up device fields from the
            // last stored playback.
            if (!string.IsNullOrWhiteSpace(id))
            {
                PlayInfoByYunTao report = new PlayInfoByYunTao
                {
                    id = id,
                    operatorTime = DateTimeHelper.GetCurrentTimestamp(true),
                    logVersion = logVer
                };

                AddYunTaoLog(null, fty, "", ctid, "", JsonHelper.JsonSerializerByObj(report, false));
            }
        }

        /// <summary>
        /// 版本管理-日志埋点
        /// </summary>
        /// <param name="ctidSuffix"></param>
        /// <param name="ctname"></param>
        public static void AddYunTaoLogByAction(string ctidSuffix, string ctname)
        {
            // Sends a leaner record with no request fields and no playInfo overrides: only ph, pt,
            // ctid and the action name as et, plus the common fields that SendYunTaoLog adds.
            try
            {
                if (YunTaoCommon.baseUrl.Contains("beta") || YunTaoCommon.baseUrl.Contains("d-vcp") || YunTaoCommon.baseUrl.Contains("t-vcp"))
                {
                    return;
                }

                // When no role prefix is set, it is set to "00" and the report goes on with it.
                if (string.IsNullOrWhiteSpace(yuntaoRolePrefix))
                {
                    yuntaoRolePrefix = "00";
                    Console.WriteLine("yuntaoRolePrefix=null，云涛埋点没有定义角色！");
                    LogHelper.WriteLog("yuntaoRolePrefix=null，云涛埋点没有定义角色！", LogType.Info);
                }

                // With the role prefix still blank, the check above makes it 00, so suffix 01
                // gives ctid CEP0001.
                YunTaoLogModel yunTaoLogModel = new YunTaoLogModel
                {
                    v = "1.7",
                    ph = LoginUserModel.phone ?? "",
                    pt = DateTime.Now.ToString("yyyyMMdd-HHmmss.fff"),
                    ctid = yuntaoPrefix + yuntaoRolePrefix + ctidSuffix,
                    et = ctname,

                };

                SendYunTaoLog(yunTaoLogModel);
            }
            catch (Exception ex)
            {
                Console.WriteLine("AddYunTaoLogByAction云涛埋点上报异常：" + ex.ToString());
                LogHelper.WriteLog("AddYunTaoLogByAction云涛埋点上报异常：" + ex.ToString(), LogType.Error);
            }
        }



        /// <summary>
        /// Builds a separate model with logVersion 2.0 and clientType 3 on a background task and
        /// posts it under the same message id as the other reports; this post carries no MD5 and no
        /// timestamp.
        /// </summary>
        public static void SendJpushYunTaoLog(object obj)
        {
            AsyncExecuteHelper.CreateTask("极光云涛埋点上报", () =>
            {
                JpushYunTaoLogModel jpushYunTaoLogModel = new JpushYunTaoLogModel();
                lock (jpushYunTaoLogModel)
                {
                    if (jpushYunTaoLogModel == null)
                    {
                        return;
                    }
                    // A fresh GUID without dashes, 32 hex digits, serves as the request id.
                    jpushYunTaoLogModel.reqId = System.Guid.NewGuid().ToString().Replace("-", "");
                    jpushYunTaoLogModel.ph = LoginUserModel.phone ?? "";
                    jpushYunTaoLogModel.operateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                    jpushYunTaoLogModel.channel = YunTaoCommon.appChannel;
                    jpushYunTaoLogModel.brand = "";
                    jpushYunTaoLogModel.model = YunTaoCommon.appOSName;
                    jpushYunTaoLogModel.osVersion = YunTaoCommon.appOSVersion;
                    jpushYunTaoLogModel.clientType = 3;
                    jpushYunTaoLogModel.vs = YunTaoCommon.appVersion;
                    jpushYunTaoLogModel.appId = YunTaoCommon.appId;
                    jpushYunTaoLogModel.logVersion = "2.0";
                    jpushYunTaoLogModel.currentSystemName = ComputerSignHelper.GetOSName();
                    jpushYunTaoLogModel.et = obj;
                    var transport = JsonHelper.JsonSerializerByObj(jpushYunTaoLogModel, false);
                    transport = "[" + transport + "]";

                    // Encrypted with the same key pair that SendYunTaoLog uses.
                    var aesString = AESHelper.AESEncrypt(transport, NetConfig.yuntaoKey, NetConfig.yuntaoSec);
                    HttpMgr.SendPostNormal(S_PeltaroPCMsg._ID, S_PeltaroPCMsg._URL, aesString, transport);
                }
            });
        }

        /// <summary>
        /// 崩溃\挂死上报
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> ExceptionReport(DumpType dumpType, string createTime, string stackInfo,string uploadTime)
        {
            // result is never changed, so the task always completes with true, and exceptions are
            // swallowed; with no await, the body runs synchronously on the caller's thread.
            var result = true;
            try
            {
                var exceptionInfo = new ExceptionInfoByYunTao
                {
                    DumpType=dumpType.ToString(),
                    reason = stackInfo,
                    operatorTime = createTime,
                    id = Guid.NewGuid().ToString(),
                    logVersion = "1.8"
    };
                // Sent with fty 80001 and the ctid mapped from dumpType; DumpType in the JSON is
                // the enum name, Hang or Crash.
                YunTaoLogHelper.AddYunTaoLog(null, "80001", "", ctids[dumpType], "", JsonHelper.JsonSerializerByObj(exceptionInfo, false));
            }
            catch(Exception)
            {

            }
            return result;
        }

        /// <summary>
        /// Key type of ctids; each member needs an entry there, or ExceptionReport's lookup throws
        /// and its catch hides the error.
        /// </summary>
        public enum DumpType
        {
            Hang,
            Crash,
        }

        public static void SendDecoderLog(string fty, string ctid, string etc)
        {
            AsyncExecuteHelper.CreateTask("极光云涛埋点上报", () =>
            {
                // Runs AddYunTaoLog off the caller's thread, with clientType 5 and etc passed as
                // et.
                AddYunTaoLog(null, fty, "", ctid, "", etc, 5);
            });
        }
    }

    /// <summary>
    /// Process-wide values read whenever a record is built. baseUrl starts from
    /// NetConfig.yuntaoBaseUrl, Init sets cpuName and graphicsBoardsName, and the play and tree
    /// reporters set playInfo.
    /// </summary>
    public class YunTaoCommon
    {
        public static string appId;
        public static int appType;
        public static string appVersion;
        public static string appChannel;
        public static string appAdreessIP;
        public static string appMacId;
        public static string appResolutionRatio;
        public static string appScreenSize;
        public static string appOSName; //扩展字段，云涛未定义
        public static string appOSVersion; //扩展字段，云涛未定义

        public static string cpuName;
        public static string graphicsBoardsName;
        public static int networkType;

        //清晰铺满窗口
        public static ResolutionTypeEnum defaultSettingResolution;
        public static string mobileName;
        public static string baseUrl = NetConfig.yuntaoBaseUrl;
        /// <summary>
        /// Last UserInfor stored by playInfoToReport or treeInfoToReport; while it is non-null,
        /// AddYunTaoLog copies its device fields into each record.
        /// </summary>
        public static UserInfor playInfo;

    }

    /// <summary>
    /// Payload of SendJpushYunTaoLog; et holds the caller's object as given, and the initialized
    /// members default to empty strings.
    /// </summary>
    public class JpushYunTaoLogModel
    {
        public string reqId;
        public string ph { get; set; } = "";
        public string operateTime;
        public string channel;
        public string brand;
        public string model;
        public string osVersion;
        public int clientType;
        public string vs { get; set; } = "";
        public string appId { get; set; } = "";
        public string logVersion { get; set; } = "";
        public string currentSystemName { get; set; } = "";

        public object et { get; set; } = "";
    }

    /// <summary>
    /// Body of ExceptionReport's et, with DumpType holding the enum name as text.
    /// </summary>
    public class ExceptionInfoByYunTao
    {
        public string DumpType="";
        public string reason = "";
        public string operatorTime = "";
        public string id = "";
        public string logVersion = "";
    }

    /// <summary>
    /// Body of the play, tree and app reports; each reporter sets only some members, and the rest
    /// stay null.
    /// </summary>
    public class PlayInfoByYunTao
    {
        public string id { get; set; }
        public string reqId { get; set; }
        public string deviceCode { get; set; }
        public string deviceSource { get; set; }
        public string fwVersion { get; set; }
        public string operatorTime { get; set; }
        public string reason { get; set; }
        public string mediaType { get; set; }
        public string logVersion { get; set; }
        public string regionId { get; set; }
        public string treeType { get; set; }
        public string gridNum { get; set; }
    }
}
