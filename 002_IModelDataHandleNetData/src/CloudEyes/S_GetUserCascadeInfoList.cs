/*
 * Response model for the user cascade info list under the cascade path; data is a CasacdeCodeNew.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetUserCascadeInfoList : NetDataBase
    {
        public static string _ID = "getUserCascadeInfoList";
        public static string _URL = _proURLs + "/cascade/getUserCascadeInfoList";
        public CasacdeCodeNew data;
    }
}
