/*
 * Declares the transaction operations that SqlTrans overrides, with default bodies that do
 * nothing. BeginTrans and CommitTrans return false, and ExecuteScalar and ExecuteSQL return 0, the
 * code SqlTrans uses for success.
 */
namespace Database
{
    using System;

    public abstract class Trans
    {
        /// <summary>
        /// Written by derived classes when an operation fails; LastException reads and replaces it
        /// without any locking.
        /// </summary>
        protected Exception m_LastException;

        protected Trans()
        {
        }

        public virtual void AddOperateLog(string SqlString, string OPType, string OPTable, string OPDesc, string LoginUser, string MachIP, string MachName)
        {
        }

        public virtual bool BeginTrans(string CnString, System.Data.IsolationLevel Level)
        {
            return false;
        }

        public virtual bool CommitTrans()
        {
            return false;
        }

        public virtual object ExecuteScalar(string SqlString)
        {
            return 0;
        }

        public virtual int ExecuteSQL(string SqlString)
        {
            return 0;
        }

        public virtual int ExecuteSQL(string SqlString, string OPType, string OPTable, string LoginUser, string MachIP, string MachName)
        {
            return 0;
        }

        public virtual void RollbackTrans()
        {
        }

        public Exception LastException
        {
            get
            {
                return this.m_LastException;
            }
            set
            {
                this.m_LastException = value;
            }
        }
    }
}
