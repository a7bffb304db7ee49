/*
 * Describes the querySingleDevice request and its SingleDevice record. onlineStatus, cloudStatus
 * and bandStatus are Nullable<bool> and picCloudStatus is Nullable<int>, so a value the reply left
 * out reads as null rather than false or 0, while deviceSource, fwVersion, sourceTypeFlag and
 * videoIsDisable read 0 when absent. categoryId starts as an empty string.
 */
using System;
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_QuerySingleDevice : NetDataBase
    {
        //查询单个设备
        public static string _ID = "querySingleDevice";
        public static string _URL = NetDataBase._proURLs + "/device/querySingleDevice";

        public SingleDevice data;
    }

    public class SingleDevice
    {
        public string deviceCode;
        public string deviceName;
        public string deviceType;
        public string location;
        public string factoryId;
        public string latitude;//纬度
        public string longitude;//经度
        public Nullable<bool> onlineStatus;
        public Nullable<bool> cloudStatus;
        public Nullable<int> picCloudStatus; //图片云状态 0 未过期 ，1已过期 ，2未开通
        public Nullable<bool> bandStatus;
        public int deviceSource; // 是否云盒子乐橙子设备, 1云盒子 100乐橙, 101海纳
        public int fwVersion; // 固件版本：1.0,  2.0,  3.0
        public int sourceTypeFlag; // 设备类型：1-摄像头；2-NVR
        public string categoryId = "";
        public int videoIsDisable; // 设备视频屏蔽状态 1是 2否
    }
}
