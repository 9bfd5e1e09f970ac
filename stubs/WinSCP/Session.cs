// Stand-in for the WinSCP .NET library (not served by the package registry here): the members
// the program calls, doing real SFTP through SSH.NET. It accepts whatever host key the server
// offers; SessionOptions.SshHostKeyFingerprint is kept but not compared.
using System;
using System.IO;
using Renci.SshNet;

namespace WinSCP
{
    public enum Protocol { Sftp }

    public enum TransferMode { Binary }

    public class SessionOptions
    {
        public Protocol Protocol { get; set; }
        public string HostName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SshHostKeyFingerprint { get; set; }
    }

    public class TransferOptions
    {
        public TransferMode TransferMode { get; set; }
    }

    public class TransferOperationResult
    {
        internal Exception Failure;

        /// <summary>Throws the failure of the transfer, if there was one.</summary>
        public void Check()
        {
            if (Failure != null)
                throw new IOException("Transfer failed: " + Failure.Message, Failure);
        }
    }

    public class Session : IDisposable
    {
        private SftpClient client;

        public void Open(SessionOptions sessionOptions)
        {
            client = new SftpClient(sessionOptions.HostName, 22, sessionOptions.UserName, sessionOptions.Password);
            client.HostKeyReceived += (sender, e) => e.CanTrust = true;
            client.Connect();
        }

        /// <summary>Downloads remotePath to the file localPath; a failure is reported by Check().</summary>
        public TransferOperationResult GetFiles(string remotePath, string localPath, bool remove, TransferOptions options)
        {
            TransferOperationResult result = new TransferOperationResult();
            try
            {
                using (FileStream local = File.Create(localPath))
                {
                    client.DownloadFile(remotePath, local);
                }
                if (remove)
                    client.DeleteFile(remotePath);
            }
            catch (Exception ex)
            {
                result.Failure = ex;
                if (File.Exists(localPath))
                    File.Delete(localPath);
            }
            return result;
        }

        public void Dispose()
        {
            if (client != null)
                client.Dispose();
        }
    }
}
