/*
 * Static notification hub between the left device menus and the main window's split-screen player
 * panes. A sender calls a public static method, which invokes the matching Action field only when
 * it is non-null, so an event with no subscriber is dropped and the call returns at once. Per the
 * existing send and receive labels, some methods carry commands toward the panes: play, fast play,
 * close, pause, capture, record, sound, volume, resolution, pan-tilt, focus, zoom and
 * push-to-talk. Others carry results back, such as the selected pane index, a playing flag and
 * per-device status. Handlers run synchronously on the caller's thread, and because the fields are
 * public, = replaces subscribers while += adds them.
 */
using System;
using System.Collections.Generic;
using DrareTra.UserInfors;

namespace DrareTra.Actions
{
    /// <summary>
    /// 左侧菜单通知主窗体显示对应的摄像头
    /// </summary>
    public class SquaredAction
    {
        #region 方法定义
        //通知：开启监控
        public static Action<UserInfor, int,bool> UserToMultiPlayHandler;


        //通知：开启监控快进
        public static Action<UserInfor, int> UserToMultiFastPlayHandler;

        //通知：关闭摄像头
        public static Action<UserInfor> RevCloseCameraHandler;

        //通知：暂停播放摄像头
        public static Action<UserInfor> PauseCameraHandler;

        //选择摄像头回馈消息处理函数
        public static Action<int> SelectCameraBackMsgHandler;

        //摄像头回馈消息处理函数
        public static Action<bool> CameraReturnMsgHandler;

        //通知：是否全屏一窗格
        public static Action<bool> NotifySquared1FullHandler;

        //通知：截图
        public static Action NotifyScreenCaptureHandler;

        //通知：摄像头录制
        public static Action NotifyVideoRecordHandler;

        //通知：视频声音选中
        public static Action<bool> NotifyIsSoundCheckedHandler;

        //通知：视频音量变化
        public static Action<int> NotifySetVolumeHandler;

        //通知：调整清晰度
        public static Action<int> NotifyResolutionHandler;

        //通知：云台
        public static Action<int> NotifyDeviceControlHandler;

        //通知：焦点调整
        public static Action<int, string> NotifyFocusControlHandler;

        //通知：变焦调整
        public static Action<int, string> NotifyZoomControlHandler;

        //通知：启动ptt
        public static Action<bool, string> NotifyStartVoicelHandler;
        // 通知删除播放窗格的设备
        public static Action<string> NoticeRemoveDevicePlayHandler;

        // 通知左侧列表恢复到初始状态
        public static Action<bool> NotifyLeftListToInitHandler;

        // 通知左侧列表展开树并高亮(设备)
        public static Action<string> NotifyLeftListToExpandTreeHandler;

        // 通知左侧列表展开树并高亮(设备)
        public static Action<string> NotifyLeftListToExpandTreeBySearchNameHandler;


        //通知：4分全屏已经加载
        public static Action<bool> Squared4LoadedNoticeHandler;

        //通知：切换快速键
        public static Action<bool> FullSquaredStateHD;

        //通知：重新复制资源到播放器容器
        public static Action<bool> FullSquared4LoadedHandler;
        /// <summary>
        /// One field for each split layout of 4, 5, 6, 8, 9 and 16 panes, each raised only by its
        /// own FullSquaredNLoaded method. This set has no field for the 1-pane or SquaredMul
        /// layouts of SquaredMode.
        /// </summary>
        public static Action<bool> FullSquared5LoadedHandler;
        public static Action<bool> FullSquared6LoadedHandler;
        public static Action<bool> FullSquared8LoadedHandler;
        public static Action<bool> FullSquared9LoadedHandler;
        public static Action<bool> FullSquared16LoadedHandler;

        // 通知主窗体移除设备
        public static Action<int> RemoveDevicePlayHandler;
        // 通知主窗体暂停设备
        public static Action<int> PauseDevicePlayHandler;
        // 暂时没用
        public static Action<List<string>> NotifyPlayingDeviceListHandler;
        // 暂时没用
        public static Action GetPlayingDeviceListHandler;
        // 更新设备播放状态
        public static Action<string, int> NotifyPlayingStatusHandler;


