/*
 * Gives the screens three shared helpers: a setting looked up by name, the machine's first IPv4
 * address, and one remote file fetched over SFTP. The SFTP fetch reads its host and login from
 * App.config and downloads to a temporary file. It then returns an in-memory copy, so callers
 * never see or clean up a file on disk.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using WinSCP;

namespace OnMarkWin
{
    public static class BusinessLogicLayer
    {
        /// <summary>
        /// Returns the value of the named row of tbl_settingsnew, or "" when there is none.
        /// </summary>
        public static string LoadSettingValues(string SettingName)
        {
            DataTable dt = new Database().LoadSettings();
            // The whole settings table is loaded on every call and scanned in order. The first row
            // whose name matches exactly, case included, wins.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["setting_name"].ToString() == SettingName)
                    return dr["setting_value"].ToString();
            }
            return "";
        }

        public static string GetLocalIPAddress()
        {
            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                // Only IPv4 counts, so a host with only IPv6 addresses gets "".
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                    return ip.ToString();
            }
            return "";
        }

        /// <summary>
        /// Fetches a script from the SFTP server of frmDownloadScriptsDataFromServer. The path is
        /// stored with '\', the server's path is "/" + the path with '/'.
        /// </summary>
        public static MemoryStream GetFileFromSFTPServer(string FilePath)
        {
            SessionOptions sessionOptions = new SessionOptions
            {
                Protocol = Protocol.Sftp,
                HostName = ConfigurationManager.AppSettings["SFTPServer"],
                UserName = ConfigurationManager.AppSettings["SFTPUserName"],
                Password = ConfigurationManager.AppSettings["SFTPPassword"],
                SshHostKeyFingerprint = "ssh-ed25519 255 cnB+U3bA+87MZIMKBk6BUV5lTJ+6U0RHJ4c1zJ/G1yk="
            };
            TransferOptions transferOptions = new TransferOptions();
            transferOptions.TransferMode = WinSCP.TransferMode.Binary;

            // GetTempFileName creates an empty file, and the download is written into it.
            string localPath = Path.GetTempFileName();
            try
            {
                using (Session session = new Session())
                {
                    session.Open(sessionOptions);
                    // Check() throws when the transfer failed, and the finally block still deletes
                    // the temp file. The false argument leaves the remote file in place.
                    session.GetFiles("/" + FilePath.Replace("\\", "/"), localPath, false, transferOptions).Check();
                }
                // The bytes are copied into memory before the finally block deletes the file, so
                // the returned stream stays readable.
                return new MemoryStream(File.ReadAllBytes(localPath));
            }
            finally
            {
                File.Delete(localPath);
            }
        }
    }
}
