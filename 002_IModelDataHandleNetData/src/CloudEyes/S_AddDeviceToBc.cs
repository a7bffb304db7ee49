/*
 * Request for the aipro bc addDeviceToBc path; its data uses the AddDeviceToBC type from
 * ResponseModel.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_AddDeviceToBc : NetDataBase
    {
        public static string _ID = "addDeviceToBc";
        public static string _URL = NetDataBase._aiproURLs + "/bc/addDeviceToBc";

        public IModelDataHandle.ResponseModel.AddDeviceToBC data;
    }
}
