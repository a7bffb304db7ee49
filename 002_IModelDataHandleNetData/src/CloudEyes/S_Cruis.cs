/*
 * Batch cruise request endpoint, plus RequestDevice2, a payload that carries a list of device IDs.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_Cruis : NetDataBase
    {
        public static new string _ID = "cruis";
        public static new string _URL = _proURLs + "/vpaas/gateway/batch/cruis";
    }

    public class RequestDevice2
    {
        public List<string> deviceIds {
            get;
            set;
        }//设备ID状态)
    }
}
