/*
 * Forwards sensitive-word add, update, table, single-record and delete calls to a data-access
 * object obtained from the factory. Each result and out message is returned as the data layer
 * gives it.
 */
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.DALFactory;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.LogLib;

namespace TELSALIA.BillCommon.BusinessLogic.BLL
{
    public class SensitiveWordsManager
    {
        private readonly ISensitiveWordsService dal = (ISensitiveWordsService)FactoryClass.CreateDataAccess("SensitiveWordsService");

        /// <summary>
        /// Add takes the plain string aa rather than a SensitiveWords model, while Update takes the
        /// model. The string goes to dal.Add unchanged.
        /// </summary>
        public int Add(string aa, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Add(aa, out strReturn);
            return result;
        }

        public int Update(SensitiveWords model, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Update(model, out strReturn);
            return result;
        }

        public DataTable GetDataTable(string strWhere)
        {
            return dal.GetDataTable(strWhere);
        }

        /// <summary>
        /// Looked up by the integer id, and returned without a null check.
        /// </summary>
        public SensitiveWords GetModel(int id)
        {
            return dal.GetModel(id);
        }

        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            int result = dal.Delete(condition, out strReturn);
            return result;
        }
    }
  
}
