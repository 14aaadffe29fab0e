/*
 * Puts three test extensions, T701, T702 and T703, into known rows of d_Employee, clears their
 * call and wake records, and reads one row back through EmployeeManager. Reset deletes the
 * employee rows, inserts them again through Room, and then clears the d_CallRecord and
 * d_WakeRecord rows. Every statement goes through Sql, which fails the running test when the
 * statement fails.
 */
using System;
using System.Collections.Generic;
using Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.HotelManagement
{
    /// <summary>
    /// The rooms of the room dialog tests: T701 with a guest and a wake-up, T702 free, T703 with a guest.
    /// </summary>
    internal static class RoomData
    {
        /// <summary>
        /// Tomorrow at 07:30, from today plus one day plus 7.5 hours. It is fixed once, when the
        /// class is first used.
        /// </summary>
        public static readonly DateTime WakeDate = DateTime.Today.AddDays(1).AddHours(7.5);

        public static void Reset()
        {
            // Deleting before inserting keeps repeated resets from adding a second row per
            // extension, which Get's Assert.Single would reject.
            Sql("delete from d_Employee where ExtensionNum in ('T701','T702','T703')");
            Room("T701", "张三", "住干净", "入住", WakeDate);
            Room("T702", "", "空干净", "退房", null);
            Room("T703", "李四", "住干净", "入住", null);
            Sql("delete from d_CallRecord where ExtensionNum in ('T701','T702','T703')");
            Sql("delete from d_WakeRecord where ExtensionNum in ('T701','T702','T703')");
        }

        private static void Room(string num, string guest, string state, string reserved, DateTime? wake)
        {
            // CheckInDate is today only for the "入住" state and NULL otherwise. A null wake time
            // boxes to null and becomes DBNull.
            Sql("insert into d_Employee (ExtensionNum, EmployeeName, DepartmentID, RoomState, ExtensionGrade, ExtensionType, TeamNumber, LanguageType, ReservedFile, MonthPercentWarning, ISDowngrade, MonthChargeLimit, CheckInDate, WakeDate)"
                + " values (?Num, ?Guest, 1, ?State, '市话', '客房', '', '中文', ?Reserved, 0, 0, 0, ?CheckIn, ?Wake)",
                new MySqlParameter("?Num", num), new MySqlParameter("?Guest", guest), new MySqlParameter("?State", state),
                new MySqlParameter("?Reserved", reserved), new MySqlParameter("?CheckIn", reserved == "入住" ? (object)DateTime.Today : DBNull.Value),
                new MySqlParameter("?Wake", (object)wake ?? DBNull.Value));
        }

        public static void Sql(string sql, params MySqlParameter[] parameters)
        {
            // A return of 0 counts as success; the failure message carries the statement and the
            // executer's last exception.
            Assert.True(MySqlExecuter.ExecuteSQL(Db.CnString, sql, parameters) == 0, sql + ": " + MySqlExecuter.LastException);
        }

        public static Employee Get(string num)
        {
            List<Employee> list = new EmployeeManager().GetModelList(string.Format("ExtensionNum='{0}'", num));
            // Exactly one row must match the extension number.
            Assert.Single(list);
            return list[0];
        }
    }
}
