using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

using TorsaNia.UI.Code.Data;

#pragma warning disable 1591

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Data model for Clinical Code Search Args
    /// </summary>
    public class ClinicalCodeSearchArgsModelBase : ModelBase
    {
		#region Model Properties

        /// <summary>
        /// Required rejects null, empty and whitespace-only search text. MaxLength 0 in the
        /// description places no length limit, since no MaxLength validation attribute is applied.
        /// </summary>
        private string _searchText;
		/// <summary>
		/// Gets or sets the Search Text value for this Clinical Code Search Args.
		/// </summary>
		[PropertyDescription(
		Required = true, 
		MaxLength = 0, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Search Text", 
		Description = "", 
		Hint = "Search Text", 
		ParentTable = "")]
		[DisplayName("Search Text")]
		[Required(ErrorMessage = "Search Text is required")]
		public virtual string SearchText
		{
			get
			{
				return _searchText;
			}
			set
			{
			    if (value == _searchText) return;
				_searchText = value;
				OnPropertyChanged(value, "SearchText");
			}
		}
        /// <summary>
        /// SearchField is not nullable, so an unset value is the enum's default and cannot be told
        /// apart from an explicit choice of that member.
        /// </summary>
        private ClinicalCodeSearchField _searchField;
		/// <summary>
		/// Gets or sets the Search Field value for this Clinical Code Search Args.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 0, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Search Field", 
		Description = "", 
		Hint = "Search Field", 
		ParentTable = "")]
		[DisplayName("Search Field")]
		public virtual ClinicalCodeSearchField SearchField
		{
			get
			{
				return _searchField;
			}
			set
			{
			    if (value == _searchField) return;
				_searchField = value;
				OnPropertyChanged(value, "SearchField");
			}
		}
        /// <summary>
        /// The search uses ClinicalCodeSearchType, not the model's ClinicalCodeType, so values
        /// cannot be copied across without mapping. Null fails the Required check.
        /// </summary>
        private ClinicalCodeSearchType? _codeType;
		/// <summary>
		/// Gets or sets the Code Type value for this Clinical Code Search Args.
		/// </summary>
		[PropertyDescription(
		Required = true, 
		MaxLength = 0, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Code Type", 
		Description = "", 
		Hint = "Code Type", 
		ParentTable = "")]
		[DisplayName("Code Type")]
		[Required(ErrorMessage = "Code Type is required")]
		public virtual ClinicalCodeSearchType? CodeType
		{
			get
			{
				return _codeType;
			}
			set
			{
			    if (value == _codeType) return;
				_codeType = value;
				OnPropertyChanged(value, "CodeType");
			}
		}
        /// <summary>
        /// Page and PageSize may be null, and no range is checked here. Zero or negative values
        /// pass model validation unchanged.
        /// </summary>
        private int? _page;
		/// <summary>
		/// Gets or sets the Page value for this Clinical Code Search Args.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 0, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Page", 
		Description = "", 
		Hint = "", 
		ParentTable = "")]
		[DisplayName("Page")]
		public virtual int? Page
		{
			get
			{
				return _page;
			}
			set
			{
			    if (value == _page) return;
				_page = value;
				OnPropertyChanged(value, "Page");
			}
		}
        private int? _pageSize;
		/// <summary>
		/// Gets or sets the Page Size value for this Clinical Code Search Args.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 0, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Page Size", 
		Description = "", 
		Hint = "", 
		ParentTable = "")]
		[DisplayName("Page Size")]
		public virtual int? PageSize
		{
			get
			{
				return _pageSize;
			}
			set
			{
			    if (value == _pageSize) return;
				_pageSize = value;
				OnPropertyChanged(value, "PageSize");
			}
		}

		#endregion Model Properties

    }
}
#pragma warning restore 1591
