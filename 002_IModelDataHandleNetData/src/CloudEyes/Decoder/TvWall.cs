/*
 * Describes the TV-wall calls (list, delete, set layout and UpperWallConsume), each as a class
 * with a static _ID and a _URL built on the inherited _proURLs. Only the list call declares a
 * nested payload: a paged TvWallLayoutListRes holding TvWallLayout records.
 */
using System.Collections.Generic;
using System.Text;

namespace IModelDataHandle.NetData.CloudEyes.Decoder
{
    /// <summary>
    /// 获取用户电视墙布局列表
    /// </summary>
    public class TvWallLayoutList : NetDataBase
    {

        public static string _ID = "getLayoutList";

        public static string _URL = _proURLs + "/tvWall/manage/getLayoutList";


        /// <summary>
        /// 用户电视墙布局列表
        /// </summary>

        public TvWallLayoutListRes data;

    }


    /// <summary>
    /// 用户电视墙布局列表实体
    /// </summary>
    public class TvWallLayoutListRes
    {
        /// <summary>
        /// The paging values are strings, not numbers, so they must be parsed before any
        /// arithmetic.
        /// </summary>
        public string pageNo { get; set; }
        public string pageSize { get; set; }
        public string totalCount { get; set; }
        public List<TvWallLayout> list { get; set; }

    }

    public class TvWallLayout
    {
        public string id { get; set; }
        public string userAccount { get; set; }
        public string tvWallName { get; set; }
        /// <summary>
        /// The layout itself is held as a single string rather than a structured object.
        /// </summary>
        public string tvWallLayoutData { get; set; }
        public string creator { get; set; }
        public string createTime { get; set; }
        public string updateTime { get; set; }
        public string consumeNum { get; set; }

    }


    /// <summary>
    /// 删除用户电视墙布局
    /// </summary>
    public class DeleteTvWall : NetDataBase
    {

        /// <summary>
        /// data is typed OrderNum, declared in Decoder.cs in the same namespace, so the result is
        /// read through its counter properties.
        /// </summary>
        public static string _ID = "deleteTvWall";

        public static string _URL = _proURLs + "/tvWall/manage/deleteTvWall";


        /// <summary>
        /// 删除用户电视墙布局成功数
        /// </summary>

        public OrderNum data;

    }


    /// <summary>
    /// 设置布局并返回布局id信息
    /// </summary>
    public class S_SetLayoutInfo : NetDataBase
    {
        public static string _ID = "setTvWallLayout";

        public static string _URL = _proURLs + "/tvWall/manage/setTvWallLayout";
        /// <summary>
        /// The layout id comes back as a long.
        /// </summary>
        public long data;

    }


    /// <summary>
    /// 上墙消耗
    /// </summary>
    public class UpperWallConsume : NetDataBase
    {

        /// <summary>
        /// 上墙消耗
        /// </summary>

        public static string _ID = "upperWallConsume";

        /// <summary>
        /// No data field is declared for this call.
        /// </summary>
        public static string _URL = _proURLs + "/tvWall/manage/upperWallConsume";

    }
}
