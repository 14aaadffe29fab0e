/*
 * Holds one entry in a meeting's participant list: an id, number, display text, name and node,
 * contact details such as company, department, job title and mail, and a flag for whether the
 * entry is selected and editable.
 */
namespace HotelManagement
{
    /// <summary>
    /// With no constructor, a new instance leaves every string property null and isChoice false
    /// until the caller sets them.
    /// </summary>
    public class MeetingEntity
    {
        public string id { get; set; }

        public string number { get; set; }

        public string numberText { get; set; }

        public string name { get; set; }

        public string node { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string companyName { get; set; }

        /// <summary>
        /// 部门名称
        /// </summary>
        public string departmentName { get; set; }

        /// <summary>
        /// 职务
        /// </summary>
        public string jobTitle { get; set; }

        /// <summary>
        /// 邮件
        /// </summary>
        public string mail { get; set; }
        /// <summary>
        /// 是否选择(与会人员是否被选中可编辑)
        /// </summary>
        public bool isChoice { get; set; }  
    }
}
