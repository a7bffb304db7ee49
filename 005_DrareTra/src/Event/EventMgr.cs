/*
 * Static publish/subscribe hub: callbacks register under an int or a string event id, kept in two
 * separate dictionaries, so a number and its text form are different events. Each id maps to a
 * ListenerPanel that is created on the first AddListener. TriggerEvent looks up the panel and
 * calls every registered callback with the one argument, either inline or each on its own task.
 * Removing or clearing listeners empties a panel but leaves its dictionary entry. Remove, Clear
 * and Trigger ignore ids that have no panel.
 */
using System;
using System.Collections.Generic;

namespace DrareTra.Event
{
    public class EventMgr
    {
        private static Dictionary<int, ListenerPanel> m_IntKeyLisenerList = new Dictionary<int, ListenerPanel>();

        private static Dictionary<string, ListenerPanel> m_StrKeyLisenerList = new Dictionary<string, ListenerPanel>();

        /// =======================================================================
        public static void AddListener(int pEventId, EventCallBack pCallBack)
        {
            ListenerPanel tPanel = null;

            if (!m_IntKeyLisenerList.TryGetValue(pEventId, out tPanel) || tPanel == null)
            {
                tPanel = new ListenerPanel();
                m_IntKeyLisenerList.Add(pEventId, tPanel);
            }
            tPanel.AddListener(pCallBack);
        }

        public static void AddListener(string pEventId, EventCallBack pCallBack)
        {
            ListenerPanel tPanel = null;
            if (!m_StrKeyLisenerList.TryGetValue(pEventId, out tPanel) || tPanel == null)
            {
                tPanel = new ListenerPanel();
                m_StrKeyLisenerList.Add(pEventId, tPanel);
            }
            tPanel.AddListener(pCallBack);
        }

        public static void RemoveListener(int pEventId, EventCallBack pCallBack)
        {
            ListenerPanel tPanel = null;
            if (!m_IntKeyLisenerList.TryGetValue(pEventId, out tPanel) || tPanel == null)
                return;

            tPanel.RemoveLIstener(pCallBack);
        }

        public static void RemoveListener(string pEventId, EventCallBack pCallBack)
        {
            ListenerPanel tPanel = null;
            if (!m_StrKeyLisenerList.TryGetValue(pEventId, out tPanel) || tPanel == null)
                return;

            tPanel.RemoveLIstener(pCallBack);
        }

        public static void ClearListener(int pEventId)
        {
            ListenerPanel tPanel = null;
            if (!m_IntKeyLisenerList.TryGetValue(pEventId, out tPanel) || tPanel == null)
                return;

            tPanel.ClearListener();
        }

        public static void ClearListener(string pEventId)
        {
            ListenerPanel tPanel = null;
            if (!m_StrKeyLisenerList.TryGetValue(pEventId, out tPanel) || tPanel == null)
                return;

            tPanel.ClearListener();
        }

        public static void TriggerEvent(int pEventId, object pArg, bool isTask = false)
        {
            ListenerPanel tPanel = null;
            if (!m_IntKeyLisenerList.TryGetValue(pEventId, out tPanel) || tPanel == null)
                return;

            tPanel.TriggerEvent(pArg, isTask);
        }

        public static void TriggerEvent(string pEventId, object pArg, bool isTask = false)
        {
            ListenerPanel tPanel = null;
            if (!m_StrKeyLisenerList.TryGetValue(pEventId, out tPanel) || tPanel == null)
                return;

            tPanel.TriggerEvent(pArg, isTask);
        }
    }

    /// <summary>
    /// Holds the callbacks of a single event id in registration order; each delegate appears at
    /// most once.
    /// </summary>
    class ListenerPanel
    {
        /// 监听列表
        private List<EventCallBack> m_ListenerList = new List<EventCallBack>();

        /// 添加监听
        public void AddListener(EventCallBack pCallBack)
        {
            // Duplicates are found by delegate equality, so adding the same method on the same
            // target twice keeps one entry, and it fires once per trigger.
            if (pCallBack == null || m_ListenerList.Contains(pCallBack))
                return;

            m_ListenerList.Add(pCallBack);
        }
        /// 移除监听
        public void RemoveLIstener(EventCallBack pCallBack)
        {
            if (pCallBack == null || !m_ListenerList.Contains(pCallBack))
                return;

            m_ListenerList.Remove(pCallBack);
        }
        /// 清空监听
        public void ClearListener()
        {
            if (m_ListenerList == null)
                return;

            m_ListenerList.Clear();
        }
        /// 触发事件
        public void TriggerEvent(object pArg, bool isTask = false)
        {
            // 不能直接遍历m_ListenerList，因为有可能回调函数中会即时清空m_ListenerList
            EventCallBack[] tList = m_ListenerList.ToArray();
            // Because the loop walks the snapshot, listeners that a callback adds or removes
            // during this loop are seen only from the next trigger.
            foreach (EventCallBack callBack in tList)
            {
                if (callBack == null)
                    break;

                try
                {
                    // With isTask the callback is queued to the thread pool and this loop does not
                    // wait for it. An exception it throws happens on that task, outside this
                    // catch, and such callbacks may run in any order or at the same time.
                    if (isTask) System.Threading.Tasks.Task.Run(() => { callBack.Invoke(pArg); });
                    else callBack.Invoke(pArg);
                }
                catch (Exception ex)
                {
                    // A throwing inline callback is logged, and the loop goes on to the next one.
                    Console.WriteLine("EventCallBack error:" + ex.ToString());
                    Helpers.LogHelper.WriteLog("EventCallBack error:" + ex.ToString(), Helpers.LogType.Error);
                }
            }
        }
    }
}
