/*
 * Holds one set of remote storage settings: connection, server, path and port, credentials, sync
 * mode, UploadCycle, and a non-nullable UploadTime.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// A row of d_RemotelyStorage.
    /// </summary>
    public class RemotelyStorage
    {
        public string ConnectionType { get; set; }
        public string ServerAddress { get; set; }
        public string StoragePath { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string SynMode { get; set; }
        public int UploadCycle { get; set; }
        public DateTime UploadTime { get; set; }
    }
}
