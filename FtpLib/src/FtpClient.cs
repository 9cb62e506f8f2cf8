using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;
using System.Security;
using System.ComponentModel;
using System.Linq;

namespace FtpLib
{
    public class FtpClient : FtpClientInfo
    {
        /// <summary>
        /// Handlers get the address exactly as stored in FtpAddress, not the full URI, and the bare
        /// file name; progress delegates also get a whole-number percentage.
        /// </summary>
        public delegate void DownloadComplitedEvent(string sFtpAddress, string sFileName );

        public delegate void DownloadProgressEvent(string ftpAddress, string sFileName, int iProgress );

        public delegate void ErrorEvent(string sFtpAddress, string sMessage );

        public delegate void UploadComplitedEvent(string sFtpAddress, string sFileName );

        public delegate void UploadProgressEvent(string ftpAddress, string sFileName, int iProgress );

        /// <summary>
        /// Backing fields for the public events; the accessors below lock on this instance so that
        /// adding or removing handlers from several threads does not lose any.
        /// </summary>
        private event DownloadComplitedEvent downloadCompliteEvent;

        private event DownloadProgressEvent downloadProgressEvent;

        private event UploadComplitedEvent uploadCompliteEvent;

        private event UploadProgressEvent uploadProgressEvent;

        private event ErrorEvent errorEvent;


        public event DownloadComplitedEvent DownloadComplited
        {
            add 
            {
                lock (this)
                {
                    downloadCompliteEvent += value;
                }
            }
            remove
            {
                lock (this)
                {
                    downloadCompliteEvent -= value;
                }
            }
        }

        public event DownloadProgressEvent DownloadProgress
        {
            add
            {
                lock (this)
                {
                    downloadProgressEvent += value;
                }
            }
            remove
            {
                lock (this)
                {
                    downloadProgressEvent -= value;
                }
            }
        }

        public event UploadComplitedEvent UploadComplited
        {
            add 
            {
                lock (this)
                {
                    uploadCompliteEvent += value;
                }
            }
            remove
            {
                lock (this)
                {
                    uploadCompliteEvent -= value;
                }
            }
        }

        public event UploadProgressEvent UploadProgress
        {
            add 
            {
                lock (this)
                {
                    uploadProgressEvent += value;
                }
            }
            remove
            {
                lock (this)
                {
                    uploadProgressEvent -= value;
                }
            }
        }

        public event ErrorEvent OnError
        {
            add
            {
                lock (this)
                {
                    errorEvent += value;
                }
            }
            remove
            {
                lock (this)
                {
                    errorEvent -= value;
                }
            }
        }

        /// <summary>
        /// The shorter constructors pass no upload list, SSL off, binary mode on and keep-alive
        /// off.
        /// </summary>
        public FtpClient(string sServerIP, string sUserID, string sPassword )
        {
            init(sServerIP, sUserID, sPassword, null, false, true, false);
        }

        public FtpClient(string sServerIP, string sUserID, string sPassword, List<FileInfoLib> filesForUploadIn)
        {
            init(sServerIP, sUserID, sPassword, filesForUploadIn, false, true, false );
        }

        public FtpClient(string sServerIP, string sUserID, string sPassword, List<FileInfoLib> filesForUploadIn, bool bEnableSsl)
        {
            init(sServerIP, sUserID, sPassword, filesForUploadIn, bEnableSsl, true, false);
        }

        /// <summary>
        /// The only place that sets the transfer flags; the flags cannot be changed later because
        /// their properties are private.
        /// </summary>
        private void init(string sServerIP, string sUserID, string sPassword, List<FileInfoLib> filesForUploadIn, bool bEnableSsl, bool bUseBinary, bool bKeepAlive)
        {
            FilesForUpload = filesForUploadIn;
            FtpAddress = sServerIP;
            UserName = sUserID;
            UserPassword = sPassword;
            EnableSsl = bEnableSsl; //Для активации ssl соединения
            UseBinary = bUseBinary;
            KeepAlive = bKeepAlive;
        }

        private bool KeepAlive { get; set; }

        private bool UseBinary { get; set; }

        private bool EnableSsl { get; set; }

        private NetworkCredential credentials;

        /// <summary>
        /// Built on first access and cached, so changing UserName or UserPassword after any request
        /// has run does not change the credentials sent.
        /// </summary>
        private NetworkCredential getCredentials
        {
            get
            {
                if (credentials == null)
                {
                    credentials = new NetworkCredential(UserName, UserPassword);
                }
                return credentials;
            }
        }

        /// <summary>
        /// Accepts a server certificate only when the platform reports no policy errors, so a name
        /// mismatch or an untrusted chain fails the TLS handshake.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        private string validateUri(string sFileName)
        {
            if (sFileName.Length > 0)
            {
                if (sFileName.Substring(0, 1) != "/")
                {
                    sFileName = "/" + sFileName;
                }
            }
            else
            {
                sFileName = "/" + sFileName;
            }

            string sPath = FtpAddress + sFileName;

            if (!FtpAddress.StartsWith("ftp://"))
            {
                sPath = "ftp://" + sPath;
            }

            return sPath;
        }

