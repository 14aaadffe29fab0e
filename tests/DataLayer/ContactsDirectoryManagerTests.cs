/*
 * Loads the whole contacts directory with an empty condition. It checks for at least one root row,
 * whose parent is 0, and for the id and name columns a tree is built from.
 */
using System.Data;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using Xunit;

namespace Tests.DataLayer
{
    public class ContactsDirectoryManagerTests
    {
        [Fact]
        public void DirectoryTreeHasItsIdNameAndParentColumns()
        {
            DataTable dt = new ContactsDirectoryManager().GetDataTable("");

            Assert.NotEmpty(dt.Select(" ParentContactsDirectoryID=0"));
            Assert.True(dt.Columns.Contains("ContactsDirectoryID"));
            Assert.True(dt.Columns.Contains("ContactsDirectoryName"));
        }
    }
}
