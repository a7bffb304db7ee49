/*
 * Describes the alert calls, one class per call, each pairing a static _ID with a static _URL made
 * by appending a path to the inherited _proURLs. Most classes add a data field whose type is the
 * payload shape, built from the DTOs here or from IModelDataHandle.ResponseModel.AlertInfo.
 * Several classes reuse another class's URL and set _ID to typeof(...).ToString(), the full type
 * name, so one endpoint is listed under several distinct identifiers.
 */
using System.Collections.Generic;
using IModelDataHandle.ResponseModel.AlertInfo;

namespace IModelDataHandle.NetData.CloudEyes.AlertInfo
{
    public class S_GetAlertInfoCountV3 : NetDataBase
    {
        public static string _ID = "getAlertInfoCountV3";

        public static string _URL = _proURLs + "/alert/alertinfo/getAlertInfoCountV3";

        public MsgNotReadTotalCountDto data;
    }

    public class S_GetAlertInfoDetailV3 : NetDataBase
    {
        public static string _ID = "getAlertInfoDetailV3";

        public static string _URL = _proURLs + "/alert/alertinfo/getAlertInfoDetailV3";

        public AlertInfoDetailDto data;
    }

    public class S_GetAiAlertInfoList : NetDataBase
    {
        public static string _ID = "getAiAlertInfoList";

        public static string _URL = _proURLs + "/alert/alertinfo/getAiAlertInfoList";

        /// <summary>
        /// The paging fields sit beside the list. total is long while pageSize and pageNo are int,
        /// so a total above int.MaxValue still fits.
        /// </summary>
        public List<AlertInfoDto> data;
        public int pageSize;
        public int pageNo;
        public long total;
    }

    public class S_GetAlertInfoListV3 : NetDataBase
    {
        public static string _ID = "getAlertInfoListV3";

        public static string _URL = _proURLs + "/alert/alertinfo/getAlertInfoListV3";

        public List<AlertInfoDto> data;
        public int pageSize;
        public int pageNo;
        public long total;
    }

    public class S_GetAlertReceiveSwitchList : NetDataBase
    {
        public static string _ID = "getAlertReceiveSwitchList";

        public static string _URL = _proURLs + "/alert/alertinfo/getAlertReceiveSwitchList";

        /// <summary>
        /// The switch list comes wrapped in an AlertSwtich object rather than as a bare list.
        /// </summary>
        public AlertSwtich data;
    }

    public class AlertSwtich
    {
        public List<AlertSwitchList> alertSwitchList;
    }

    public class AlertSwitchList
    {
        public int alertType;
        public int status;
        public string alertName;
    }



    public class S_GetImgByIds : NetDataBase
    {
        public static string _ID = "getImgByIds";

        public static string _URL = _proURLs + "/alert/alertinfo/getImgByIds";

        /// <summary>
        /// Unlike the other single-item calls, the payload is a string-to-string map rather than a
        /// DTO.
        /// </summary>
        public Dictionary<string, string> data;
    }



    public class S_GetIotAlertInfo : NetDataBase
    {
        public static string _ID = "getIotAlertInfo";

        public static string _URL = _proURLs + "/alert/alertinfo/getIotAlertInfo";

        public IOTAlertInfoDetailDto data;
    }

    public class S_GetIotAlertInfoForPopup : NetDataBase
    {
        /// <summary>
        /// This gives the full type name,
        /// IModelDataHandle.NetData.CloudEyes.AlertInfo.S_GetIotAlertInfoForPopup, so it never
        /// equals "getIotAlertInfo" even though the URL is the same.
        /// </summary>
        public static string _ID = typeof(S_GetIotAlertInfoForPopup).ToString();

        public static string _URL = _proURLs + "/alert/alertinfo/getIotAlertInfo";

        public IOTAlertInfoDetailDto data;
    }

