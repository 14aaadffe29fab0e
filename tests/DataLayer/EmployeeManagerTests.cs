/*
 * Exercises EmployeeManager on the employee table. The room search the consoles use must return
 * only matching rooms with no wake date. A check-in written by Update_Wineshop on a freshly
 * inserted room must read back field by field. The second test inserts its own row under a random
 * extension, so it does not depend on seeded rooms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class EmployeeManagerTests
    {
        [Fact]
        public void RoomFilterOfTheConsolesRunsAndGivesOnlyRooms()
        {
            EmployeeManager employeeManager = new EmployeeManager();
            // Selects rooms of type 客房 in departments with LimitPercent=1 that have no wake date,
            // whose extension or PinYin contains the typed text 8.
            string where = " ExtensionType='客房' and DepartmentID in (select DepartmentID from d_department where LimitPercent=1) "
                + " AND (WakeDate is null or WakeDate='') AND ( ExtensionNum like '%8%'  OR PinYin like '%8%')";

            DataTable dt = employeeManager.GetDataTable(where);
            List<Employee> rooms = employeeManager.DataTableToList(dt);

            Assert.NotEmpty(rooms);
            // GetModelList with the same condition must give as many items as the rows of the
            // table from GetDataTable.
            Assert.Equal(dt.Rows.Count, employeeManager.GetModelList(where).Count);
            // In the seeded data, 8001 is expected not to pass this filter.
            Assert.DoesNotContain(rooms, r => r.ExtensionNum == "8001");
            Assert.All(rooms, r => Assert.Null(r.WakeDate));
        }

        [Fact]
        public void CheckInIsStoredByUpdateWineshopAndReadBack()
        {
            // A 9 followed by seven random digits gives an eight-digit extension that is unlikely
            // to clash with seeded ones.
            string ext = "9" + new Random().Next(1000000, 9999999);
            Assert.Equal(0, MySqlExecuter.ExecuteSQL(Db.CnString, "insert into d_Employee (ExtensionNum, DepartmentID, ExtensionType, RoomState, CheckOutDate) values (?Ext, 2, '客房', '空干净', now())",
                new MySqlParameter("?Ext", ext)));
            EmployeeManager employeeManager = new EmployeeManager();
            Employee room = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", ext))[0];

            room.RoomState = "住干净";
            room.EmployeeName = "李四";
            room.ExtensionGrade = "国内长途";
            room.CheckInDate = new DateTime(2024, 5, 1, 14, 30, 0);
            // Clearing CheckOutDate checks that Update_Wineshop writes a null rather than keeping
            // the now() value it was inserted with.
            room.CheckOutDate = null;
            room.MonthChargeLimit = 100m;
            room.Charge = 3.75m;
            room.ReservedFile = "入住";
            string error;
            Assert.Equal(0, employeeManager.Update_Wineshop(room, out error));
            Assert.Equal("", error);

            Employee back = employeeManager.GetModelList(string.Format("ExtensionNum='{0}'", ext))[0];
            Assert.Equal("住干净", back.RoomState);
            Assert.Equal("李四", back.EmployeeName);
            Assert.Equal(room.CheckInDate, back.CheckInDate);
            Assert.Null(back.CheckOutDate);
            // Charge and MonthChargeLimit must come back as written, 3.75 and 100.
            Assert.Equal(3.75m, back.Charge);
            Assert.Equal(100m, back.MonthChargeLimit);
        }
    }
}
