/*
 * Response shape for batch device status: data wraps a list whose entries pair a device ID with an
 * integer status.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_BatchGetDidStatus : NetDataBase
    {
        public BatchGetDidStatus data;
        public static new string _ID = "batchGetDidStatus";
        public static new string _URL = _proURLs + "/vpaas/gateway/batch/batchGetDidStatus";
    }

    public class BatchGetDidStatus
    {
        /// <summary>
        /// Named like _ID and nested one level inside data.
        /// </summary>
        public List<DidStatus> batchGetDidStatus;//销毁状态)返回结果
    }

    public class DidStatus//返回的数据
    {
        public string deviceId;//设备ID
        public int status;
    }
}
