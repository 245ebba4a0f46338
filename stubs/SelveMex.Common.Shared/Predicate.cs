// Stand-in for the framework's search predicates: a column, an operator and a value, sent as a parameter.
using System.Collections.Generic;

namespace SelveMex.Common.Shared
{
    public enum Operator
    {
        Equal,
        NotEqual,
        LessThan,
        LessThanEqual,
        GreaterThan,
        GreaterThanEqual,
        Like,
        IsNull,
        IsNotNull,
        Equal_To = Equal,
    }

    public class Predicate
    {
        public Predicate(string fieldName, Operator op, object value = null)
        {
            FieldName = fieldName;
            Operator = op;
            Value = value;
        }

        public string FieldName { get; }

        public Operator Operator { get; }

        public object Value { get; }

        /// <summary>False for the operators that compare with no value.</summary>
        public bool HasValue => Operator != Operator.IsNull && Operator != Operator.IsNotNull;
    }

    /// <summary>
    /// Collects predicates; PredicateValues lists the values in the order BuildWhereClause numbers them.
    /// </summary>
    public class SearchHelper
    {
        public List<Predicate> Predicates { get; } = new List<Predicate>();

        public List<object> PredicateValues
        {
            get
            {
                var values = new List<object>();
                foreach (var p in Predicates)
                {
                    if (p.HasValue)
                        values.Add(p.Value);
                }
                return values;
            }
        }

        public void AddPredicate(Predicate predicate)
        {
            Predicates.Add(predicate);
        }

        public void AddPredicate(string fieldName, object value, Operator op)
        {
            Predicates.Add(new Predicate(fieldName, op, value));
        }
    }
}