        //通知：手动切换分屏 窗格变化
        public static Action<SquareDoubleClickState> NotifyChangeSquaredStateHandler;


        #endregion

        /// <summary>
        /// 通知：手动切换分屏 窗格变化
        /// </summary>
        public enum SquareDoubleClickState
        {
            /// <summary>
            /// The values are implicit: 0, 1 and 2 in declaration order. Reordering them changes
            /// any integer that was stored or compared.
            /// </summary>
            SingeSquare,
            FullSquare,
            MulSauare
        }


        /// <summary>
        /// 通知（发)：通知主窗口设备监控
        /// </summary>
        /// <param name="r"></param>
        public static void UserToMultiPlay(UserInfor r, int frame, bool isSetResolution = false)
        {
            // isSetResolution defaults to false, so two-argument callers forward false. frame is
            // passed on unchanged and is not range-checked here.
            if (UserToMultiPlayHandler != null)
            {
                UserToMultiPlayHandler(r, frame,  isSetResolution);
            }
        }

        /// <summary>
        /// 通知（发):快进设备回放
        /// </summary>
        /// <param name="r"></param>
        public static void UserToMultiFastPlay(UserInfor r, int frame)
        {
            // Unlike UserToMultiPlay there is no resolution flag, so only the device info and the
            // frame are forwarded.
            if (UserToMultiFastPlayHandler != null)
            {
                UserToMultiFastPlayHandler(r, frame);
            }
        }
        /// <summary>
        /// 通知（发):移除设备回放
        /// </summary>
        /// <param name="r"></param>
        public static void CloseCamera(UserInfor r)
        {
            // The method is CloseCamera but the field is RevCloseCameraHandler. The UserInfor
            // reference is forwarded as given, including null.
            if (RevCloseCameraHandler != null)
            {
                RevCloseCameraHandler(r);
            }
        }

        /// <summary>
        /// 通知（发):暂停设备回放
        /// </summary>
        /// <param name="r"></param>
        public static void PauseCamera(UserInfor r)
        {
            // Pauses by UserInfor, while PauseDevicePlay pauses by frame number through a
            // different field.
            if (PauseCameraHandler != null)
            {
                PauseCameraHandler(r);
            }
        }
        /// <summary>
        /// 通知（收）：获取被选中的窗格序号
        /// </summary>
        public static void SelectCameraBackMsg(int pIndex)
        {
            // Carries a pane index back to subscribers with no bounds check, so any int, negative
            // values included, reaches them.
            if (SelectCameraBackMsgHandler != null)
            {
                SelectCameraBackMsgHandler(pIndex);
            }
        }

        /// <summary>
        /// 通知（收）:获取判断摄像头正在播放
        /// </summary>
        /// <param name="r"></param>
        public static void CameraReturnMsg(bool r)
        {
            if (CameraReturnMsgHandler != null)
            {
                CameraReturnMsgHandler(r);
            }
        }

        /// <summary>
        /// 通知（发):是否全屏一窗格
        /// </summary>
        /// <param name="r">是否最大化</param>
        public static void NotifySquared1Full(bool r)
        {
            if (NotifySquared1FullHandler != null)
            {
                NotifySquared1FullHandler(r);
            }
        }

        /// <summary>
        /// 通知（发)：截图
        /// </summary>
        public static void NotifyScreenCapture()
        {
            // No pane, path or other data is passed, so the event carries nothing but the fact
            // that it was raised.
            if (NotifyScreenCaptureHandler != null)
            {
                NotifyScreenCaptureHandler();
            }
        }

        /// <summary>
        /// 通知（发) ：摄像头录制
        /// </summary>
        public static void NotifyVideoRecord()
        {
            if (NotifyVideoRecordHandler != null)
            {
                NotifyVideoRecordHandler();
            }
        }

