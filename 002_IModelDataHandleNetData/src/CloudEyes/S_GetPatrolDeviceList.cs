/*
 * Response model for a paged device-round query under _aiproURLs; its ID is
 * getInspectionDeviceList, not the class name.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetPatrolDeviceList : NetDataBase
    {
        public static string _ID = "getInspectionDeviceList";
        public static string _URL = _aiproURLs + "/deviceRound/queryDeviceRoundDataXygjByPage";
        public PageDto data;
    }
}
