/*
 * Request for device getCameraVolume; data takes the CameraVolumeRespDto type from the
 * ResponseModel namespace.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetCameraVolume : NetDataBase
    {
        //获取设备音量
        public static string _ID = "getCameraVolume";
        public static string _URL = NetDataBase._proURLs + "/device/getCameraVolume";

        public IModelDataHandle.ResponseModel.CameraVolumeRespDto data;
    }
}
