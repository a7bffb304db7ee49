namespace IModelDataHandle.NetData.CloudEyes
{
    public class S_GuideToBind : NetDataBase
    {
        public GuideToBindData data;//返回数据
        public static new string _ID = "guideToBind";
        public static new string _URL = _proURLs + "/orderPro/package/guideToBind";
    }
    public class GuideToBindData
    {
        /// <summary>
        /// Each flag is 1 for yes and 0 for no.
        /// </summary>
        public int is1400;//1:有1400流，0:无1400流
        public int isBuyCloud;//1:已购买普通云存储，0:未购买普通云存储
        public int isBindCloud;//1:已绑定普通云存储，0:未绑定普通云存储
        public int isBuyPicCloud;//1:已购买图片云存储，0:未购买图片云存储
        public int isBindPicCloud;//1:已绑定图片云存储，0:未绑定图片云存储
        /// <summary>
        /// 5 means no AI type was bought.
        /// </summary>
        public int buyAiType;//购买AI类型0:HOME 1:SMART 2:PRO 3:SKYLIGHT 4:PRO_KERNAL 5:无
        public int bindAiType;//绑定AI类型0:HOME 1:SMART 2:PRO 3:SKYLIGHT 4:PRO_KERNAL 5:无
        public int isBuyAiPic;//1:已购买AI存储 0:未购买AI存储
        public int isBindAiPic;//1:已绑定AI存储 0:未绑定AI存储
    }
}
