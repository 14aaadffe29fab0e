/*
 * Adds operator traffic rows by passing the model and the returned text straight to a data-access
 * object resolved by name through the factory.
 */
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.DALFactory;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    /// <summary>
    /// 话务量数据业务类
    /// </summary>
    public class OperatorTrafficManager
    {
        private readonly IOperatorTrafficService dal = (IOperatorTrafficService)FactoryClass.CreateDataAccess("OperatorTrafficService");

        public OperatorTrafficManager() { }

        /// <summary>
        /// 增加一条话务量记录
        /// </summary>
        public int Add(OperatorTraffic model, out string strReturn)
        {
            // dal.Add assigns strReturn through its own out parameter, so it always replaces this
            // value.
            strReturn = string.Empty;
            int result = dal.Add(model, out strReturn);
            return result;
        }
    }
}
