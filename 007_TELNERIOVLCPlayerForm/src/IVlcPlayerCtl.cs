/*
 * Contract for one player tile in a grid. It exposes the tile's id, selection and
 * picture-visibility flags, picture size, current player state, underlying IVlcPlayer and user
 * info, plus events a host subscribes to for state changes, generic callbacks and business calls
 * that return a value.
 */
using System;
using DrareTra.Contracts;
using DrareTra.UserInfors;
namespace TELNERIO.VLCPlayerForm
{
    public interface IVlcPlayerCtl
    {
        int Id { get; set; }
        bool IsPictureShow { get; set; }
        bool IsSelected { get; set; }
        int PictureWidth { get; }
        int PictureHeight { get; }
        DrareTra.Enums.PlayerStateTypeEnum PlayerStateType { get; }
        IVlcPlayer VlcPlayer { get; }
        UserInfor userInfor { get; set; }

        event Action<DrareTra.Enums.PlayerStateTypeEnum> PlayerStateChanged;
        event Action<object, object> CallBackTrigger;
        event Func<string, object, object> BusinessCallback;

        bool PlayUrl(string url);
        void Stop();
        void VideoGaussianblur(int value);
        void InvokePlayerStateChanged(DrareTra.Enums.PlayerStateTypeEnum playerState);
        void InvokeCallBackTrigger(object arg1, object arg2);

    }
}
