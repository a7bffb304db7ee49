/*
 * Response model for the car picture list under _aiproURLs, returning picture entries in body
 * along with total, num, deviceCode and a sortArr list.
 */
using IModelDataHandle.ResponseModel;
using System;
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GetPictureList : NetDataBase
    {
        public static string _ID = "getPictureList";
        public static string _URL = _aiproURLs + "/car/getPictureList";
        public Int32 total;
        public Int32 num;
        public string deviceCode;
        public List<string> sortArr;
        public List<PicInfo> body;
    }
}
