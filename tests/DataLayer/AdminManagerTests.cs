/*
 * Runs AdminManager lookups against the test database. The seeded admin row is found by name, and
 * by name with password. A wrong password or an unknown name gives no rows. The authority query is
 * filtered down to the extensions of one admin.
 */
using System;
using System.Data;
using Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using Xunit;

namespace Tests.DataLayer
{
    public class AdminManagerTests
    {
        [Fact]
        public void LoginLookupsFindTheSeededAdminAndRefuseAWrongPassword()
        {
            AdminManager adminManager = new AdminManager();

            // The argument is a raw SQL condition, leading space included.
            DataTable byName = adminManager.GetDataTable(" UserName='admin'");
            Assert.Single(byName.Rows);
            DataTable byPass = adminManager.GetDataTable(" UserName='admin' and PassWord='admin'");
            Assert.Equal("admin", byPass.Rows[0]["UserName"]);
            Assert.Contains("话务员", byPass.Rows[0]["FunctionAuthority"].ToString());
            Assert.Empty(adminManager.GetDataTable(" UserName='admin' and PassWord='wrong'").Rows);
            Assert.Empty(adminManager.GetDataTable(" UserName='nobody'").Rows);
        }

        [Fact]
        public void AuthorityGivesTheExtensionsOfOneUser()
        {
            // A random AdminID keeps rows from earlier runs out of the count; the third row, for
            // AdminID + 1, must not be returned.
            int adminId = new Random().Next(100000, 900000);
            Assert.Equal(0, MySqlExecuter.ExecuteSQL(Db.CnString, "insert into d_AdminAuthority (AdminID, ExtensionNum) values (?ID, '8101'), (?ID, '8102'), (?ID + 1, '8103')",
                new MySqlParameter("?ID", adminId)));

            DataTable dt = new AdminManager().GetDataTableAuthority_Name(string.Format("AdminID='{0}'", adminId));

            Assert.Equal(2, dt.Rows.Count);
            // The test expects rows in insert order, so 8101 comes first.
            Assert.Equal("8101", dt.Rows[0]["ExtensionNum"]);
        }
    }
}
