/*
 * Response model for the passenger-flow statistics query under _aiproURLs, with data as an
 * AiFunction.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetPassengerFlowMsg : NetDataBase
    {
        public static string _ID = "getPassengerFlowMsg";
        public static string _URL = _aiproURLs + "/passengerFlow/queryStatistics";
        public AiFunction data;
    }
}
