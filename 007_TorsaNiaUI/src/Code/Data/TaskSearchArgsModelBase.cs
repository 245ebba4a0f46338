/*
 * Holds the paging arguments for a task search, both optional nullable integers. Each setter
 * returns early when the value equals the backing field, so OnPropertyChanged fires only on a real
 * change, including a change to or from null.
 */
using TorsaNia.Shared;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class TaskSearchArgsModelBase : ModelBase 	{
	#region Fields
		private int? _page;
		private int? _pageSize;
		#endregion
		
		#region Properties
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
				// No bounds are enforced here; a page size of zero or a negative page is stored
				// and reported just like any other number.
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
