/*
 * Wraps one file download by WebClient: the constructor stores the URL, target path, user token,
 * handle and two optional callbacks, and StartDownLoad begins an asynchronous download to that
 * path. The client's progress and completion events are relayed to those callbacks with the user
 * token. DownloadFileCompleted first removes the item from DownLoadMgr by its handle, then hands
 * the result to the completion callback.
 */
using System;
using System.Net;
using System.ComponentModel;

namespace DrareTra.DownLoad
{
    class DownLoadItem
    {
        int m_Handle;
        string m_URL;
        string m_SavePath;
        object m_userToken;

        WebClient m_WebClient;

        DownLoadProgress m_DownLoadProgressCB;
        DownLoadCompleted m_DownLoadCompletedCB;

        /// <summary>
        /// Last percentage passed to the progress callback; starting at -1 lets the first report
        /// through, even one of 0.
        /// </summary>
        int m_Progress = -1;

        public DownLoadItem(int pHandle, string pURL, string pSavePath, object pUserToken, DownLoadProgress pProgressCB, DownLoadCompleted pCompletedCB)
        {
            m_Handle = pHandle;
            m_URL = pURL;
            m_SavePath = pSavePath;
            m_userToken = pUserToken;
            m_DownLoadProgressCB = pProgressCB;
            m_DownLoadCompletedCB = pCompletedCB;
        }

        public void StartDownLoad()
        {
            // m_WebClient stays set after the using block ends, so a second start returns here
            // until Close clears the field.
            if( m_WebClient != null )
                return;

            // Leaving the using block disposes the client as soon as the async download has begun.
            // The handlers are attached before the download starts, so no early event is missed.
            using (WebClient tWebClient = m_WebClient = new WebClient()) // Normal Start
            {
                // This setting is process-wide and applies to every later connection made through
                // ServicePointManager, not only to this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                m_WebClient.DownloadProgressChanged += DownloadProgressChanged;
                m_WebClient.DownloadFileCompleted += DownloadFileCompleted;
                m_WebClient.DownloadFileAsync(new Uri(m_URL), m_SavePath, m_userToken);
            }
        }

        public void Cancel()
        {
            if (m_WebClient == null)
                return;

            m_WebClient.CancelAsync();
        }

        void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (m_DownLoadProgressCB == null)
                return;

            // Progress events can repeat the same percentage, and only a change reaches the
            // callback: reports of 42, 42 and 43 give two calls.
            if (m_Progress == e.ProgressPercentage)
                return;

            m_Progress = e.ProgressPercentage;
            try
            {
                m_DownLoadProgressCB(m_userToken, e);
            }
            catch(Exception err)
            {
                Console.WriteLine(err.ToString());
            }
        }

        void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            DownLoadMgr._DeleteDownLoad(m_Handle);

            if (m_DownLoadCompletedCB == null)
                return;

            try
            {
                m_DownLoadCompletedCB(m_userToken, e);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.ToString());
            }

            Close();
        }

        void Close()
        {
            if (m_WebClient == null)
                return;

            m_WebClient.Dispose();
            m_WebClient = null;
        }
    }
}
