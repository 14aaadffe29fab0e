/*
 * Plain data shapes for a phone-extension state result: PhoneStateModel pairs a result code and
 * context with an array of PhoneState entries, each holding gwIp, number, state and subPbx as
 * strings.
 */
using System;
using System.ComponentModel;

namespace HotelManagement.Common
{
    public class PhoneState
    {
        public string gwIp { get; set; }

        /// <summary>
        /// 分机号
        /// </summary>
        public string number { get; set; }
        /// <summary>
        /// 分机状态
        /// </summary>
        public string state { get; set; }

        public string subPbx { get; set; }
    }


    [Serializable]
    public class PhoneStateModel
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
        public PhoneState[] phoneStateList { get; set; }
    }
}
