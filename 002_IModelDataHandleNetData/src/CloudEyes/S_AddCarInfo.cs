/*
 * Request for the aipro car addCarInfo path, with no payload field declared.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_AddCarInfo : NetDataBase
    {
        public static string _ID = "addCarInfo";
        public static string _URL = NetDataBase._aiproURLs + "/car/addCarInfo";
    }
}
