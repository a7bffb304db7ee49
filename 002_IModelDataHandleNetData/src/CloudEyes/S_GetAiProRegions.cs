/*
 * Request for aipro getAiProRegions; data is a list of AICusRegionDto from the ResponseModel
 * namespace.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetAiProRegions : NetDataBase
    {
        public static string _ID = "getAiProRegions";
        public static string _URL = NetDataBase._aiproURLs + "/proRegion/getAiProRegions";

        public List<ResponseModel.AICusRegionDto> data;
    }
}
