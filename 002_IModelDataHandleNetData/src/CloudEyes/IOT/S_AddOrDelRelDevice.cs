/*
 * Response model for adding or deleting device relevance; on reply, data lists the device codes
 * the server reports as failed.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes.IOT
{
    public class S_AddOrDelRelDevice : NetDataBase
    {
        public static string _ID = "addOrDelRelDevice";
        public static string _URL = _proURLs + "/iot/client/device/relevance/addOrDel";
        public FailDeviceCodes data;
        
    }

    public class FailDeviceCodes
    {
        public List<string> failDeviceCodes;
    }
}
