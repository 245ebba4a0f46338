// Stand-in for the framework's plain table access: selects chosen columns of a table by predicates and
// deletes a row by its key, with the values as parameters.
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
        /// <summary>The fields of the table's rows matching every predicate, ordered by sortExpression ("COL [DESC], ...").</summary>
        DataSet Search(string tableName, string[] fieldNames, string sortExpression, params Predicate[] predicates);

        /// <summary>Deletes the row whose keyField holds id, in the transaction.</summary>
        void Delete(TransBLL trans, string tableName, string keyField, int id);

        /// <summary>Runs a query whose values are the parameters @p0, @p1, ... (an end-user report's own SQL).</summary>
        DataSet Execute(string sql, System.Collections.Generic.IList<object> values);
    }

    public class DBInj : IDB
    {
        private readonly string connectionString;

        public DBInj([ConnectionString] string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DataSet Execute(string sql, System.Collections.Generic.IList<object> values) =>
            new BaseDAL(new DALConfig(connectionString)).AdHocSelect(sql, "QUERY", values);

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
                new object[] { id });
        }
    }
}
