/*
 * Checks the department queries against seeded data. The tree query for departments with
 * LimitPercent=1 returns three columns and a root row. Department 2 is found both in the full list
 * and by id, and an unknown id gives null.
 */
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using Xunit;

namespace Tests.DataLayer
{
    public class DepartmentManagerTests
    {
        [Fact]
        public void DepartmentTreeListAndLookupById()
        {
            DepartmentManager departmentManager = new DepartmentManager();

            DataTable tree = departmentManager.GetDataTable_New(" LimitPercent=1 ");
            Assert.Equal(3, tree.Columns.Count);
            Assert.NotEmpty(tree.Select(" ParentDepartmentID=0"));

            Assert.Contains(departmentManager.GetModelList(""), d => d.DepartmentID == 2 && d.DepartmentName == "客房部");
            Assert.Equal("客房部", departmentManager.GetModel(2).DepartmentName);
            Assert.Null(departmentManager.GetModel(-5));
        }
    }
}
