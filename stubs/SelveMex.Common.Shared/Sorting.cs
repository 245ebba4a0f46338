// Stand-in for the framework's sort and paging arguments of a search.
using System.Collections.Generic;
using System.Linq;

namespace SelveMex.Common.Shared
{
    public enum SortDirection
    {
        Ascending,
        Descending,
        Asc = Ascending,
        Desc = Descending,
        descending_sort = Descending,
    }

    /// <summary>A column to sort by.</summary>
    public class SortField
    {
        public SortField(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; }

        public SortDirection SortDirection { get; set; } = SortDirection.Ascending;

        public string SortExpression => FieldName + (SortDirection == SortDirection.Descending ? " DESC" : " ASC");
    }

    /// <summary>A text column to sort by.</summary>
    public class StringSortField : SortField
    {
        public StringSortField(string fieldName) : base(fieldName)
        {
        }
    }

    /// <summary>The columns of a sort, first to last.</summary>
    public class SortFields
    {
        public SortFields(params SortField[] fields)
        {
            Fields.AddRange(fields);
        }

        public SortFields(IEnumerable<SortField> fields)
        {
            Fields.AddRange(fields);
        }

        public List<SortField> Fields { get; } = new List<SortField>();

        /// <summary>"COL ASC, COL2 DESC", as the entity finder takes it.</summary>
        public string SortExpression => string.Join(", ", Fields.Select(f => f.SortExpression));
    }

    /// <summary>One page of a search: Page counts from 1; UniqueField orders rows that sort alike.</summary>
    public class PagingArg
    {
        public PagingArg(string uniqueField, int pageSize, int page)
        {
            UniqueField = uniqueField;
            PageSize = pageSize;
            Page = page;
        }

        public string UniqueField { get; }

        public int PageSize { get; }

        public int Page { get; }
    }
}
