/*
 * Probes a connection string by running a minimal query and discarding its result.
 */
using SelveMex.Common.DAL;

// ReSharper disable once CheckNamespace
namespace TorsaNia.Common.DAL.Logon
{
    public static class LogonHelperDAL
    {
        public static void TryConnect(string connectionString)
        {
            IDALConfig dalConfig = new DALConfig(connectionString);
            BaseDAL db = new BaseDAL(dalConfig);
            // Selecting sysdate from dual needs no application tables, so only the connection
            // itself is exercised.
            string sql = "select sysdate from dual";
            db.AdHocSelect(sql, "na");
        }
    }
}
