/*
 * Request built on _BaseURLs with a full gw vcpproOpen path instead of _proURLs; data is a list of
 * NetDataGetDict.
 */
using System.Collections.Generic;
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetDict : NetDataBase
    {
        public static string _ID = "getDict";
        public static string _URL = NetDataBase._BaseURLs + "/gw/vcpproOpen/commonPro/getDict";

        public List<NetDataGetDict> data;
    }
}
