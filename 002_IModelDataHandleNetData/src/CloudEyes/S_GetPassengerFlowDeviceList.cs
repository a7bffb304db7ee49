/*
 * Response model for the paged passenger-flow device query under _aiproURLs, returning a PageDto
 * in data.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetPassengerFlowDeviceList : NetDataBase
    {
        public static string _ID = "getPassengerFlowDeviceList";
        public static string _URL = _aiproURLs + "/passengerFlow/queryDeviceByPage";
        public PageDto data;
    }
}
