// Stand-in for the framework's plain table access: columns of rows by predicates, and a row deleted by its key.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelveMex.Common.DAL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL
{
    public interface IDB
    {
        /// <summary>The named columns of the rows matching every predicate, ordered by sortExpression ("COL [DESC], ...").</summary>
        DataSet Search(string tableName, string[] fieldNames, string sortExpression, params Predicate[] predicates);

        /// <summary>Deletes the row whose key column holds id, in the transaction.</summary>
        void Delete(TransBLL trans, string tableName, string keyField, int id);
    }

    public class DBSvc : IDB
    {
        private readonly string connectionString;

        public DBSvc([ConnectionString] string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DataSet Search(string tableName, string[] fieldNames, string sortExpression, params Predicate[] predicates)
        {
            var dal = new BaseDAL(new DALConfig(connectionString));
            var values = new SearchHelper();
            predicates.ToList().ForEach(values.AddPredicate);
            string sql = "SELECT " + string.Join(", ", fieldNames.Select(BaseDAL.SqlName)) + " FROM " + BaseDAL.SqlName(tableName)
                         + dal.BuildWhereClause(predicates);
            if (!string.IsNullOrWhiteSpace(sortExpression))
                sql += " ORDER BY " + string.Join(", ", sortExpression.Split(',').Select(s => s.Trim().Split(' '))
                           .Select(w => BaseDAL.SqlName(w[0]) + (w.Length > 1 && w[1].ToUpperInvariant() == "DESC" ? " DESC" : "")));
            return dal.AdHocSelect(sql, tableName, values.PredicateValues);
        }

        public void Delete(TransBLL trans, string tableName, string keyField, int id)
        {
            new BaseDAL().Execute(trans.TransDAL, "DELETE FROM " + BaseDAL.SqlName(tableName) + " WHERE " + BaseDAL.SqlName(keyField) + " = @p0",
                new List<object> { id });
        }
    }
}
