/*
 * Shows the logged-in user's contacts in a grid and keeps one contact in the text boxes for
 * editing. LoadData fills the grid. Selecting a row copies its cells into the boxes and its ID
 * into _id. That field is the shared state: Save adds a new record when _id is 0 and updates the
 * record otherwise, and Delete refuses to run when it is 0. After any successful write, Changed
 * reloads the grid and then raises EventSearch.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TELSALIA.BillCommon.BusinessLogic.BLL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace HotelManagement
{
    /// <summary>
    /// 个人通讯录: adds, changes and deletes the logged-in user's contacts (UserName =
    /// FormLogin.LoginName; new ones go to the personal directory's root, ContactsDirectoryID 0).
    /// Each change raises EventSearch so the console reloads its contacts.
    /// </summary>
    public partial class FormContacts : Form
    {
        public event Action EventSearch;

        private ContactsListManager contactsListManager = new ContactsListManager();
        /// <summary>
        /// 0 means no stored contact is being edited; any other value is the ID of the selected
        /// row.
        /// </summary>
        private int _id = 0;

        public FormContacts()
        {
            InitializeComponent();
            // Only the columns defined in the designer are shown. SelectionChanged reads cells by
            // the names ID, ContactName and so on, so those columns must carry these names.
            dgvContacts.AutoGenerateColumns = false;
        }

        private void FormContacts_Load(object sender, EventArgs e)
        {
            // Only the exact value "English" switches the captions; any other value keeps the
            // designer's texts.
            if (FormLogin._Language == "English")
            {
                this.Text = "Personal Contacts";
                tsbAdd.Text = "New";
                tsbSave.Text = "Save";
                tsbDelete.Text = "Delete";
                lblContactName.Text = "Name:";
                lblCompanyName.Text = "Company:";
                lblDepartmentName.Text = "Department:";
                lblJobTitle.Text = "Title:";
                lblOfficePhone.Text = "Office phone:";
                lblMobilePhone.Text = "Mobile:";
                lblMail.Text = "Mail:";
            }
            LoadData();
        }

        private void LoadData()
        {
            // Only rows whose UserName equals the login name are loaded, ordered by ID. A null
            // login name becomes "", and single quotes are doubled so a name such as O'Neil stays
            // inside the SQL literal.
            dgvContacts.DataSource = contactsListManager.GetDataTable("ID,ContactName,CompanyName,DepartmentName,JobTitle,OfficePhone,MobilePhone,Mail",
                "UserName='" + (FormLogin.LoginName ?? "").Replace("'", "''") + "' order by ID");
        }

        private void dgvContacts_SelectionChanged(object sender, EventArgs e)
        {
            // With no current row, for example on an empty grid, _id and the boxes keep their
            // values.
            if (dgvContacts.CurrentRow == null)
            {
                return;
            }
            DataGridViewRow row = dgvContacts.CurrentRow;
            _id = Convert.ToInt32(row.Cells["ID"].Value);
            txtContactName.Text = row.Cells["ContactName"].Value.ToString();
            txtCompanyName.Text = row.Cells["CompanyName"].Value.ToString();
            txtDepartmentName.Text = row.Cells["DepartmentName"].Value.ToString();
            txtJobTitle.Text = row.Cells["JobTitle"].Value.ToString();
            txtOfficePhone.Text = row.Cells["OfficePhone"].Value.ToString();
            txtMobilePhone.Text = row.Cells["MobilePhone"].Value.ToString();
            txtMail.Text = row.Cells["Mail"].Value.ToString();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // ClearSelection fires SelectionChanged, which takes the current row's ID.
            dgvContacts.ClearSelection();
            // Set after ClearSelection so the next Save adds a new record instead of updating the
            // row that was last current.
            _id = 0;
            foreach (TextBox box in new TextBox[] { txtContactName, txtCompanyName, txtDepartmentName, txtJobTitle, txtOfficePhone, txtMobilePhone, txtMail })
            {
                box.Text = "";
            }
            txtContactName.Focus();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (txtContactName.Text.Trim().Length == 0)
            {
                MessageClass.ShowMessages("姓名不能为空");
                return;
            }
            // At least one phone number is needed; a contact with only a mobile number passes.
            if (txtOfficePhone.Text.Trim().Length == 0 && txtMobilePhone.Text.Trim().Length == 0)
            {
                MessageClass.ShowMessages("办公电话和手机不能都为空");
                return;
            }
            ContactsList model = new ContactsList
            {
                ID = _id,
                UserName = FormLogin.LoginName,
                ContactName = txtContactName.Text.Trim(),
                CompanyName = txtCompanyName.Text.Trim(),
                DepartmentName = txtDepartmentName.Text.Trim(),
                JobTitle = txtJobTitle.Text.Trim(),
                OfficePhone = txtOfficePhone.Text.Trim(),
                MobilePhone = txtMobilePhone.Text.Trim(),
                Mail = txtMail.Text.Trim()
            };
            string msg;
            // _id picks the call: 0 adds the contact, and a grid ID updates that record.
            if (_id == 0)
            {
                contactsListManager.Add(model, out msg);
            }
            else
            {
                contactsListManager.Update(model, out msg);
            }
            // A non-empty message means the manager failed; the user sees only the generic text,
            // and the grid is not reloaded.
            if (msg.Length > 0)
            {
                MessageClass.ShowMessages("保存失败");
                return;
            }
            Changed();
            MessageClass.ShowMessages("保存成功");
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (_id == 0)
            {
                MessageClass.ShowMessages("请选择联系人");
                return;
            }
            if (MessageClass.Confrim("是否删除该联系人", "提示", MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            string msg;
            contactsListManager.Delete(_id, out msg);
            if (msg.Length > 0)
            {
                MessageClass.ShowMessages("删除失败");
                return;
            }
            // Clears the boxes and resets _id to 0 so the deleted ID cannot be saved or deleted
            // again. The handler ignores its arguments, so null is passed.
            tsbAdd_Click(null, null);
            Changed();
        }

        private void Changed()
        {
            LoadData();
            // Having no subscriber is allowed; the event is raised only when someone is listening.
            if (EventSearch != null)
            {
                EventSearch();
            }
        }
    }
}
