/*
 * Writes categorized, timestamped log lines to daily text files and masks fields of HTTP responses
 * before they are logged. WriteLog picks a file name from the entry's LogType and the level
 * setting, then queues a thread-pool task that formats the line and appends it under a shared
 * lock. For HttpInfo entries it passes the URL and response body to EncrptLogContent. That method
 * matches the URL path to a per-endpoint Encrypt… routine, which parses the JSON and replaces
 * chosen fields. Each field is either wrapped by RetEncrptMsg or, for icon fields, set to an empty
 * string. The static fields level and _writeProgramLog are read when an entry is written, so
 * setLevel and EnableProgramLog affect every later call.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DrareTra.Net;

namespace DrareTra.Helpers
{
    /// <summary>
    /// Every member is static, so every caller in the process shares one lock, one level setting
    /// and one program-log switch.
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// Lock taken by each queued write task, so only one task at a time opens and appends to a
        /// log file.
        /// </summary>
        private static object _obj = new object();
        public static int port = 15535;
        /// <summary>
        /// Zero lets the PlayerDebug, PlayerInfo, PlayerWarning and Protocol entries through; any
        /// other value makes WriteLog drop them before a task is queued.
        /// </summary>
        public static int level = 0;

        #region config
        /// <summary>
        /// Returns true only when the IsDebug key under the PlayerSetting section of AppName.ini
        /// holds exactly "1". A missing key, "0", " 1" or "true" all give false.
        /// </summary>
        public static bool IsDebugFromConfigSetting()
        {
            // Cuts the add-in subfolder out of the base directory so the add-in and the host read
            // the same IniConfig folder. BaseDirectory normally ends in a separator, so
            // "IniConfig" is appended without adding one.
            var iniPath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory.Replace(@"AddIns\VlcPlayerAddin", ""), "IniConfig");
            if (!Directory.Exists(iniPath))
            {
                // The folder is created so the ini path below points into an existing directory
                // even on first run.
                Directory.CreateDirectory(iniPath);
            }
            IniHelper iniHelper = new IniHelper(iniPath + @"\AppName.ini");
            string str_IsDebug = iniHelper.IniReadValue("PlayerSetting", "IsDebug");

            // The comparison is exact and case-sensitive, so only the single character "1" enables
            // debug.
            if (str_IsDebug != "1")
            {
                return false;
            }

            return true;
        }
        #endregion

        public static void setPort(int m_port)
        {
            LogHelper.port = m_port;
        }

        public static void setLevel(int m_level)
        {
            LogHelper.level = m_level;
        }

        /// <summary>
        /// Returns at once and writes in the background, so a caller never waits on file I/O and
        /// never sees a write failure. The file name's date is taken here, at call time. The
        /// timestamp inside the line is taken later, when the task runs. httpUrl and httpResult are
        /// used only for HttpInfo, and only when both are non-blank.
        /// </summary>
        public static void WriteLog(string msg, LogType type = LogType.Info, string httpUrl = "", string httpResult = "")
        {
            string logFile = "";
            // Player debug, info and warning entries go to the "_player" file only while level is
            // 0. Otherwise logFile stays empty and the method returns below.
            if (type == LogType.PlayerDebug || type == LogType.PlayerInfo || type == LogType.PlayerWarning)
            {
                if (level == 0)
                {
                    logFile = DateTime.Now.ToString("yyyyMMdd") + "_player";
                }
            }
            else if (type == LogType.PlayerManMade || type == LogType.PlayerError)
            {
                // Manual and error player entries ignore level, so they reach the "_player" file
                // whatever setLevel was given.
                logFile = DateTime.Now.ToString("yyyyMMdd") + "_player";
            }
            else if (type == LogType.SystemInfo)
            {
                // System, web and time entries each get their own file, named by the date stamp
                // plus a suffix. For example, a WebInfo entry goes to the "yyyyMMdd_web.txt" file
                // for the current day.
                logFile = DateTime.Now.ToString("yyyyMMdd") + "_system";
            }
            else if (type == LogType.WebInfo)
            {
                logFile = DateTime.Now.ToString("yyyyMMdd") + "_web";
            }
            else if (type == LogType.TimeInfo)
            {
                logFile = DateTime.Now.ToString("yyyyMMdd") + "_time";
            }
            else if (type == LogType.Protocol)
            {
                // Protocol entries share the plain dated file with the default types, but only
                // while level is 0.
                if (level == 0)
                {
                    logFile = DateTime.Now.ToString("yyyyMMdd");
                }
            }
            else
            {
                // Every other type goes to the plain dated file with no suffix, ProgromDebug and
                // HttpInfo included. ProgromDebug is filtered later, inside the task.
                logFile = DateTime.Now.ToString("yyyyMMdd");
            }
            // An empty name is the signal that the entry was suppressed by level.
            if (logFile != "")
            {
                logFile += ".txt";
            }
            else
            {
                // Returning here means suppressed entries never start a task or take the lock.
                return;
            }

            // The write runs on the thread pool. Any exception inside it is swallowed by the catch
            // below, so an entry that fails to encrypt, format or write is simply lost.
            Task.Factory.StartNew(() =>
            {
                // The whole sequence runs under the lock: the program-log check, folder creation,
                // formatting and the append. Two tasks therefore never interleave bytes in the
                // same file.
                lock (_obj)
                {
                    try
                    {


                        // The switch is read when the task runs, not when WriteLog was called. An
                        // EnableProgramLog(false) issued in between still suppresses an already
                        // queued ProgromDebug entry.
                        if (type == LogType.ProgromDebug && !_writeProgramLog)
                        {
                            return;
                        }

                        // Logs go under the host's base directory. When running from the add-in
                        // subfolder, that part of the path is removed so the add-in and the host
                        // share one logs folder.
                        string environmentPath = GetEnvironmentPath();
                        if (environmentPath.Contains(@"\AddIns\VlcPlayerAddin"))
                        {
                            environmentPath = environmentPath.Replace(@"\AddIns\VlcPlayerAddin", "");
                        }
                        string strDirectory = environmentPath + @"\logs\";
                        if (!Directory.Exists(strDirectory))
                        {
                            // The folder is created only when missing. SecurityControllHelper runs
                            // only on that first creation, not on each write.
                            Directory.CreateDirectory(strDirectory);
                            SecurityControllHelper.AddSecurityControll2Folder(strDirectory);
                        }
                        // logFile already ends in ".txt" and carries the date suffix chosen in the
                        // outer method.
                        string strFile = strDirectory + logFile;
                        int pid = Process.GetCurrentProcess().Id;
                        int tid = Thread.CurrentThread.ManagedThreadId;
                        // Module and level text are derived from the type alone. For example,
                        // PlayerError gives module "Player" and level "Error".
                        string module = GetModuleFromType(type);
                        string level = GetLevelFromType(type);

                        // Produces one line per entry: a millisecond timestamp, then the pid,
                        // thread, module and level tags in brackets, then a tab, a colon and the
                        // message, ending in CRLF. An HttpInfo entry with no URL or body keeps
                        // this single-line form.
                        string sendMsg = "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "][pid " + pid.ToString() + "][thread " + tid + "]" + "[" + module + "]" + "[" + level + "]" + "\t: " + msg + "\r\n";
                        // Both the URL and the body must be non-blank. Then a second line with the
                        // masked body follows the message line within the same entry.
                        if (type == LogType.HttpInfo && !string.IsNullOrWhiteSpace(httpUrl) && !string.IsNullOrWhiteSpace(httpResult))
                        {
                            // Called inside the lock. If it logs an error through WriteLog, that
                            // queues a separate task, which waits for the lock rather than
                            // deadlocking this one.
                            string enMsg = EncrptLogContent(httpUrl, httpResult);
                            sendMsg = "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "][pid " + pid.ToString() + "][thread " + tid + "]" + "[" + module + "]" + "[" + level + "]" + "\t: " + msg + "\r\n" + enMsg + "\r\n";
                        }

                        // UTF-8 keeps non-ASCII message text readable. No byte-order mark is
                        // written, because only GetBytes output goes to the file.
                        byte[] bytes = Encoding.UTF8.GetBytes(sendMsg);
                        // OpenOrCreate creates the day's file on its first entry.
                        // FileShare.ReadWrite lets other handles, such as viewers or another
                        // process, keep the file open while this task writes.
                        using (FileStream fs = new FileStream(strFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                        {
                            // Seeking to the end before writing turns OpenOrCreate into an append.
                            // Without it, each entry would overwrite the start of the file.
                            fs.Seek(0, SeekOrigin.End);
                            fs.Write(bytes, 0, bytes.Length);
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
            });
        }

        /// <summary>
        /// Maps a type to the bracketed level tag. Any type not listed, such as HttpInfo, WebInfo
        /// or Protocol, is tagged "Info".
        /// </summary>
        private static string GetLevelFromType(LogType type)
        {
            switch (type)
            {
                case LogType.Debug:
                case LogType.ProgromDebug:
                case LogType.PlayerDebug:
                case LogType.YunTaoInfo:
                    return "Debug";
                case LogType.Warning:
                case LogType.PlayerWarning:
                    return "Warning";
                case LogType.Error:
                case LogType.PlayerError:
                    return "Error";
                // SystemInfo is the only type whose level tag is a category rather than a
                // severity. Its module tag is also "System", so its lines read "[System][System]".
                case LogType.SystemInfo:
                    return "System";
                default:
                    return "Info";
            }
        }

        /// <summary>
        /// Types not listed take their name cut before the last capital I. For example, SystemInfo
        /// gives System, HttpInfo gives Http and YunTaoInfo gives YunTao; a name with no capital I,
        /// such as Protocol, is kept whole.
        /// </summary>
        private static string GetModuleFromType(LogType type)
        {
            // Listed types get fixed module tags. Every other type falls to the name-cutting rule
            // in the default branch.
            switch (type)
            {
                case LogType.PlayerDebug:
                case LogType.PlayerWarning:
                case LogType.PlayerError:
                case LogType.PlayerInfo:
                case LogType.PlayerManMade:
                    return "Player";
                case LogType.Debug:
                case LogType.Warning:
                case LogType.Error:
                case LogType.Info:
                case LogType.InterFace:
                    return "Eyecloud";
                // FunctionInfo would become "Function" under the default rule. This case tags it
                // "InterFace" instead.
                case LogType.FunctionInfo:
                    return "InterFace";
                default:
                    // Searches the enum name as text. For WebInfo the last "I" is at index 3, so
                    // the module tag is "Web".
                    int infoAt = type.ToString().LastIndexOf("I");
                    return infoAt > 0 ? type.ToString().Substring(0, infoAt) : type.ToString();
            }
        }

        #region send log

        private static TcpClient tcpClient;

        private static void ConnectToServer(string host, int port)
        {
            tcpClient = new TcpClient();
            tcpClient.Connect(host, port);
        }

        // 发送数据到服务器
        private static void SendData(string data)
        {
            if (tcpClient != null && tcpClient.Connected)
            {
                NetworkStream stream = tcpClient.GetStream();
                byte[] dataBytes = Encoding.UTF8.GetBytes(data);
                stream.Write(dataBytes, 0, dataBytes.Length);
            }
        }

        public class SendLogMsg
        {
            public int pid { get; set; }
            public int thread { get; set; }
            public string msg { get; set; }
            public string module { get; set; }
            public string level { get; set; }
        }

        public class Msg
        {
            public string Method { get; set; }

            public object content { get; set; }
        }
        #endregion

        #region 处理加密内容
        /// <summary>
        /// Returns the response body with the sensitive fields of known endpoints masked, collapsed
        /// onto one line. An unknown endpoint's body passes through with only its line breaks and
        /// spaces removed.
        /// </summary>
        public static string EncrptLogContent(string httpUrl, string result)
        {
            string enMsg = result;
            // The scheme is removed first, so the first "/" left is the one after the host.
            httpUrl = httpUrl.Replace("https://", "").Replace("http://", "");
            string perHttpUrl = httpUrl.Substring(httpUrl.IndexOf("/"));
            // Only the dispatch is guarded. When a masking routine throws (missing node, wrong
            // JSON shape, unparsable body), the catch logs at Error and enMsg keeps the value it
            // had before that call.
            try
            {
                // Comparisons are ordinal and case-sensitive, so "/gw/proApp/…" and "/gw/proapp/…"
                // are different keys. Each path must match the server's casing exactly.
                if (perHttpUrl == "/gw/vcppro/user/getUserInformation")
                {
                    enMsg = EncryptGetUserInformation(result);
                }
                else if (perHttpUrl == "/gw/vcppro/user/getUserRoles")
                {
                    enMsg = EncryptGetUserRoles(result);
                }
                else if (perHttpUrl == "/gw/proApp/share/device/getShareDeviceList")
                {
                    enMsg = EncryptGetShareDeviceList(result);
                }
                else if (perHttpUrl == "/gw/proapp/user/log/getInfo")
                {
                    enMsg = EncryptUserGetInfo(result);
                }
                else if (perHttpUrl == "/gw/vcppro/user/getSubAccountList")
                {
                    enMsg = EncryptGetSubAccountList(result);
                }
                else if (perHttpUrl == "/gw/vcppro/video/getVideoSecurityCode")
                {
                    // For these endpoints the whole body is wrapped by RetEncrptMsg rather than
                    // selected fields.
                    enMsg = RetEncrptMsg(result);//直接加密
                }
                else if (perHttpUrl == "/gw/vcppro/device/getP2PCode")
                {
                    enMsg = RetEncrptMsg(result);//直接加密
                }
                else if (perHttpUrl == "/gw/vcppro/sigtran/getMediaInfo")
                {
                    enMsg = RetEncrptMsg(result);//直接加密
                }
                else if (perHttpUrl == "/gw/vcppro/cloud/getCloudFileList")
                {
                    enMsg = EncryptGetCloudFileList(result);
                }
                else if (perHttpUrl == "/gw/vcppro/alert/alertinfo/getAlertInfoDetail")
                {
                    enMsg = EncryptGetAlertInfoDetail(result);
                }
                else if (perHttpUrl == "/gw/proapp/face/getFaceListByAccount")
                {
                    enMsg = EncryptGetFaceListByAccount(result);
                }
                else if (perHttpUrl == "/gw/proapp/face/getFaceDetail")
                {
                    enMsg = EncryptGetFaceDetail(result);
                }
                else if (perHttpUrl == "/gw/proapp/face/getFaceControlList")
                {
                    enMsg = EncryptGetFaceControlListNew(result);
                }
                else if (perHttpUrl == "/gw/proapp/face/getAlarmMsg")
                {
                    enMsg = EncryptGetAlarmMsg(result);
                }
                else if (perHttpUrl == "/gw/proapp/face/getAlarmMsgDetail")
                {
                    enMsg = EncryptGetAlarmMsgDetail(result);
                }
                else if (perHttpUrl == "/gw/proapp/car/getCarAlarmMsg")
                {
                    enMsg = EncryptGetCarAlarmMsgNew(result);
                }
                else if (perHttpUrl == "/gw/proapp/car/getCarAlarmMsgDetail")
                {
                    enMsg = EncryptGetCarAlarmMsgDetail(result);
                }
                else if (perHttpUrl == "/gw/proapp/deviceRound/queryDeviceRoundReportXygj")
                {
                    enMsg = EncryptQueryDeviceRoundReportXygj(result);
                }
                else if (perHttpUrl == "/gw/vcppro/alert/alertinfo/getSnapImg")
                {
                    enMsg = EncryptGetSnapImg(result);
                }
                else if (perHttpUrl == "/gw/vcppro/cloud/getFileUrlById")
                {
                    enMsg = EncryptGetFileUrlById(result);
                }
                else if (perHttpUrl == "/gw/vcppro/record/getRecordUrl")
                {
                    enMsg = EncryptGetRecordUrl(result);
                }
                else if (perHttpUrl == "/gw/proapp/RegionalInvasion/getRegion")
                {
                    enMsg = EncryptGetRegion(result);
                }
                else if (perHttpUrl == "/gw/proapp/timePhoto/queryTimePhotoList")
                {
                    enMsg = EncryptQueryTimePhotoList(result);
                }
                else if (perHttpUrl == "/gw/proapp/timePhoto/queryTimePhotoVideo")
                {
                    enMsg = EncryptQueryTimePhotoVideo(result);
                }
                else if (perHttpUrl == "/gw/proapp/media/getUrl")
                {
                    enMsg = EncryptMediaGetUrl(result);
                }
                else if (perHttpUrl == "/gw/proapp/media/getMediaInfo")
                {
                    enMsg = EncryptGetMediaInfo(result);
                }
                else if (perHttpUrl == "/gw/proapp/media/getMediaUrl")
                {
                    enMsg = EncryptGetMediaUrl(result);
                }
                else if (perHttpUrl == "/gw/vcppro/orderPro/package/getPackageByDeviceCode")
                {
                    enMsg = EncryptGetPackageByDeviceCode(result);
                }
                else if (perHttpUrl == "/gw/vcppro/ai/ability/getDeviceAiAbilityList")
                {
                    enMsg = EncryptGetDeviceAiAbilityList(result);
                }
                else if (perHttpUrl == "/gw/vcppro/appService/manage/getAppInfoList")
                {
                    enMsg = EncryptGetAppInfoList(result);
                }
                else if (perHttpUrl == "/gw/vcppro/outter/appList")
                {
                    enMsg = EncryptGetOutAppList(result);
                }
                else if (perHttpUrl == "/gw/vcppro/ai/ability/getAiAbilityListByPC")
                {
                    enMsg = EncryptGetAiAbilityListByPC(result);
                }
            }
            catch (Exception ex)
            {
                //加密日志的异常，都改为Error，便于观察
                WriteLog("关键日志加密处理异常：" + ex.ToString(), LogType.Error);
            }
            //去除http日志中的多余回车、空格符
            enMsg = enMsg.Replace("\r\n", "").Replace("\r", "").Replace("\n", "").Replace(" ", "");
            // Every CR, LF and space has been stripped so the body fits on one log line. The
            // spaces removed include those inside JSON string values, not just the indentation
            // added by JObject.ToString.
            return enMsg;
        }

        #region ---getPackageByDeviceCode

        /// <summary>
        /// Blanks every aiIcon in each array found directly under data. The key names under data
        /// are not known in advance, so they are recovered from the text of data.
        /// </summary>
        private static string EncryptGetPackageByDeviceCode(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                // ToString gives indented JSON, and splitting on commas yields pieces that each
                // start with at most one property name. A comma inside a string value also splits,
                // giving pieces with no usable key.
                string[] texts = jo["data"].ToString().Split(',');
                foreach (string text in texts)
                {
                    try
                    {
                        // Takes the text between the first quote and the colon, minus the closing
                        // quote. For the piece '  "ab": [', the quote is at 2 and the colon at 6,
                        // so Substring(3, 2) gives "ab". A piece without a colon gives a negative
                        // length and throws.
                        string key = text.Substring(text.IndexOf('\"') + 1, text.IndexOf(':') - text.IndexOf('\"') - 2);
                        // Looks only one level under data. A name from a nested object that data
                        // itself lacks gives null and is skipped. A name whose value is not an
                        // array fails the cast and throws.
                        JArray packageAiAbilityList = (JArray)jo["data"][key];
                        if (packageAiAbilityList != null)
                        {
                            foreach (var item in packageAiAbilityList)
                            {
                                string aiIcon = (string)item["aiIcon"];
                                // The icon value is replaced by an empty string rather than
                                // encrypted, so it does not appear in the log at all.
                                item["aiIcon"] = "";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing piece is logged at Info and the loop goes on, so one bad piece
                        // does not stop the other arrays from being blanked.
                        WriteLog("getPackageByDeviceCode::" + ex.Message, LogType.Info);
                    }
                }
                // Serializes the modified tree, and EncrptLogContent then strips its whitespace.
                // When the body parses to no object, the original text is returned.
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getAppInfoList

        /// <summary>
        /// Empties iconUrl on each element of the top-level data array. When data is absent the
        /// body is returned unchanged. When data is not an array, the cast throws to
        /// EncrptLogContent's catch.
        /// </summary>
        private static string EncryptGetAppInfoList(string result)
        {
            string enMsg = result;
            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["data"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string iconUrl = (string)item["iconUrl"];
                        item["iconUrl"] = "";
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getOutAppList

        /// <summary>
        /// Same blanking as EncryptGetAppInfoList, but the array sits at data.list. When data is
        /// absent, the chained indexer throws before the null check runs.
        /// </summary>
        private static string EncryptGetOutAppList(string result)
        {
            string enMsg = result;
            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["data"]["list"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string iconUrl = (string)item["iconUrl"];
                        item["iconUrl"] = "";
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getDeviceAiAbilityList

        /// <summary>
        /// Empties the icon field of each element in the data array.
        /// </summary>
        private static string EncryptGetDeviceAiAbilityList(string result)
        {
            string enMsg = result;
            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["data"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string icon = (string)item["icon"];
                        item["icon"] = "";
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getAiAbilityListByPC
        /// <summary>
        /// Empties aiIcon on each element of the data array, the same rule as the per-key arrays in
        /// EncryptGetPackageByDeviceCode.
        /// </summary>
        private static string EncryptGetAiAbilityListByPC(string result)
        {
            string enMsg = result;
            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["data"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string aiIcon = (string)item["aiIcon"];
                        item["aiIcon"] = "";
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getRegion
        /// <summary>
        /// Wraps both stream addresses under data. A missing or blank field comes back from
        /// RetEncrptMsg unchanged, so only present values are encrypted.
        /// </summary>
        private static string EncryptGetRegion(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string rtspUrl = (string)jo["data"]["rtspUrl"];
                jo["data"]["rtspUrl"] = RetEncrptMsg(rtspUrl);
                string interUrl = (string)jo["data"]["interUrl"];
                jo["data"]["interUrl"] = RetEncrptMsg(interUrl);
                enMsg = jo.ToString();
            }  
            return enMsg;
        }
        #endregion

        #region ---queryTimePhotoList
        /// <summary>
        /// Wraps data.videoUrl. The queryTimePhotoVideo body has the same shape and is handled the
        /// same way below.
        /// </summary>
        private static string EncryptQueryTimePhotoList(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string encrptMsg1 = (string)jo["data"]["videoUrl"];
                jo["data"]["videoUrl"] = RetEncrptMsg(encrptMsg1);
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---queryTimePhotoVideo
        private static string EncryptQueryTimePhotoVideo(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string encrptMsg1 = (string)jo["data"]["videoUrl"];
                jo["data"]["videoUrl"] = RetEncrptMsg(encrptMsg1);
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getUrl
        /// <summary>
        /// The address sits two levels deep, at data.uploadUrlBo.requestURL. A missing uploadUrlBo
        /// makes the chained indexer throw to the outer catch.
        /// </summary>
        private static string EncryptMediaGetUrl(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string requestURL = (string)jo["data"]["uploadUrlBo"]["requestURL"];
                jo["data"]["uploadUrlBo"]["requestURL"] = RetEncrptMsg(requestURL);
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getMediaInfo
        /// <summary>
        /// Wraps data.broadcastMedia.mediaUrl, leaving the rest of broadcastMedia readable.
        /// </summary>
        private static string EncryptGetMediaInfo(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string mediaUrl = (string)jo["data"]["broadcastMedia"]["mediaUrl"];
                jo["data"]["broadcastMedia"]["mediaUrl"] = RetEncrptMsg(mediaUrl);
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getMediaUrl
        /// <summary>
        /// Wraps data.mediaUrl, one level shallower than in EncryptGetMediaInfo.
        /// </summary>
        private static string EncryptGetMediaUrl(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string mediaUrl = (string)jo["data"]["mediaUrl"];
                jo["data"]["mediaUrl"] = RetEncrptMsg(mediaUrl);
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---queryDeviceRoundReportXygj
        /// <summary>
        /// Wraps data.imageUrl of the report.
        /// </summary>
        private static string EncryptQueryDeviceRoundReportXygj(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string imageUrl = (string)jo["data"]["imageUrl"];
                jo["data"]["imageUrl"] = RetEncrptMsg(imageUrl);
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getSnapImg
        /// <summary>
        /// Here data is itself a string, so the whole value is wrapped in place and the rest of the
        /// envelope stays readable.
        /// </summary>
        private static string EncryptGetSnapImg(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string data = (string)jo["data"];
                jo["data"] = RetEncrptMsg(data);
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getFileUrlById
        /// <summary>
        /// This endpoint's url is at the top level, not under data.
        /// </summary>
        private static string EncryptGetFileUrlById(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string url = (string)jo["url"];
                jo["url"] = RetEncrptMsg(url);
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getRecordUrl
        /// <summary>
        /// Wraps data.url.
        /// </summary>
        private static string EncryptGetRecordUrl(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string url = (string)jo["data"]["url"];
                jo["data"]["url"] = RetEncrptMsg(url);
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getCarAlarmMsgDetail
        /// <summary>
        /// Both image fields sit at the top level of the body. Each is wrapped independently.
        /// </summary>
        private static string EncryptGetCarAlarmMsgDetail(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string carImageUrl = (string)jo["carImageUrl"];
                jo["carImageUrl"] = RetEncrptMsg(carImageUrl);

                string BgImageUrl = (string)jo["bgImageUrl"];
                jo["bgImageUrl"] = RetEncrptMsg(BgImageUrl);

                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getCarAlarmMsg
        /// <summary>
        /// Wraps carImageUrl in each element of the data array. Elements without the field get a
        /// null back from RetEncrptMsg.
        /// </summary>
        private static string EncryptGetCarAlarmMsgNew(string result)
        {
            string enMsg = result;

            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["data"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string carImageUrl = (string)item["carImageUrl"];
                        item["carImageUrl"] = RetEncrptMsg(carImageUrl);
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getAlertInfoDetail
        /// <summary>
        /// All five addresses sit under data.params and are wrapped in place. If params is missing,
        /// the first indexer chain throws and none are changed.
        /// </summary>
        private static string EncryptGetAlertInfoDetail(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                jo["data"]["params"]["catchPatImageUrl"] = RetEncrptMsg((string)jo["data"]["params"]["catchPatImageUrl"]);
                jo["data"]["params"]["imageUrl"] = RetEncrptMsg((string)jo["data"]["params"]["imageUrl"]);
                jo["data"]["params"]["bgImageUrl"] = RetEncrptMsg((string)jo["data"]["params"]["bgImageUrl"]);
                jo["data"]["params"]["cloudFileDownUrl"] = RetEncrptMsg((string)jo["data"]["params"]["cloudFileDownUrl"]);
                jo["data"]["params"]["cloudFileIconUrl"] = RetEncrptMsg((string)jo["data"]["params"]["cloudFileIconUrl"]);

                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getCloudFileList
        /// <summary>
        /// The list is the top-level fileList, and only each entry's iconUrl is wrapped.
        /// </summary>
        private static string EncryptGetCloudFileList(string result)
        {
            string enMsg = result;
            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["fileList"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string fileurl = (string)item["iconUrl"];
                        item["iconUrl"] = RetEncrptMsg(fileurl);
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getAlarmMsgDetail
        /// <summary>
        /// Wraps the three image fields at the top level of an alarm detail body.
        /// </summary>
        private static string EncryptGetAlarmMsgDetail(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string imageUrl = (string)jo["imageUrl"];
                jo["imageUrl"] = RetEncrptMsg(imageUrl);

                string CatchPatImageUrl = (string)jo["catchPatImageUrl"];
                jo["catchPatImageUrl"] = RetEncrptMsg(CatchPatImageUrl);

                string BgImageUrl = (string)jo["bgImageUrl"];
                jo["bgImageUrl"] = RetEncrptMsg(BgImageUrl);

                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getAlarmMsg
        /// <summary>
        /// Wraps two image fields on each alarm in data.Alarms. The property name is matched
        /// case-sensitively.
        /// </summary>
        private static string EncryptGetAlarmMsg(string result)
        {
            string enMsg = result;

            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["data"]["Alarms"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string imageUrl = (string)item["imageUrl"];
                        item["imageUrl"] = RetEncrptMsg(imageUrl);

                        string catchPatImageUrl = (string)item["catchPatImageUrl"];
                        item["catchPatImageUrl"] = RetEncrptMsg(catchPatImageUrl);
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region---getFaceControlList
        /// <summary>
        /// Wraps imageUrl on each entry of data.FacesControls.
        /// </summary>
        private static string EncryptGetFaceControlListNew(string result)
        {
            string enMsg = result;

            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["data"]["FacesControls"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string fileurl = (string)item["imageUrl"];
                        item["imageUrl"] = RetEncrptMsg(fileurl);
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getFaceDetail
        /// <summary>
        /// Wraps the single top-level imageUrl.
        /// </summary>
        private static string EncryptGetFaceDetail(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string imageUrl = (string)jo["imageUrl"];
                jo["imageUrl"] = RetEncrptMsg(imageUrl);

                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region ---getFaceListByAccount
        /// <summary>
        /// Wraps imageUrl on each entry of data.FaceGroups.
        /// </summary>
        private static string EncryptGetFaceListByAccount(string result)
        {
            string enMsg = result;

            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["data"]["FaceGroups"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string fileurl = (string)item["imageUrl"];
                        item["imageUrl"] = RetEncrptMsg(fileurl);
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region---getSubAccountList
        /// <summary>
        /// Wraps the subAccount value of each element in data.
        /// </summary>
        private static string EncryptGetSubAccountList(string result)
        {
            string enMsg = result;

            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["data"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string fileurl = (string)item["subAccount"];
                        item["subAccount"] = RetEncrptMsg(fileurl);
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region---getUserInformation
        /// <summary>
        /// Wraps the top-level phone and userName. Other profile fields are left readable.
        /// </summary>
        private static string EncryptGetUserInformation(string result)
        {
            string enMsg = result;
            JObject jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                string phone = (string)jo["phone"];
                jo["phone"] = RetEncrptMsg(phone);

                string userName = (string)jo["userName"];
                jo["userName"] = RetEncrptMsg(userName);

                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region---getShareDeviceList
        /// <summary>
        /// Wraps hostPhoneId on each shared device in data.
        /// </summary>
        private static string EncryptGetShareDeviceList(string result)
        {
            string enMsg = result;

            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["data"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string fileurl = (string)item["hostPhoneId"];
                        item["hostPhoneId"] = RetEncrptMsg(fileurl);
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region---getUserRoles
        /// <summary>
        /// Wraps entPhone on each role entry in data.
        /// </summary>
        private static string EncryptGetUserRoles(string result)
        {
            string enMsg = result;

            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["data"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string fileurl = (string)item["entPhone"];
                        item["entPhone"] = RetEncrptMsg(fileurl);
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }
        #endregion

        #region---getInfo
        /// <summary>
        /// Wraps phone on each entry of data.log.
        /// </summary>
        private static string EncryptUserGetInfo(string result)
        {
            string enMsg = result;

            var jo = (JObject)JsonConvert.DeserializeObject(result);
            if (jo != null)
            {
                var joArray = (JArray)jo["data"]["log"];
                if (joArray != null)
                {
                    foreach (var item in joArray)
                    {
                        string fileurl = (string)item["phone"];
                        item["phone"] = RetEncrptMsg(fileurl);
                    }
                }
                enMsg = jo.ToString();
            }
            return enMsg;
        }

        #endregion

        #endregion

        #region 通用加密方法
        /// <summary>
        /// Returns null, empty and whitespace-only input unchanged, so absent fields stay absent.
        /// Any other text becomes XXTeaHelper.Encrypt output keyed with NetConfig.appsecret, placed
        /// between fixed start and end markers that mark where the encrypted span begins and ends
        /// in a log line.
        /// </summary>
        public static string RetEncrptMsg(string content)
        {
            if (string.IsNullOrWhiteSpace(content)) { return content; }
            string enMsg = "tyyy-enc::" + XXTeaHelper.Encrypt(content, NetConfig.appsecret) + "::dnc-tyyy";
            return enMsg;
        }
        #endregion

        public static void InitSecurityControll()
        {
        }

        /// <summary>
        /// Off by default, so ProgromDebug entries are dropped until EnableProgramLog(true) is
        /// called.
        /// </summary>
        private static bool _writeProgramLog = false;
        public static void EnableProgramLog(bool isEnable)
        {
            _writeProgramLog = isEnable;
        }

        /// <summary>
        /// The AppDomain base directory, which normally ends in a path separator. WriteLog trims
        /// the add-in subfolder from it before appending the logs folder.
        /// </summary>
        public static string GetEnvironmentPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