        /// <summary>
        /// 通知（发):视频声音选中
        /// </summary>
        /// <param name="r">选中状态</param>
        public static void NotifyIsSoundChecked(bool r)
        {
            if (NotifyIsSoundCheckedHandler != null)
            {
                NotifyIsSoundCheckedHandler(r);
            }
        }

        /// <summary>
        /// 通知（发):视频音量变化
        /// </summary>
        /// <param name="volume">音量值</param>
        public static void NotifySetVolume(int volume)
        {
            // volume is forwarded as is, without clamping to any range.
            if (NotifySetVolumeHandler != null)
            {
                NotifySetVolumeHandler(volume);
            }
        }

        /// <summary>
        /// 通知（发):调整清晰度
        /// </summary>
        /// <param name="resolution">1:标清 , 2:高清</param>
        public static void NotifyResolution(int resolution)
        {
            // The value is forwarded unchecked. The parameter comment lists 1 and 2, but any other
            // int still reaches subscribers.
            if (NotifyResolutionHandler != null)
            {
                NotifyResolutionHandler(resolution);
            }
        }

        /// <summary>
        /// 通知（发):云台
        /// </summary>
        /// <param name="action">云台方位</param>
        public static void NotifyDeviceControl(int action)
        {
            // The direction code is sent as a raw int with no validation.
            if (NotifyDeviceControlHandler != null)
            {
                NotifyDeviceControlHandler(action);
            }
        }

        /// <summary>
        /// 通知（发):焦点调整
        /// </summary>
        /// <param name="action">0 增大  1 减小</param>
        public static void NotifyFocusControl(int action, string uid)
        {
            // action and uid are forwarded in that order. Per the parameter comment 0 raises and 1
            // lowers, but no other value is filtered out.
            if (NotifyFocusControlHandler != null)
            {
                NotifyFocusControlHandler(action, uid);
            }
        }

        /// <summary>
        /// 通知（发):变焦调整
        /// </summary>
        /// <param name="action">0 增大   1 减小</param>
        public static void NotifyZoomControl(int action, string uid)
        {
            // Same shape as NotifyFocusControl, but through the zoom field, so focus subscribers
            // never see zoom calls.
            if (NotifyZoomControlHandler != null)
            {
                NotifyZoomControlHandler(action, uid);
            }
        }

        /// <summary>
        /// 通知（发): 启动ptt
        /// </summary>
        /// <param name="isOpen">开关</param>
        /// <param name="message"></param>
        public static void NotifyStartVoice(bool isOpen, string message)
        {
            // The field is spelled NotifyStartVoicelHandler. A subscriber must attach to that
            // exact name, or this call finds null and does nothing.
            if (NotifyStartVoicelHandler != null)
            {
                NotifyStartVoicelHandler(isOpen, message);
            }
        }
        /// <summary>
        /// 通知删除播放窗格的设备
        /// </summary>
        /// <param name="r"></param>
        public static void NoticeRemoveDevicePlay(string r)
        {
            if (NoticeRemoveDevicePlayHandler != null)
            {
                NoticeRemoveDevicePlayHandler(r);
            }
        }

        /// <summary>
        /// 通知关闭所有播放器状态
        /// </summary>
        /// <param name="r"></param>
        public static void NotifyLeftListToInit(bool r)
        {
            if (NotifyLeftListToInitHandler != null)
            {
                NotifyLeftListToInitHandler(r);
            }
        }

        /// <summary>
        /// 通知左侧列表展开树并高亮(设备)
        /// </summary>
        /// <param name="r"></param>
        public static void NotifyLeftListToExpandTree(string r)
        {
            if (NotifyLeftListToExpandTreeHandler != null)
            {
                NotifyLeftListToExpandTreeHandler(r);
            }
        }
        /// <summary>
        /// Same pattern as NotifyLeftListToExpandTree but through its own field, so subscribers to
        /// one never receive the other's calls.
        /// </summary>
        public static void NotifyLeftListToExpandTreeBySearchName(string r)
        {
            if (NotifyLeftListToExpandTreeBySearchNameHandler != null)
            {
                NotifyLeftListToExpandTreeBySearchNameHandler(r);
            }
        }

