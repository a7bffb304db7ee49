/*
 * Response model for the user's cascade info, returning CascadeCodeInfo entries in
 * cascadeCodeInfoList.
 */
using IModelDataHandle.ResponseModel;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetUserCascadeInfo : NetDataBase
    {
        public static string _ID = "getUserCascadeInfo";
        public static string _URL = _proURLs + "/user/getUserCascadeInfo";
        public List<CascadeCodeInfo> cascadeCodeInfoList;
    }
}
