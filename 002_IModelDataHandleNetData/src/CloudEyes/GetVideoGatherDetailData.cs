/*
 * Describes the orderPro getVideoGatherDetailData request; its data gives a total, base and smart
 * counts, and a per-package breakdown list. The breakdown list and the package name strings start
 * non-null, so a reply without them still iterates as zero entries.
 */
using System.Collections.Generic;

namespace IModelDataHandle.NetData.CloudEyes
{
    public class VideoGatherDetailRespDto
    {
        public int baseNum;
        public int smartNum;
        public string costPackageSourceType = "";
        public string costPackageName = "";
    }

    public class GetVideoGatherDetailData
    {
        public int totalNum;
        public int videoBaseNum;
        public int videoSmartNum;
        public List<VideoGatherDetailRespDto> videoGatherDetail = new List<VideoGatherDetailRespDto>();
    }

    public class S_GetVideoGatherDetailData : NetDataBase
    {
        public static string _ID = typeof(S_GetVideoGatherDetailData).ToString();
        public static string _URL = NetDataBase._proURLs + "/orderPro/package/getVideoGatherDetailData";

        public GetVideoGatherDetailData data;
    }
}
