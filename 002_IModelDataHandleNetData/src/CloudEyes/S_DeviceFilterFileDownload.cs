/*
 * File download endpoint under fileReport. The response's data is read as a single string.
 */
namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_DeviceFilterFileDownload : NetDataBase
    {
        public string data;
        public static new string _ID = "deviceFilterFileDownload";
        public static new string _URL = _proURLs + "/fileReport/fileDownload";
    }
}
