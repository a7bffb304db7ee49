/*
 * Static registry of download tasks keyed by positive int handles. CreateDownLoad wraps a request
 * in a DownLoadItem and stores it. StartDownLoad and CancelDownLoad look the item up and delegate
 * to it, and _DeleteDownLoad drops it. All of them share one static dictionary and one counter. A
 * handle of 0 means the limit was reached, and every method taking a handle ignores values of 0 or
 * below.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrareTra.DownLoad
{
    public class DownLoadMgr
    {
        /// <summary>
        /// The limit counts every stored task, started or not, until _DeleteDownLoad removes it.
        /// With the default of 5, a sixth create returns 0.
        /// </summary>
        static int DownLoadMaxCount = 5;

        static int m_Index = 0;
        static Dictionary<int, DownLoadItem> m_DownLoadDict = new Dictionary<int, DownLoadItem>();

        /// <summary>
        /// 添加一个下载任务
        /// </summary>
        /// <param name="pURL">下载URL</param>
        /// <param name="pSavePath">下载存储路径</param>
        /// <param name="pUserToken">用户自定义参数</param>
        /// <param name="pProgressCB">进度回调</param>
        /// <param name="pCompletedCB">完成回调</param>
        /// <returns>下载ID</returns>
        public static int CreateDownLoad(
            string pURL,
            string pSavePath, object pUserToken,
            DownLoadProgress pProgressCB,
            DownLoadCompleted pCompletedCB)
        {

            if (m_DownLoadDict.Count >= DownLoadMaxCount)
            {//达到最大下在任务
                return 0;
            }

            int downloadHandle = GetNextIndex();
            DownLoadItem downLoadData = new DownLoadItem(
                downloadHandle,
                pURL,
                pSavePath,
                pUserToken,
                pProgressCB,
                pCompletedCB);

            // After the counter wraps, a new handle can equal one that is still stored. The old
            // task is then overwritten instead of Add throwing on the duplicate key.
            if (m_DownLoadDict.Keys.Contains(downloadHandle))
            {
                m_DownLoadDict[downloadHandle] = downLoadData;
            }
            else
            {
                m_DownLoadDict.Add(downloadHandle, downLoadData);
            }

            return downloadHandle;
        }
        /// <summary>
        /// 添加并开始一个下载任务
        /// </summary>
        /// <param name="pURL">下载URL</param>
        /// <param name="pSavePath">下载存储路径</param>
        /// <param name="pUserToken">用户自定义参数</param>
        /// <param name="pProgressCB">进度回调</param>
        /// <param name="pCompletedCB">完成回调</param>
        /// <returns>下载ID</returns>
        public static int CreateAndStartDownLoad(
            string pURL,
            string pSavePath, object pUserToken,
            DownLoadProgress pProgressCB,
            DownLoadCompleted pCompletedCB)
        {
            // Checked here as well, so a full registry returns 0 before anything is built.
            // StartDownLoad(0) would also return without doing anything.
            if (m_DownLoadDict.Count >= DownLoadMaxCount)
            {//达到最大下在任务
                return 0;
            }

            var downloadHandle = CreateDownLoad(pURL, pSavePath, pUserToken, pProgressCB, pCompletedCB);
            // Start runs only after the item is stored, because StartDownLoad finds the item by
            // its handle.
            StartDownLoad(downloadHandle);

            return downloadHandle;
        }

        /// <summary>
        /// 开始下载
        /// </summary>
        /// <param name="pHandle">下载ID</param>
        public static void StartDownLoad(int pHandle)
        {
            if (pHandle <= 0)
            {
                return;
            }

            DownLoadItem data;
            if(m_DownLoadDict.TryGetValue(pHandle, out data))
            {
                data.StartDownLoad();
            }
        }

        /// <summary>
        /// 取消下载
        /// </summary>
        /// <param name="pHandle">下载ID</param>
        public static void CancelDownLoad(int pHandle)
        {
            if (pHandle <= 0)
            {
                return;
            }

            DownLoadItem data;
            if (m_DownLoadDict.TryGetValue(pHandle, out data))
            {
                // The item stays in the dictionary and keeps counting toward the limit until
                // _DeleteDownLoad is called.
                data.Cancel();
            }
        }

        /// <summary>
        /// 删除下载任务
        /// </summary>
        /// <param name="pHandle">下载ID</param>
        public static void _DeleteDownLoad(int pHandle)
        {
            if (pHandle <= 0)
            {
                return;
            }
            // Remove on an unknown handle just returns false, so deleting twice does nothing more.
            // Cancel is not called on the item.
            m_DownLoadDict.Remove(pHandle);
        }

        /// <summary>
        /// 获取下一个ID
        /// </summary>
        /// <returns></returns>
        static int GetNextIndex()
        {
            // Handles run 1, 2, 3 and so on. Once m_Index reaches int.MaxValue it resets to 0 and
            // the next handle is 1, so 0 is never returned as a handle.
            if (m_Index >= int.MaxValue)
            {
                m_Index = 0;
            }
            m_Index += 1;
            return m_Index;
        }

        /// <summary>
        /// 设置最大任务数 默认5
        /// </summary>
        /// <param name="count"></param>
        public static void setDownLoadMaxCount(int count)
        {
            // No validation: a count of 0 or less makes Count >= max always true, so every create
            // returns 0. A count below the current number of tasks blocks new ones until enough
            // are deleted.
            DownLoadMaxCount = count;
        }

        /// <summary>
        /// 获取最大任务数 默认5
        /// </summary>
        public static int getDownLoadMaxCount()
        {
           return DownLoadMaxCount;
        }
    }
}
