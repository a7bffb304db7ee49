/*
 * Static notification hub for the time axis and time box. Publishers call OnAxisTimeChanged,
 * OnAxisRegionClear or OnAxisTime000. Each of these invokes its matching public static Action
 * field only when a subscriber is attached, so raising an event with no subscriber does nothing.
 * Handlers run synchronously on the caller's thread, and an exception they throw reaches the
 * caller.
 */
using System;

namespace DrareTra.Actions
{
    /// <summary>
    /// 时间轴、时间框  通知类集合
    /// </summary>
    public class AxisTimeAction
    {
        /// <summary>
        /// 事件：通知时间轴或者时间框时间改变
        /// </summary>
        public static Action<DateTime> OnAxisTimeChangedHandler;

        /// <summary>
        /// Raised only by OnAxisRegionClear and carries no data, so subscribers get no time value
        /// with it.
        /// </summary>
        public static Action OnAxisRegionClearHandler;

        public static Action<DateTime> OnAxisTime000Handler;

        /// <summary>
        /// 通知时间轴或者时间框时间改变
        /// </summary>
        /// <param name="t">通知时间</param>
        public static void OnAxisTimeChanged(DateTime t)
        {
            if (OnAxisTimeChangedHandler != null)
            {
                OnAxisTimeChangedHandler(t);
            }
        }

        /// <summary>
        /// 通知时间轴或者时间框清空数据
        /// </summary>
        public static void OnAxisRegionClear()
        {
            if (OnAxisRegionClearHandler != null)
            {
                OnAxisRegionClearHandler();
            }
        }

        /// <summary>
        /// 时间轴时间框位置(0:00)必调
        /// </summary>
        /// <param name="t"></param>
        public static void OnAxisTime000(DateTime t)
        {
            if (OnAxisTime000Handler != null)
            {
                OnAxisTime000Handler(t);
            }
        }
    }
}
