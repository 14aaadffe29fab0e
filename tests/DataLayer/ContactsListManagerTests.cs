/*
 * Inserts one contact for a fresh user. It then checks the list query, which takes a column list
 * from the caller, and the single-model lookup by either phone field.
 */
using System;
using System.Data;
using Database;
using MySql.Data.MySqlClient;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace Tests.DataLayer
{
    public class ContactsListManagerTests
    {
        [Fact]
        public void ContactsAreListedPerUserAndFoundByEitherPhone()
        {
            string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string mobile = "139" + new Random().Next(10000000, 99999999);
            Assert.Equal(0, MySqlExecuter.ExecuteSQL(Db.CnString, "insert into d_ContactsList (UserName, ContactName, OfficePhone, MobilePhone) values (?User, '张三', '6601', ?Mobile)",
                new MySqlParameter("?User", user), new MySqlParameter("?Mobile", mobile)));
            ContactsListManager contactsListManager = new ContactsListManager();

            // The first argument is the select list; its constant '' column gives RowNum_C an
            // empty value in every row.
            DataTable dt = contactsListManager.GetDataTable("'' as RowNum_C,ID,UserName,ContactName,OfficePhone,MobilePhone", "UserName='" + user + "' ");
            Assert.Single(dt.Rows);
            Assert.Equal("", dt.Rows[0]["RowNum_C"]);

            // The {0} placeholder appears twice, so one number is matched against either phone
            // field.
            ContactsList contact = contactsListManager.GetModel(string.Format("MobilePhone='{0}' or OfficePhone='{0}' ", mobile));
            Assert.Equal("张三", contact.ContactName);
            // No match gives null, not an empty model.
            Assert.Null(contactsListManager.GetModel("MobilePhone='none' or OfficePhone='none' "));
        }
    }
}
