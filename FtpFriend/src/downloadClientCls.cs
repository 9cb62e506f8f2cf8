using System;
using FtpLib;

namespace FtpFriend
{
    /// <summary>
    /// Downloads one file through the client; runDownload starts it on a thread of its own.
    /// </summary>
    public class downloadClientCls
    {
        public delegate void ErrorEvent(string sFtpAddress, string sFileName, Exception ex);

        public event ErrorEvent OnError;

        private FtpClient client;

        private FileInfoLib file;

        public downloadClientCls(FtpClient oClient, FileInfoLib oFile)
        {
            client = oClient;
            file = oFile;
        }

        /// <summary>
        /// Catches every exception from the download, so none leaves start; OnError is raised on
        /// the thread that called start.
        /// </summary>
        public void start()
        {
            try
            {
                client.DownloadFile(file);
            }
            catch (Exception ex)
            {
                // Skipped when nothing has subscribed.
                if (OnError != null)
                {
                    OnError(client.FtpAddress, file.FileName, ex);
                }
            }
        }
    }
}
