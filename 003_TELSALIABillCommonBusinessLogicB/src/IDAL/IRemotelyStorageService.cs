/*
 * Declares the operations on RemotelyStorage settings. Update is scoped by a where text, Select
 * returns a DataTable, and Delete takes an id string.
 */
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_RemotelyStorage (remote storage settings).
    /// </summary>
    public interface IRemotelyStorageService
    {
        int ADD(RemotelyStorage remotelyStorage, out string strReturn);
        int Update(RemotelyStorage remotelyStorage, out string strReturn, string where);
        DataTable Select(string where);
        int Delete(string id, out string strReturn);
    }
}
