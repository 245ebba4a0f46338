/*
 * Carries the search criteria for kit items: a kit id plus optional page and page size. Each value
 * is set through a change-checked setter that calls OnPropertyChanged from ModelBase.
 */
using TorsaNia.Shared;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class KitItemSearchArgsModelBase: ModelBase
	{
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "KitId", Description = "")]
		[DisplayName("KitId")]
		public virtual int KitId
		{
			get
			{
				return _kitId;
			}
			set
			{
				if(value == _kitId) return;
				_kitId = value;
				OnPropertyChanged(value);
			}
		}
		private int _kitId;

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "")]
		[DisplayName("Page")]
		public virtual int? Page
		{
			get
			{
				return _page;
			}
			set
			{
				if(value == _page) return;
				_page = value;
				OnPropertyChanged(value);
			}
		}
		private int? _page;

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = "")]
		[DisplayName("Page Size")]
		public virtual int? PageSize
		{
			get
			{
				return _pageSize;
			}
			set
			{
				if(value == _pageSize) return;
				_pageSize = value;
				OnPropertyChanged(value);
			}
		}
		private int? _pageSize;

	}
}
