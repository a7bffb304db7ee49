/*
 * Holds several workbench response models side by side: the sub-account list and sub-account
 * roles, user device and online counts, the user's alert total, the cascade platform total and
 * package order counts. Each pairs a request ID with a URL under _proURLs and the fields read from
 * the reply. The models are independent; none calls another or shares state.
 */
using IModelDataHandle.ResponseModel;
using System;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes.WorkBench
{
    public class S_GetSubAccountList : NetDataBase
    {
        public static string _ID = "getSubAccountList";
        public static string _URL = _proURLs + "/user/getSubAccountList";
        public List<SubAccountInfo> data;

    }

    public class SubAccountInfo//子账号信息
    {
        public string subAccount;
        public string name;
        public string roleName;

    }

    public class S_GetSubAccountRoles : NetDataBase
    {
        public static string _ID = "getSubAccountRoles";
        public static string _URL = _proURLs + "/user/getSubAccountRoles";
        public List<string> data;

    }

    public class S_GetUserDeviceCount : NetDataBase
    {
        public static string _ID = "getUserDeviceCount";
        public static string _URL = _proURLs + "/device/getUserDeviceCount";
        public UserDeviceCountRespDto data;
    }

    public class UserDeviceCountRespDto
    {
        /// <summary>
        /// Counts are long and updateTime stays a raw string; no parsing happens here.
        /// </summary>
        public long deviceCount;
        public long onlineCount;
        public string updateTime;
    }

    public class S_GetUserAlertTotal : NetDataBase
    {
        public static string _ID = "getUserAlertTotal";
        public static string _URL = _proURLs + "/alert/alertinfo/getUserAlertTotal";
        /// <summary>
        /// The alert total comes back as a bare number in data rather than as a wrapped object.
        /// </summary>
        public long data;


    }
    /// <summary>
    /// 获取级联平台列表
    /// </summary>
    public class S_GetCascadeList : NetDataBase
    {
        public static string _ID = "getCascadeList";
        public static string _URL = _proURLs + "/cascade/getCascadeList";

        /// <summary>
        /// Only the total is mapped; the reply's platform entries have no field here.
        /// </summary>
        public Int32 total;

    }

    /// <summary>
    /// 获取套餐数量
    /// </summary>
    public class S_SelectOrderNum : NetDataBase
    {
        public static string _ID = "selectOrderNum";
        public static string _URL = _proURLs + "/orderPro/package/selectOrderNum";

        public NetDataOrderNum data;


    }

    public class NetDataOrderNum
    {
        /// <summary>
        /// Cloud and AI counts come as pairs of a total and a not-used figure.
        /// </summary>
        public Int32 cloudTotal;

        public Int32 cloudNotUsed;

        public Int32 aiTotal;

        public Int32 aiNotUsed;
    }
}
