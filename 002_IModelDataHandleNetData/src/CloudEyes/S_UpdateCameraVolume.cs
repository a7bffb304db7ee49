/*
 * Request ID and URL for updating camera volume; the reply adds no fields.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_UpdateCameraVolume : NetDataBase
    {
        public static string _ID = "updateCameraVolume";
        public static string _URL = _proURLs + "/device/updateCameraVolume";
    }
}