        /// <summary>
        /// 用于通知4分屏界面已经加载
        /// </summary>
        public static void Squared4LoadedNotice(bool r)
        {
            if (Squared4LoadedNoticeHandler != null)
            {
                Squared4LoadedNoticeHandler(r);
            }
        }

        /// <summary>
        /// The method is OnFullSquaredStateHD and the field is FullSquaredStateHD, which lacks the
        /// usual Handler suffix.
        /// </summary>
        public static void OnFullSquaredStateHD(bool pIsFullSquared)
        {
            if (FullSquaredStateHD != null)
            {
                FullSquaredStateHD(pIsFullSquared);
            }
        }

        /// <summary>
        /// Each of these six layout methods forwards the flag only to its own layout's field.
        /// </summary>
        public static void FullSquared4Loaded(bool pIsFullSquared)
        {
            if (FullSquared4LoadedHandler != null)
            {
                FullSquared4LoadedHandler(pIsFullSquared);
            }
        }
        public static void FullSquared5Loaded(bool pIsFullSquared)
        {
            if (FullSquared5LoadedHandler != null)
            {
                FullSquared5LoadedHandler(pIsFullSquared);
            }
        }

        public static void FullSquared6Loaded(bool pIsFullSquared)
        {
            if (FullSquared6LoadedHandler != null)
            {
                FullSquared6LoadedHandler(pIsFullSquared);
            }
        }

        public static void FullSquared8Loaded(bool pIsFullSquared)
        {
            if (FullSquared8LoadedHandler != null)
            {
                FullSquared8LoadedHandler(pIsFullSquared);
            }
        }

        public static void FullSquared9Loaded(bool pIsFullSquared)
        {
            if (FullSquared9LoadedHandler != null)
            {
                FullSquared9LoadedHandler(pIsFullSquared);
            }
        }

        public static void FullSquared16Loaded(bool pIsFullSquared)
        {
            if (FullSquared16LoadedHandler != null)
            {
                FullSquared16LoadedHandler(pIsFullSquared);
            }
        }

        /// <summary>
        /// frame identifies the pane by number, unlike NoticeRemoveDevicePlay, which sends a device
        /// string through another field.
        /// </summary>
        public static void RemoveDevicePlay(int frame)
        {
            if (RemoveDevicePlayHandler != null)
            {
                RemoveDevicePlayHandler(frame);
            }
        }

        public static void PauseDevicePlay(int frame)
        {
            if (PauseDevicePlayHandler != null)
            {
                PauseDevicePlayHandler(frame);
            }
        }
        /// <summary>
        /// The list reference itself is handed over, so a subscriber sees any later changes the
        /// sender makes to that list.
        /// </summary>
        public static void NotifyPlayingDeviceList(List<string> devicelist)
        {
            if (NotifyPlayingDeviceListHandler != null)
            {
                NotifyPlayingDeviceListHandler(devicelist);
            }
        }
        /// <summary>
        /// A request with no arguments and no return value; nothing in this class returns a result
        /// to the caller.
        /// </summary>
        public static void GetPlayingDeviceList()
        {
            if (GetPlayingDeviceListHandler != null)
            {
                GetPlayingDeviceListHandler();
            }
        }

        /// <summary>
        /// Pairs a device code with an int status. The int is forwarded without any check.
        /// </summary>
        public static void NotifyPlayingStatus(string deviceCode, int r)
        {
            if (NotifyPlayingStatusHandler != null)
            {
                NotifyPlayingStatusHandler(deviceCode, r);
            }
        }
        /// <summary>
        /// 通知：手动切换分屏 窗格变化
        /// </summary>
        /// <param name="state"></param>
        public static void NotifyChangeSquaredState(SquareDoubleClickState state)
        {
            // Sends one of the three SquareDoubleClickState values. An int cast to the enum
            // outside that range would still be forwarded.
            if(NotifyChangeSquaredStateHandler!=null)
            {
                NotifyChangeSquaredStateHandler(state);
            }
        }
    }
}
