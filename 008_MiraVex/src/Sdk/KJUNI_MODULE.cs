/*
 * Numbers two stream modules implicitly: live stream 0, SD card 1.
 */
namespace MiraVex.Sdk
{
    public enum KJUNI_MODULE
    {
        //直播流
        KJuni_live_stream,
        //SD卡流
        KJuni_SDCard,

    }
}
