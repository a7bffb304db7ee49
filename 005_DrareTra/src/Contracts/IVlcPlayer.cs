/*
 * Defines the playback-source enum and the contract each player wrapper implements. PlayType
 * numbers Live 0, LocalRecord 1, SDCard 2 and Cloud 3, and both Reset and Play default to Live.
 * The interface covers setup through Init with a handle and two callbacks, play control, picture
 * adjustment, volume and mute, snapshots, recording, seeking, rate and frame stepping,
 * watermarking, tag passing and debug output, ending with Dispose.
 */
using System;
using DrareTra.Enums;
using DrareTra.UserInfors;

namespace DrareTra.Contracts
{
    /// <summary>
    /// 播放类型
    /// </summary>
    public enum PlayType
    {
        /// <summary>
        /// 直播
        /// </summary>
        Live = 0,
        /// <summary>
        /// 本地存储
        /// </summary>
        LocalRecord = 1,
        /// <summary>
        /// 存储卡播放
        /// </summary>
        SDCard = 2,
        /// <summary>
        /// 云存储录像回放
        /// </summary>
        Cloud = 3
    }
    public interface IVlcPlayer
    {
        /// <summary>
        /// 地址链接
        /// </summary>
        string Url { get; }
        /// <summary>
        /// 设备信息
        /// </summary>
        UserInfor userInfor { get; set; }
        /// <summary>
        /// stateChangedCallback receives PlayerStateTypeEnum values, and businessCallback takes a
        /// string and an object and returns an object.
        /// </summary>
        void Init(IntPtr handle, Action<PlayerStateTypeEnum> stateChangedCallback, Func<string,  object, object> businessCallback);

        void Reset(PlayType type = PlayType.Live);

        /// <summary>
        /// param is untyped, so each implementation decides what it accepts. bReset defaults to
        /// true and is_upload to 1.
        /// </summary>
        bool Play(object param, PlayType type = PlayType.Live, bool bReset = true, int is_upload = 1);

        void Pause();

        void Stop();

        void VideoSetAspectRatio(int aRatio);

        void VideoSetContrast(float value);

        void VideoSetBrightness(float value);

        void VideoSetHue(float value);

        void VideoSetSaturation(float value);

        float VideoGetContrast();

        float VideoGetBrightness();

        float VideoGetHue();

        float VideoGetSaturation();

        void SetVideoVolume(int value);

        int GetVideoVolume();

        //静音
        void SetMute(bool isMute);

        // 视频截图  保存图片格式 s(.jpg)
        bool VideoTakeSnapShot(string path,string name);
        //高斯模糊
        void VideoGaussianblur(int value);

        bool VideoToggleRecord(string path, string name);

        void Dispose();
        /// <summary>
        /// Two seek overloads: one takes a long, the other a date string.
        /// </summary>
        void setVideoTime(long time);

        void setVideoTime(string date);

        void VideoMediaPlayerSetRate(float rate);

        void VideoNextFrame();

        void setWindowSize(int w, int h);

        long GetDuration();
        int SetTextWatermark(string text, int fontSize);

        /// <summary>
        /// 传递给播放器的一些信息，type对应dll的SetTags中的 vlc_tag_type
        /// </summary>
        /// <param name="key">VLC_SDK_TAG_TYPE</param>
        /// <param name="value"></param>
        void SetTags(string key, object value);

        /// <summary>
        /// 获取调试信息
        /// </summary>
        /// <returns></returns>
        string GetDebugInfo();

        /// <summary>
        /// A general entry point: it takes an action string and an untyped parameter and returns an
        /// untyped result.
        /// </summary>
        object UserAction(string act, object param);
    }
}