    public class IOTAlertInfoDetailDto
    {
        /// <summary>
        /// treeType starts at -1 and the next two strings start empty, rather than at 0 and null,
        /// so those are the values read when nothing assigns them.
        /// </summary>
        public int treeType = -1;
        public string soundFileUrl = "";
        public string keyword = "";
        public string id;
        public string deviceName;
        public string deviceCode;
        public string content;
        public string createTime;
        public string iotIcon;
        public List<string> deviceTreeLocation;
        public string longitude;
        public string latitude;
        public List<FriendDeviceInfoDto> friendDeviceInfoList;
        public int antiBullyType;
        public string snapImg;
    }

    public class FriendDeviceInfoDto
    {
        public string deviceName;
        public string deviceCode;
        public string snapImgUrl;
        /// <summary>
        /// Nullable, so a missing source reads as null and is not confused with source 0.
        /// </summary>
        public int? deviceSource;
        public bool onlineStatus;
        public int treeType;
    }

    /// <summary>
    /// Inherits data, pageSize, pageNo and total from S_GetAiAlertInfoList. Its static _ID and _URL
    /// hide the base ones, so S_GetIotAlertInfoList._ID yields "getIotAlertInfoList", while access
    /// through the base type name still yields "getAiAlertInfoList".
    /// </summary>
    public class S_GetIotAlertInfoList : S_GetAiAlertInfoList
    {
        public static string _ID = "getIotAlertInfoList";
        public static string _URL = _proURLs + "/alert/alertinfo/getIotAlertInfoList";
    }



    public class S_GetTabAlertTypeList : NetDataBase
    {
        public static string _ID = "getTabAlertTypeList";

        public static string _URL = _proURLs + "/alert/conf/getTabAlertTypeList";

        public List<AlertTabInfo> data;
    }

    public class S_GetTabAlertTypeListForOutput : NetDataBase
    {
        /// <summary>
        /// This class and S_GetTabAlertTypeListForAllType reuse S_GetTabAlertTypeList's URL; their
        /// type-name _IDs keep all three separable.
        /// </summary>
        public static string _ID = typeof(S_GetTabAlertTypeListForOutput).ToString();
        public static string _URL = _proURLs + "/alert/conf/getTabAlertTypeList";
        public List<AlertTabInfo> data;
    }

    public class S_GetTabAlertTypeListForAllType : NetDataBase
    {
        public static string _ID = typeof(S_GetTabAlertTypeListForAllType).ToString();
        public static string _URL = _proURLs + "/alert/conf/getTabAlertTypeList";
        public List<AlertTabInfo> data;
    }

    public class S_GetSnapImgV4 : NetDataBase
    {
        public static string _ID = "getSnapImgV4";

        public static string _URL = _proURLs + "/alert/alertinfo/getSnapImgV4";

        public SnapImgDetail data;
    }

    public class SnapImgDetail : NetDataBase
    {
        public string catchPatImageUrl;
        public string catchMediaUrl;
    }

    public class S_GetSnapImgV4ForSwitchPage : NetDataBase
    {
        /// <summary>
        /// Same pattern: a type-name _ID on the getSnapImgV4 URL, distinct from "getSnapImgV4" and
        /// from S_GetSnapImgV4ForMessageDetail.
        /// </summary>
        public static string _ID = typeof(S_GetSnapImgV4ForSwitchPage).ToString();

        public static string _URL = _proURLs + "/alert/alertinfo/getSnapImgV4";

        public SnapImgDetail data;
    }

    public class S_GetSnapImgV4ForMessageDetail : NetDataBase
    {
        public static string _ID = typeof(S_GetSnapImgV4ForMessageDetail).ToString();

        public static string _URL = _proURLs + "/alert/alertinfo/getSnapImgV4";

        public SnapImgDetail data;
    }

    public class S_UpdateAlertReceiveSwitch : NetDataBase
    {
        /// <summary>
        /// No data field is declared, so this update call carries only its identifier and URL.
        /// </summary>
        public static string _ID = "updateAlertReceiveSwitch";

        public static string _URL = _proURLs + "/alert/alertinfo/updateAlertReceiveSwitch";
    }
}
