
/*
 * Request for aipro getAiProRegionDevices; its data is one aiDevicePageRespDto from ResponseModel
 * rather than a list.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetAiProRegionDevices : NetDataBase
    {
        //区域关联设备列表
        public static string _ID = "getAiProRegionDevices";
        public static string _URL = NetDataBase._aiproURLs + "/proRegion/getAiProRegionDevices";

        public ResponseModel.aiDevicePageRespDto data;
    }
}
