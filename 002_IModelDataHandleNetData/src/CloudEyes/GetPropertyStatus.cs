/*
 * Describes the gateway batch propertyStatus request: data names one deviceId and holds a list of
 * PropertyStatu groups, each with its own list of StatusInfo entries. StatusInfo strings start
 * empty, but both lists stay null until assigned, so check each level before iterating.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_PropertyStatus : NetDataBase
    {
        public static string _ID = typeof(S_PropertyStatus).ToString();
        public static string _URL = NetDataBase._proURLs + "/vpaas/gateway/batch/propertyStatus";

        public S_PropertyStatusData data;
    }

    public class S_PropertyStatusData
    {
        public string deviceId;
        public List<PropertyStatu> propertyStatus;
    }

    public class PropertyStatu
    {
        public List<StatusInfo> statusList;
    }

    public class StatusInfo
    {
        public string serialId = "";
        public string name = "";
        public string value = "";
        public string key = "";
        public string desc = "";
    }
}
