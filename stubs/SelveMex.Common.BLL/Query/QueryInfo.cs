// Stand-in for the framework's end-user queries: the SQL a report runs, its parameter prompts (":Name" in
// the SQL, sent as parameters) and the queries that list a prompt's choices (id, description).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using SelveMex.Common.BLL.Query.ParamLookupSource;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace SelveMex.Common.BLL.Query
{
    /// <summary>A value the user is asked for before the query runs.</summary>
    [Serializable]
    public class ParameterPrompt
    {
        /// <summary>The parameter's name in the SQL (":Name").</summary>
        public string Name { get; set; }
        public string Label { get; set; }
        public DataType DataType { get; set; }
        public LogicalFieldType LogicalFieldType { get; set; }
        public bool ShowLogicalFieldType { get; set; }
        public bool ReadOnly { get; set; }
        public object DefaultValue { get; set; }
        public DefaultExpression? DefaultExpression { get; set; }
        public bool SupportsDefaultExpression { get; set; }
        public bool SupportsLookup { get; set; }
        public LookupSource LookupSource { get; set; }
        public object ParameterValue { get; set; }
    }

    /// <summary>Gives the prompts their starting values: the default expression's value, else the default value.</summary>
    public interface IParameterPromptHelper
    {
        object InitialValue(ParameterPrompt prompt);
    }

    [Serializable]
    public class QueryInfo
    {
        [NonSerialized]
        private IDB db;

        public string Sql { get; set; }

        public List<ParameterPrompt> ParameterPrompts { get; set; } = new List<ParameterPrompt>();

        public IDB DB
        {
            get => db;
            set => db = value;
        }

        /// <summary>Gives each prompt without a value its starting value.</summary>
        public void InitializeParameterPromptHelper(IParameterPromptHelper helper)
        {
            foreach (ParameterPrompt prompt in ParameterPrompts.Where(p => p.ParameterValue == null))
                prompt.ParameterValue = helper.InitialValue(prompt);
        }

        /// <summary>Runs the SQL with the prompts' values as its parameters.</summary>
        public DataSet Execute()
        {
            var values = new List<object>();
            string sql = Regex.Replace(Sql, @"(?<![:\w]):(\w+)", m =>
            {
                ParameterPrompt prompt = ParameterPrompts.FirstOrDefault(p => string.Equals(p.Name, m.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
                if (prompt == null)
                    return m.Value;
                values.Add(prompt.ParameterValue);
                return "@p" + (values.Count - 1);
            });
            return DB.Execute(sql, values);
        }
    }
}

namespace SelveMex.Common.BLL.Query.ParamLookupSource
{
    /// <summary>Where a prompt's choices come from.</summary>
    [Serializable]
    public abstract class LookupSource
    {
    }

    /// <summary>Choices from a query: its first column the id, its second the description.</summary>
    [Serializable]
    public class QueryLookupSource : LookupSource
    {
        public QueryInfo QueryInfo { get; set; }
    }
}

namespace System.Web.Query.Dynamic
{
    /// <summary>Stand-in for the dynamic query library's error for an expression that does not parse.</summary>
    public class ParseException : Exception
    {
        public ParseException(string message, int position) : base(message)
        {
            Position = position;
        }

        public int Position { get; }
    }
}
