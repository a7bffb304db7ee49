/*
 * Progress and completion delegates using System.Net and ComponentModel event-argument types.
 */
using System.Net;

namespace DrareTra.DownLoad
{
    public delegate void DownLoadProgress(object sender, DownloadProgressChangedEventArgs pEvent);
    public delegate void DownLoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs pEvent);
}
