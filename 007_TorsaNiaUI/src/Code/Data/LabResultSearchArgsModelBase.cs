/*
 * Holds the arguments for a lab result search: a required LabId plus optional Page and PageSize.
 * Each setter ignores an equal value and otherwise stores it and calls OnPropertyChanged with the
 * new value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{    
    /// <summary>
    /// Class to pass basic parameters to a Lab Result search
    /// </summary>
    public partial class LabResultSearchArgsModelBase : ModelBase
    {        
		int? _labId;
		[PropertyDescription(
			Required = true,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Lab Id", 
			Description = "", 
			Hint="",
			ParentTable = "")]
		[DisplayName("Lab Id")]
		[Required(ErrorMessage = "Lab Id is required")]
		public virtual int? LabId
		{
			get => _labId;
		    set
			{
				if (value == _labId)
				{
					return;
				}
				_labId = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// No range checks: zero, negative or null pages are stored as given, and the code running
		/// the search decides what they mean.
		/// </summary>
		int? _page;
		[PropertyDescription(
			Required = false,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Page", 
			Description = "", 
			Hint="",
			ParentTable = "")]
		[DisplayName("Page")]
		public virtual int? Page
		{
			get => _page;
		    set
			{
				if (value == _page)
				{
					return;
				}
				_page = value;
				OnPropertyChanged(value);
			}
		}
		
		/// <summary>
		/// Also unbounded: a PageSize of 0 or -5 passes both the setter and the attributes.
		/// </summary>
		int? _pageSize;
		[PropertyDescription(
			Required = false,
			MaxLength = 0, 
			Scale = 0, 
			LogicalFieldType = LogicalFieldType.None, 
			Label = "Page Size", 
			Description = "", 
			Hint="",
			ParentTable = "")]
		[DisplayName("Page Size")]
		public virtual int? PageSize
		{
			get => _pageSize;
		    set
			{
				if (value == _pageSize)
				{
					return;
				}
				_pageSize = value;
				OnPropertyChanged(value);
			}
		}
    }
}
