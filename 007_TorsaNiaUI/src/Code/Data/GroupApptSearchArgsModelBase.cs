/*
 * Carries paging arguments for a group appointment search. Page and PageSize each have a backing
 * field, and each setter calls OnPropertyChanged only when the new value differs from the stored
 * one.
 */
using TorsaNia.UI.Code.Data.Appointment;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TorsaNia.UI.Code.Data
{
    public class GroupApptSearchArgsModelBase : ModelBase
    {
		/// <summary>
		/// Both values start as null and have no range check, so zero, negative or missing values
		/// are passed through unchanged.
		/// </summary>
		private int? _page;
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Page", Description="", Hint="", ParentTable="")]
		[DisplayName("Page")]
		public virtual int? Page
		{
			get
			{
				return _page;
			}
			set
			{
				if( value != _page )
				{
					_page = value;
					OnPropertyChanged( value, "Page" );
				}
			}
		}
        
		private int? _pageSize;
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Page Size", Description="", Hint="", ParentTable="")]
		[DisplayName("Page Size")]
		public virtual int? PageSize
		{
			get
			{
				return _pageSize;
			}
			set
			{
				if( value != _pageSize )
				{
					_pageSize = value;
					OnPropertyChanged( value, "PageSize" );
				}
			}
		}
        
    }
}
