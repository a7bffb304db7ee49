/*
 * Lays out a device record as a struct of ints followed by pointer-sized nint handles, with only
 * status and license public. Struct fields keep declaration order by default, so reordering them
 * shifts every offset.
 */
using System;

namespace MiraVex.Net
{
    public struct tagDevItem
    {       //往下顺序跟cdev.h一致
        private int type; // 设备类型（Device_Type）
        private int subtype;  //子类型（NVR1 1,HDVR 2,IPC 3）
        public int status;          //当前在线状态
        private int refOut;    //是否是解码器输出类型
        private int getimg;    //是否获取图片
        private int haveptz;   //是否有云台
        private int pos;

        private int stream_count; //设备是多摄像头时表示流个数，否则为0
        //以下仅用于多摄像头设备(例如NVR)
        private int stream_id;
        private int camera_id;

        private nint groupid;
        private nint deviceid;  //　设备序列号
        public nint license;            //序列号的别名
        private nint devicename;
        private nint deviceimgpath;
    }
}
