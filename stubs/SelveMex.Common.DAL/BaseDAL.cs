// Stand-in for the framework's data-access base: builds WHERE clauses from predicates and runs SQL on
// MariaDB with the predicate values as parameters (@p0, @p1, ... in predicate order).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;
using SelveMex.Common.Shared;

namespace SelveMex.Common.DAL
{
    public class BaseDAL
    {
        public BaseDAL()
        {
        }

        public BaseDAL(IDALConfig dalConfig)
        {
            DalConfig = dalConfig;
        }

        public IDALConfig DalConfig { get; }

        /// <summary>The last SQL a derived class built.</summary>
        public string CurrentSql { get; set; }

        /// <summary>
        /// " WHERE A = @p0 AND B >= @p1" for the predicates, numbering the values from firstParam;
        /// empty when there are none.
        /// </summary>
        public string BuildWhereClause(Predicate[] predicates, int firstParam = 0)
        {
            if (predicates == null || predicates.Length == 0)
                return "";
            var sb = new StringBuilder(" WHERE ");
            int n = firstParam;
            AppendPredicates(sb, predicates, ref n);
            return sb.ToString();
        }

        /// <summary>The predicates, each joined to the one before by its connector; a group in parentheses.</summary>
        private static void AppendPredicates(StringBuilder sb, IList<Predicate> predicates, ref int n)
        {
            for (int i = 0; i < predicates.Count; i++)
            {
                Predicate p = predicates[i];
                if (i > 0)
                    sb.Append(p.Connector == Connector.Or ? " OR " : " AND ");
                if (p.Predicates != null)
                {
                    sb.Append('(');
                    if (p.Predicates.Count == 0)
                        sb.Append("1 = 1");
                    AppendPredicates(sb, p.Predicates, ref n);
                    sb.Append(')');
                    continue;
                }
                sb.Append(SqlName(p.FieldName)).Append(' ');
                switch (p.Operator)
                {
                    case Operator.IsNull:
                        sb.Append("IS NULL");
                        continue;
                    case Operator.IsNotNull:
                        sb.Append("IS NOT NULL");
                        continue;
                    case Operator.In:
                        int count = p.Values.Count();
                        int first = n;
                        sb.Append(count == 0 ? "IN (NULL)" : "IN (" + string.Join(", ", Enumerable.Range(first, count).Select(k => "@p" + k)) + ")");
                        n += count;
                        continue;
                    case Operator.BeginsWith:
                        sb.Append("LIKE CONCAT(@p").Append(n++).Append(", '%')");
                        continue;
                }
                sb.Append(OperatorSql(p.Operator)).Append(" @p").Append(n++);
            }
        }

        /// <summary>A bare column name quoted (KEY is a reserved word); "k.kit_id" and expressions as they are.</summary>
        public static string SqlName(string name) => Regex.IsMatch(name, @"^\w+$") ? "`" + name + "`" : name;

        private static string OperatorSql(Operator op)
        {
            switch (op)
            {
                case Operator.Equal: return "=";
                case Operator.NotEqual: return "<>";
                case Operator.LessThan: return "<";
                case Operator.LessThanEqual: return "<=";
                case Operator.GreaterThan: return ">";
                case Operator.GreaterThanEqual: return ">=";
                case Operator.Like: return "LIKE";
                default: throw new ArgumentOutOfRangeException(nameof(op), op, "Unsupported operator.");
            }
        }

        /// <summary>Runs a select on a connection of its own.</summary>
        public DataSet AdHocSelect(string sql, string tableName, IList<object> values = null)
        {
            using (var trans = new TransDAL(DalConfig))
            {
                DataSet ds = AdHocSelect(trans, sql, tableName, values);
                trans.Commit();
                return ds;
            }
        }

        public DataSet AdHocSelect(TransDAL trans, string sql, string tableName, IList<object> values = null)
        {
            var ds = new DataSet();
            var table = new DataTable(tableName);
            ds.Tables.Add(table);
            using (MySqlCommand cmd = Command(trans, sql, values))
            using (var adapter = new MySqlDataAdapter(cmd))
            {
                DbErrors.Run(() => adapter.Fill(table));
            }
            return ds;
        }

        /// <summary>Runs an insert, update or delete; returns the rows it touched.</summary>
        public int Execute(TransDAL trans, string sql, IList<object> values = null)
        {
            using (MySqlCommand cmd = Command(trans, sql, values))
                return DbErrors.Run(() => cmd.ExecuteNonQuery());
        }

        /// <summary>Runs an insert; returns the key MariaDB generated for it.</summary>
        public long Insert(TransDAL trans, string sql, IList<object> values = null)
        {
            using (MySqlCommand cmd = Command(trans, sql, values))
            {
                DbErrors.Run(() => cmd.ExecuteNonQuery());
                return cmd.LastInsertedId;
            }
        }

        public object ExecuteScalar(TransDAL trans, string sql, IList<object> values = null)
        {
            using (MySqlCommand cmd = Command(trans, sql, values))
                return DbErrors.Run(() => cmd.ExecuteScalar());
        }

        private MySqlCommand Command(TransDAL trans, string sql, IList<object> values)
        {
            CurrentSql = sql;
            var cmd = new MySqlCommand(sql, trans.Connection, trans.Transaction);
            if (values != null)
            {
                for (int i = 0; i < values.Count; i++)
                    cmd.Parameters.AddWithValue("@p" + i, ToDb(values[i]));
            }
            return cmd;
        }

        private static object ToDb(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is Enum)
                return Convert.ToInt32(value);
            return value;
        }
    }
}
