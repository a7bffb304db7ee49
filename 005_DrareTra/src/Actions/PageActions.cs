/*
 * Static notification hub between the main window and its left panel. The list, the device tree,
 * the group tree and the playback view each have a load and an unload Action field, and there are
 * two more fields for renaming and unbinding a camera. Each public method checks its field for
 * null and invokes it synchronously, so a notification with no subscriber does nothing and a
 * handler's exception reaches the caller. Because the fields are public, a subscriber that assigns
 * with = replaces all earlier subscribers, while += keeps them all in the multicast list.
 */
using System;

namespace DrareTra.Actions
{
    //主界面页面通知类集合
    public class PageActions
    {
        #region 通知主界面左侧页面通知
        //通知：加载左侧列表项
        public static Action NotifyLeftPanelLoadHandler;

        /// <summary>
        /// Raised only by NotifyLeftPanelUnLoad, with no arguments.
        /// </summary>
        public static Action NotifyLeftPanelUnLoadHandler;


        //通知：加载左侧设备树
        public static Action NotifyLeftDeviceTreeLoadHandler;
        //通知：设备树删除
        public static Action NotifyLeftDeviceTreeUnLoadHandler;


        //通知：加载左侧我的分组树
        public static Action NotifyLeftMyGroupLoadHandler;

        /// <summary>
        /// Raised only by NotifyLeftMyGroupUnLoad.
        /// </summary>
        public static Action NotifyLeftMyGroupUnLoadHandler;



        //通知：加载左侧回放视图
        public static Action NotifyLeftPlayBackLoadHandler;
        //通知：退出回放视图
        public static Action NotifyLeftPlayBackUnLoadHandler;
        // 更改组件名称
        public static Action<string, string> ChangeCameraNameHandler;
        // 后台消除摄像头绑定
        public static Action<string> UnboundCameraHandler;

        /// <summary>
        /// 通知：加载左侧列表项
        /// </summary>
        public static void NotifyLeftPanelLoad()
        {
            if (NotifyLeftPanelLoadHandler != null)
            {
                NotifyLeftPanelLoadHandler();
            }
        }

        public static void NotifyLeftPanelUnLoad()
        {
            if (NotifyLeftPanelUnLoadHandler != null)
            {
                NotifyLeftPanelUnLoadHandler();
            }
        }
        /// <summary>
        /// 通知：加载左侧设备树
        /// </summary>
        public static void NotifyLeftDeviceTreeLoad()
        {
            if (NotifyLeftDeviceTreeLoadHandler != null)
            {
                NotifyLeftDeviceTreeLoadHandler();
            }
        }

        /// <summary>
        /// 通知：退出左侧设备树
        /// </summary>

        public static void NotifyLeftDeviceTreeUnLoad()
        {
            if (NotifyLeftDeviceTreeUnLoadHandler != null)
            {
                NotifyLeftDeviceTreeUnLoadHandler();
            }
        }
        /// <summary>
        /// 通知：加载左侧分组树
        /// </summary>
        public static void NotifytMyGroupTreeLoad()
        {
            // The group-tree load method is named NotifytMyGroupTreeLoad, but it raises
            // NotifyLeftMyGroupLoadHandler, the field declared beside the group-tree unload
            // handler.
            if (NotifyLeftMyGroupLoadHandler != null)
            {
                NotifyLeftMyGroupLoadHandler();
            }
        }
        /// <summary>
        /// 通知：退出加载左侧分组树
        /// </summary>
        public static void NotifyLeftMyGroupUnLoad()
        {
            if (NotifyLeftMyGroupUnLoadHandler != null)
            {
                NotifyLeftMyGroupUnLoadHandler();
            }

        }

        /// <summary>
        /// 通知：加载左侧回放视图
        /// </summary>
        public static void NotifyLeftPlayBackLoad()
        {
            if (NotifyLeftPlayBackLoadHandler != null)
            {
                NotifyLeftPlayBackLoadHandler();
            }
        }
        /// <summary>
        /// 通知：退出左侧回放视图
        /// </summary>
        public static void NotifyLeftPlayBackUnLoad()
        {
            if (NotifyLeftPlayBackUnLoadHandler != null)
            {
                NotifyLeftPlayBackUnLoadHandler();
            }
        }
        // 更改摄像头名字
        public static void ChangeCameraName(string code, string name)
        {
            // Passes code first and name second, the order in which subscribers receive the two
            // Action<string, string> arguments.
            if (ChangeCameraNameHandler != null)
            {
                ChangeCameraNameHandler(code, name);
            }
        }
        // 后台消除摄像头绑定
        public static void UnboundCamera(string code)
        {
            // Only the camera code is forwarded, with no other identifying data.
            if (UnboundCameraHandler != null)
            {
                UnboundCameraHandler(code);
            }
        }
        #endregion
    }
}
