/*
 * Contract behind DepartmentManager: a flat department query, a tree query with parent IDs, and
 * one department by ID.
 */
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// Data access of d_department.
    /// </summary>
    public interface IDepartmentService
    {
        DataTable GetDataTable(string condition);
        DataTable GetDataTable_New(string condition);
        Department GetModel(int DepartmentID);
    }
}
