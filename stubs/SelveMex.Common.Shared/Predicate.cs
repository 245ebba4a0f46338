// Stand-in for the framework's search predicates: a column, an operator and a value, sent as a parameter.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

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
        /// <summary>The column holds one of the values of a list.</summary>
        In,
        /// <summary>The column starts with the text.</summary>
        BeginsWith,

        // The other names the callers give the operators.
        Equal_To = Equal,
        EQ = Equal,
        EQUAL = Equal,
        EQUALS = Equal,
        EqualTo = Equal,
        Equals = Equal,
        IsEqualTo = Equal,
        isEqualTo = Equal,
        OP_EQUALS = Equal,
        Is = Equal,
        NotEQ = NotEqual,
        OP_NOT_EQUALS = NotEqual,
        EqualOrGreater = GreaterThanEqual,
        LessOrEqual = LessThanEqual,
        LessThanOrEqual = LessThanEqual,
        LIKE = Like,
        ILike = Like,
        IS_NULL = IsNull,
        DoesNotExist = IsNull,
        IN = In,
        InList = In,
        IsAnyOf = In,
        BEGINS_WITH = BeginsWith,
    }

    /// <summary>How a predicate joins the one before it.</summary>
    public enum Connector
    {
        And,
        Or,

        AND = And,
        OR = Or,
    }

    public class Predicate
    {
        public Predicate(string fieldName, Operator op, object value = null)
        {
            FieldName = fieldName;
            Operator = op;
            Value = value;
        }

        public Predicate(string fieldName, Operator op, object value, Connector connector)
            : this(fieldName, op, value)
        {
            Connector = connector;
        }

        /// <summary>A group: the predicates of Predicates, each joined by its Connector, in brackets.</summary>
        public Predicate(bool enclosed)
        {
            Predicates = new List<Predicate>();
        }

        public Connector Connector { get; set; }

        /// <summary>The predicates of a group; null for one that compares a column.</summary>
        public List<Predicate> Predicates { get; }

        /// <summary>The field holds one of the values.</summary>
        public Predicate(string fieldName, object[] values) : this(fieldName, Operator.In, values)
        {
        }

        /// <summary>The field equals the value.</summary>
        public Predicate(string fieldName, object value) : this(fieldName, Operator.Equal, value)
        {
        }

        public string FieldName { get; }

        public Operator Operator { get; }

        public object Value { get; }

        /// <summary>False for the operators that compare with no value.</summary>
        public bool HasValue => Operator != Operator.IsNull && Operator != Operator.IsNotNull;

        /// <summary>The values the predicate sends: one, or for In each value of its list.</summary>
        public IEnumerable<object> Values =>
            Predicates != null ? Predicates.SelectMany(p => p.Values)
            : !HasValue ? new object[0]
            : Operator == Operator.In && Value is IEnumerable list && !(Value is string) ? list.Cast<object>()
            : new[] { Value };
    }
}

namespace SelveMex.Common.Shared.Util
{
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
                    values.AddRange(p.Values);
                return values;
            }
        }

        public void AddPredicate(Predicate predicate)
        {
            Predicates.Add(predicate);
        }

        /// <summary>The column compared with the value; a value left out (null) adds nothing, but IsNull and IsNotNull take none.</summary>
        public void AddPredicate(string fieldName, object value, Operator op)
        {
            if (value != null || op == Operator.IsNull || op == Operator.IsNotNull)
                Predicates.Add(new Predicate(fieldName, op, value));
        }

        /// <summary>The column equals the value; a value left out (null) adds nothing.</summary>
        public void AddPredicate(string fieldName, object value)
        {
            if (value != null)
                AddPredicate(fieldName, value, Operator.Equal);
        }
    }
}

namespace SelveMex.Common.Shared
{
    public static class PredicateHelper
    {
        /// <summary>One LIKE predicate a word of the text: the column holds every word, anywhere.</summary>
        public static Predicate[] GetLikePredicates(string text, string fieldName) =>
            (text ?? "").Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(word => new Predicate(fieldName, Operator.Like, "%" + word + "%")).ToArray();
    }
}