        /// <summary>
        /// Returns a configured request for one remote path; the caller must set Method before
        /// calling GetResponse. Passive mode and no proxy are fixed.
        /// </summary>
        private FtpWebRequest FtpConnection(string sFileName)
        {
            string sPath = validateUri(sFileName);
            
            FtpWebRequest request = (FtpWebRequest)FtpWebRequest.Create(new Uri(sPath));

            request.EnableSsl = EnableSsl;

            // Проверяем соединение
            if (EnableSsl)
            {
                // The callback is set on the process-wide ServicePointManager, so from then on it
                // applies to every connection in the process, not only to this client.
                ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
            }
            
            request.Credentials = getCredentials;
            request.KeepAlive = KeepAlive;
            request.UseBinary = UseBinary;
            request.UsePassive = true;
            request.Proxy = null;

            return request;
        }

        public bool UploadFileAsinc(FileInfoLib fileInfoIn)
        {
            string s = fileInfoIn.PathToUpload;

            string sFileName = fileInfoIn.DirName + fileInfoIn.FileName;

            if (s.Length > 0)
            {
                s += "/";
            }

            // With no separator in the name, LastIndexOf gives -1, so the whole name is kept.
            string sFtpPath = validateUri(s + sFileName.Substring(sFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1));

            //Получить объект Uri с именем ресурса
            Uri Target = new Uri(sFtpPath);

            // Returns false without starting anything when the URI scheme is not ftp.
            if(Target.Scheme != Uri.UriSchemeFtp)
            {
                return false;
            }
            
            WebClient client = new WebClient();
 
            // The handlers identify the transfer only through the headers added below, so those
            // headers must be in place before the upload starts.
            client.UploadProgressChanged += fileUploadUpdate;
            client.UploadFileCompleted += fileUploadComplete;
            
            client.Credentials = getCredentials;

            client.Headers.Add("FileName", sFileName.Substring(sFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1));
            client.Headers.Add("FileSize", fileInfoIn.FileSize.ToString());
            client.Headers.Add("IpAddress", FtpAddress);

            try
            {
                // Returns at once; progress and completion arrive later on the handlers attached
                // above.
                client.UploadFileAsync(Target, sFileName);
                return true;
            }
            catch(WebException ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
            
        }

        /// <summary>
        /// Only replaces the queued list; nothing is sent until StartUploadFilesAsinc is called,
        /// and the result is always true.
        /// </summary>
        public bool UploadFilesAsinc(List<FileInfoLib> filesInfoIn)
        {
            FilesForUpload = filesInfoIn;

            return true;
        }

        /// <summary>
        /// Starts every queued upload at once, each on its own WebClient, and ignores their
        /// results; it needs a list from a constructor or UploadFilesAsinc, otherwise the loop
        /// throws.
        /// </summary>
        public void StartUploadFilesAsinc()
        {
            foreach (FileInfoLib file in FilesForUpload)
            {
                UploadFileAsinc(file);
            }
        }

        /// <summary>
        /// Synchronous download of fileName, relative to the server root, into filePath\fileName.
        /// It copies 2048-byte chunks until Read returns 0, and it writes any exception to the
        /// console instead of passing it on.
        /// </summary>
        private void Download(string filePath, string fileName)
        {
            FtpWebRequest request = FtpConnection(fileName);
            try
            {
                //Создаём файл с таким же именем локально
                FileStream writeStream = new FileStream(filePath + @"\" + fileName, FileMode.Create);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                FtpWebResponse ftpResponse = (FtpWebResponse)request.GetResponse();
                //Принимаем файл
                Stream ftpStream = ftpResponse.GetResponseStream();
                long fileLength = ftpResponse.ContentLength;

                //Загрузка файла
                int bufferSize = 2048;
                int readCount;
                byte[] buffer = new byte[bufferSize];
                readCount = ftpStream.Read(buffer, 0, bufferSize);
                while (readCount > 0)
                {
                    writeStream.Write(buffer, 0, readCount);
                    readCount = ftpStream.Read(buffer, 0, bufferSize);
                }

                ftpStream.Close();
                writeStream.Close();
                ftpResponse.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Sends a detailed LIST for sDir and gives each raw reply line, with the server address
        /// and directory, to a FileInfoLib. The result is sorted by FileType and then FileName. On
        /// success sError is empty; on any failure the message goes into sError and null is
        /// returned.
        /// </summary>
        public List<FileInfoLib> GetFileList(string sDir, out string sError)
        {
            List<FileInfoLib> listFiles = new List<FileInfoLib>();

            FtpWebRequest request = FtpConnection(sDir);

            try
            {
                request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string name = reader.ReadLine();

                    while (name != null)
                    {
                        listFiles.Add(new FileInfoLib(FtpAddress, name, sDir));
                        name = reader.ReadLine();
                    }
                }

                sError = string.Empty;

                var listFilesOrdered = listFiles.OrderBy(row => row.FileType).ThenBy(row => row.FileName);
                return listFilesOrdered.ToList();
            }
            catch (Exception ex)
            {
                sError = ex.Message;
                listFiles = null;
                return listFiles;
            }
        }

        /// <summary>
        /// Returns true when the server answers; any error is rethrown to the caller, so false is
        /// never returned.
        /// </summary>
        public bool DeleteFileOnServer(string sFileName)
        {
            FtpWebRequest request = FtpConnection(sFileName);
            request.Method = WebRequestMethods.Ftp.DeleteFile;

            FtpWebResponse response = null;

            try
            {
                response = (FtpWebResponse)request.GetResponse();
                Console.WriteLine("Delete status: {0}", response.StatusDescription);
                response.Close();     
                return true;
            }
            catch
            {
                throw;
            }
            
        }

        public bool DownloadFile(FileInfoLib fileInfoIn)
        {
            string sFileName = fileInfoIn.DirName + fileInfoIn.FileName;
            string sDir = fileInfoIn.PathToUpload;
            if (!string.IsNullOrEmpty(sDir) && !sDir.EndsWith("/")) { sDir += "/"; }
            string sFtpPath = validateUri(sDir + sFileName.Substring(sFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1));

            // Объект WebClient с учётными данными
            WebClient client = new WebClient();

            client.Credentials = getCredentials;

            client.DownloadFileCompleted += fileDownloadComplete;
            client.DownloadProgressChanged += FileDownloadUpdate;

            client.Headers.Add("FileName", sFileName.Substring(sFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1));
            client.Headers.Add("FileSize", fileInfoIn.FileSize.ToString());
            client.Headers.Add("IpAddress", FtpAddress);

            try
            {
                client.DownloadFileAsync(new Uri(sFtpPath), sFileName);
                return true;
            }
            catch (WebException ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Raises OnError with "name: message" when the transfer failed, otherwise
        /// DownloadComplited. It then disposes the WebClient, and any exception is written to the
        /// console.
        /// </summary>
        private void fileDownloadComplete(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                WebClient stat = (WebClient)sender;

                if (e.Error != null)
                {
                    if (errorEvent != null)
                    {
                        errorEvent(stat.Headers["IpAddress"].ToString(), stat.Headers["FileName"].ToString() + ": " + e.Error.Message);
                    }
                }
                else if (downloadCompliteEvent != null)
                {
                    downloadCompliteEvent(stat.Headers["IpAddress"].ToString(), stat.Headers["FileName"].ToString());
                }

                stat.Dispose();
                stat = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The percentage is BytesReceived divided by the FileSize header, times 100, rounded by
        /// the "0" format; e.g. 512 of 2048 bytes gives 25. Any exception goes to the console, and
        /// no progress is raised for that update.
        /// </summary>
        private void FileDownloadUpdate(object sender, DownloadProgressChangedEventArgs e)
        {
            //Статус процесса скачивания
            WebClient stat = (WebClient)sender;

            try
            {
                if (downloadProgressEvent != null)
                { 
                    downloadProgressEvent(
                        stat.Headers["IpAddress"].ToString(),
                        stat.Headers["FileName"].ToString(),
                        (int)long.Parse(((double)e.BytesReceived / long.Parse(stat.Headers["FileSize"].ToString()) * 100).ToString("0")));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void fileUploadComplete(object sender, UploadFileCompletedEventArgs e)
        {
            // Проверка заголовка
            WebClient stat = (WebClient)sender;

            try
            {
                if (e.Error != null)
                {
                    // Rethrowing sends the failure to the catch below, so OnError receives this
                    // wrapper's message "Error" rather than the underlying transfer error.
                    throw new Exception("Error", e.Error);
                }

                if(uploadCompliteEvent != null)
                {
                    uploadCompliteEvent(stat.Headers["IpAddress"].ToString(), stat.Headers["FileName"].ToString());
                }

                stat.Dispose();
                stat = null;
            }
            catch (Exception ex)
            {
                // Exceptions thrown by UploadComplited handlers also land here and are reported
                // through OnError; the client is disposed on both paths.
                if (errorEvent != null)
                {
                    errorEvent(stat.Headers["IpAddress"].ToString(), ex.Message);
                }
                stat.Dispose();
            }    
        }

        /// <summary>
        /// The percentage is 100 * BytesSent / FileSize, truncated; e.g. 300 of 1200 bytes gives
        /// 25. It has no try block, unlike the download handler.
        /// </summary>
        private void fileUploadUpdate(object sender, UploadProgressChangedEventArgs e)
        {
            // Статус процесса выгрузки
            WebClient stat = (WebClient)sender;

            if (uploadProgressEvent != null)
            {
                uploadProgressEvent(stat.Headers["IpAddress"].ToString(), stat.Headers["FileName"].ToString(), (int)(100.0 * e.BytesSent / long.Parse(stat.Headers["FileSize"])));
            }
        }
    }
}
