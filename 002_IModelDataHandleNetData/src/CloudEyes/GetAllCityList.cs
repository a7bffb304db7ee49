/*
 * Describes the appService getAllCityList request and its payload of two CityItem lists. Both
 * lists and every string in CityItem start non-null, so a reply that leaves them out still
 * iterates as empty.
 */
using System.Collections.Generic;
using IModelDataHandle.ResponseModel;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class CityItem
    {
        public int id;
        public string groupCode = "";
        public string regionName = "";
        public int regionLevel;
        public string sname = "";
        public string cityCode = "";
        public string lat = "";
        public string lng = "";
        public string merName = "";
        public string pid = "";
        public string postalCode = "";
        public string provinceCode = "";
        public string spelling = "";
    }
    public class S_GetAllCityListResp
    {
        public List<CityItem> cityList = new List<CityItem>();
        public List<CityItem> hotCityList = new List<CityItem>();
    }
    public class S_GetAllCityList : NetDataBase
    {
        /// <summary>
        /// _ID is the namespace-qualified type name,
        /// IModelDataHandle.NetData.CloudEyes.S_GetAllCityList.
        /// </summary>
        public static string _ID = typeof(S_GetAllCityList).ToString();
        public static string _URL = NetDataBase._proURLs + "/appService/manage/getAllCityList";

        public S_GetAllCityListResp data;
    }
}
