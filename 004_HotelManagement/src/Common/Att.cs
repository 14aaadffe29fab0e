/*
 * Plain data shapes for an attendance result: AttModel pairs a result code and context with a
 * Body, whose num string sits beside an array of Attendences records.
 */
using System;
using System.ComponentModel;

namespace HotelManagement.Common
{
    public class Attendences
    {
        public string cee { get; set; }
        public string status { get; set; }
        public string auth { get; set; }
        /// <summary>
        /// The time is kept as a string, so no date parsing or format check happens here.
        /// </summary>
        public string time { get; set; }
    }
    public class Body
    {
        public string num { get; set; }
        public Attendences[] attendences { get; set; }
    }

    [Serializable]
    public class AttModel
    {
        /// <summary>
        /// 结果编号
        /// </summary>
        [Description("结果编号")]
        public string resultCode { get; set; }
        /// <summary>
        /// 结果上下文
        /// </summary>
        [Description("结果上下文")]
        public string resultContext { get; set; }
        /// <summary>
        /// 结果实体
        /// </summary>
        [Description("结果实体")]
        public Body body { get; set; }
    }

}
