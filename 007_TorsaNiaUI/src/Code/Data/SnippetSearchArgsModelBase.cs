/*
 * Holds the arguments of a snippet search: a required snippet type plus an optional page number
 * and page size. Each setter compares the incoming value with its backing field and returns early
 * when they are equal. Otherwise it stores the value and passes the new value and the property's
 * name as a string to OnPropertyChanged, so notifications fire only on a real change.
 */
using TorsaNia.Shared;
using System;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class SnippetSearchArgsModelBase : ModelBase 	{
	#region Fields
		/// <summary>
		/// A non-nullable enum, so a new instance starts at the enum's zero value rather than null.
		/// </summary>
		private SnippetType _snippetType;
		/// <summary>
		/// Null leaves the page unset; the setter applies no range check, so zero or negative
		/// numbers are stored and reported as given.
		/// </summary>
		private int? _page;
		private int? _pageSize;
		#endregion
		
		#region Properties
		///<summary>
		///Snippet Type : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Snippet Type", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Snippet Type")]
		[Required(ErrorMessage = "Snippet Type is required")]
		public virtual SnippetType SnippetType
		{
			get
			{
				return _snippetType;
			}
		
			set
			{
				if (value == _snippetType)
				{
					// no change, exit
					return;
				}
		
				_snippetType = value;
				OnPropertyChanged(value, "SnippetType");
			}
		}
		
		///<summary>
		///Page : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Page", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Page")]
		public virtual int? Page
		{
			get
			{
				return _page;
			}
		
			set
			{
				if (value == _page)
				{
					// no change, exit
					return;
				}
		
				_page = value;
				OnPropertyChanged(value, "Page");
			}
		}
		
		///<summary>
		///Page Size : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Page Size", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Page Size")]
		public virtual int? PageSize
		{
			get
			{
				return _pageSize;
			}
		
			set
			{
				if (value == _pageSize)
				{
					// no change, exit
					return;
				}
		
				_pageSize = value;
				OnPropertyChanged(value, "PageSize");
			}
		}
		
		#endregion
	}
}
