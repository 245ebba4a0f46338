// Stand-in for the framework's database transaction: one MariaDB connection with a transaction open on it.
using System;
using MySqlConnector;

namespace SelveMex.Common.DAL
{
    public class TransDAL : IDisposable
    {
        public TransDAL(IDALConfig dalConfig)
        {
            Connection = new MySqlConnection(dalConfig.ConnectionString);
            DbErrors.Run(() => Connection.Open());
            Transaction = Connection.BeginTransaction();
        }

        public MySqlConnection Connection { get; }

        public MySqlTransaction Transaction { get; private set; }

        public bool IsOpen => Transaction != null;

        public void Commit()
        {
            Transaction.Commit();
            Transaction = null;
        }

        public void Rollback()
        {
            Transaction?.Rollback();
            Transaction = null;
        }

        /// <summary>Rolls back what was not committed and closes the connection.</summary>
        public void Dispose()
        {
            try
            {
                Rollback();
            }
            finally
            {
                Connection.Dispose();
            }
        }
    }
}
