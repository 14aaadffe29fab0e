/*
 * Declares the operations on Recordlog rows. Rows can be written as whole models, or through
 * Update_New by a where text and a field. They can be read back as a model, a DataTable, a single
 * value or an existence check.
 */
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_recordlog (recording log).
    /// </summary>
    public interface IRecordlogService
    {
        int Add(Recordlog model, out string strReturn);
        int Update(Recordlog model, out string strReturn);
        int Update_New(string Where, string FieldName, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int RecordLogID);
        /// <summary>
        /// Both GetObject overloads return a plain object, so the caller must cast it. The second
        /// overload also takes orderField.
        /// </summary>
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Recordlog GetModel(int RecordLogID);
        DataTable GetDataTable(string condition);
        /// <summary>
        /// Takes the row's ID as a string, not as the int that Exists and GetModel use.
        /// </summary>
        int UpdateYuYin(string ID, string RecordText);
    }
}
