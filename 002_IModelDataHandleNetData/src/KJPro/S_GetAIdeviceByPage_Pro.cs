/*
 * Paged AI device query. The whole page arrives in data as a GetAIDataModelList.
 */
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.KJPro
{
    public class S_GetAIdeviceByPage_Pro : NetDataBase
    {
        public GetAIDataModelList data;

        public static new string _ID = "getAIdeviceByPage";
        public static new string _URL = _proURLs + "/ai/getAIdeviceByPage";
    }
}
