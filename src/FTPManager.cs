using System;
using System.IO;
using System.Net;

namespace Galviren
{
    /// <summary>
    /// Downloads files from the update address (http, https or file).
    /// </summary>
    public class FTPManager
    {
        private string msUrl;
        private NetworkCredential mcCredential;

        public FTPManager(string sUrl, string sUser, string sPassword)
        {
            msUrl = sUrl;
            mcCredential = new NetworkCredential(sUser, sPassword);
        }

        /// <summary>
        /// Fetches the address + sFile into sLocalPath\sFile, replacing an older copy, with the server's
        /// date when the server gives one.
        /// </summary>
        /// <returns>False when the file can't be had</returns>
        public bool Download(string sLocalPath, string sFile)
        {
            string sLocalFile = Path.Combine(sLocalPath, sFile);

            try
            {
                Uri uFile = new Uri(msUrl + sFile);

                using (WebClient cClient = new WebClient())
                {
                    cClient.Credentials = mcCredential;
                    File.WriteAllBytes(sLocalFile, cClient.DownloadData(uFile));

                    if (uFile.IsFile)
                    {
                        File.SetLastWriteTime(sLocalFile, File.GetLastWriteTime(uFile.LocalPath));
                    }
                    else if (cClient.ResponseHeaders[HttpResponseHeader.LastModified] != null)
                    {
                        File.SetLastWriteTime(sLocalFile, DateTime.Parse(cClient.ResponseHeaders[HttpResponseHeader.LastModified]));
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
