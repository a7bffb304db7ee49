/*
 * Describes the gb getGbDeviceNvrDetail request and its detail record, which nests
 * NvrDeviceInfoDTO for the linked NVR. Numeric ids, types and status are Nullable, so absence
 * reads as null.
 */
using System;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetGbDeviceNvrDetail : NetDataBase
    {
        public static string _ID = "getGbDeviceNvrDetail";
        public static string _URL = NetDataBase._proURLs + "/devicePro/gb/getGbDeviceNvrDetail";

        public GetGbDeviceNvrDetailDto data;
    }

    public class GetGbDeviceNvrDetailDto
    {
        /// <summary>
        /// id is Nullable&lt;long&gt;, wider than the int ids used elsewhere.
        /// </summary>
        public Nullable<long> id;
        public string workOrderNo;
        public string installPhone;
        public string bindPhone;
        public string factoryCode;
        public string factoryName;
        public Nullable<int> deviceType;
        public Nullable<int> cameraType;
        public string deviceCode;
        public string deviceGbId;
        public Nullable<int> status;
        public string policeCode;
        public string policeName;
        public string location;
        public string longitude;
        public string latitude;
        public NvrDeviceInfoDTO nvrDeviceInfo;
        /// <summary>
        /// The three timestamps are plain DateTime, not nullable, so an unset one reads as
        /// DateTime.MinValue instead of null.
        /// </summary>
        public DateTime createTime;
        public DateTime updateTime;
        public DateTime completedTime;
    }
    public class NvrDeviceInfoDTO
    {
        public string nvrCode;
        public string nvrGbId;
        public string nvrName;
        public string portNum;
        public Nullable<int> encPassword;
    }
}
