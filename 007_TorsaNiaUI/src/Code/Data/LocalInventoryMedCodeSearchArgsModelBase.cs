/*
 * Carries search criteria for local inventory clinical codes: description and code text, an active
 * filter and paging numbers. Every setter compares the incoming value with its backing field, and
 * only on a difference stores it and passes the value and the property name to ModelBase's
 * OnPropertyChanged. The MaxLength attributes on Description and Code are metadata read by
 * whatever validates the model. The setters store longer text unchanged.
 */
#nullable disable
namespace TorsaNia.UI.Code.Data;

public partial class LocalInventoryMedCodeSearchArgsModelBase : ModelBase
{
	private string _description;

	private string _code;

	private bool? _active;

	private int? _page;

	private int? _pageSize;

	[PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "The description associated with the Clinical Code.", Hint = "The description associated with the Clinical Code.", ParentTable = "")]
	[System.ComponentModel.DataAnnotations.MaxLength(2000, ErrorMessage = "Description exceeds maximum length of 2000")]
	[System.ComponentModel.DisplayName("Description")]
	public virtual string Description
	{
		get
		{
			return _description;
		}
		set
		{
			if (!(value == _description))
			{
				_description = value;
				OnPropertyChanged(value, "Description");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "The Clinical Code that can be used for reporting and billing.", Hint = "The Clinical Code that can be used for reporting and billing.", ParentTable = "")]
	[System.ComponentModel.DataAnnotations.MaxLength(40, ErrorMessage = "Code exceeds maximum length of 40")]
	[System.ComponentModel.DisplayName("Code")]
	public virtual string Code
	{
		get
		{
			return _code;
		}
		set
		{
			if (!(value == _code))
			{
				_code = value;
				OnPropertyChanged(value, "Code");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "Indicates if the Clinical Code remains active.", Hint = "Indicates if the Clinical Code remains active.", ParentTable = "")]
	[System.ComponentModel.DisplayName("Active")]
	public virtual bool? Active
	{
		get
		{
			return _active;
		}
		set
		{
			bool? active = value;
			bool? active2 = _active;
			// Nullable values are equal only when both the underlying values and HasValue agree.
			// Null and false both give false from GetValueOrDefault, so going from null to false
			// still differs on HasValue and raises a change.
			if (!(active.GetValueOrDefault() == active2.GetValueOrDefault() && active.HasValue == active2.HasValue))
			{
				_active = value;
				OnPropertyChanged(value, "Active");
			}
		}
	}

	/// <summary>
	/// No range check happens here, so a page number of 0, a negative one or null is stored as
	/// given.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Page")]
	public virtual int? Page
	{
		get
		{
			return _page;
		}
		set
		{
			int? page = value;
			int? page2 = _page;
			if (!(page.GetValueOrDefault() == page2.GetValueOrDefault() && page.HasValue == page2.HasValue))
			{
				_page = value;
				OnPropertyChanged(value, "Page");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page Size", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Page Size")]
	public virtual int? PageSize
	{
		get
		{
			return _pageSize;
		}
		set
		{
			int? pageSize = value;
			int? pageSize2 = _pageSize;
			// Same test as Active: null to 0 counts as a change because HasValue differs, even
			// though both give 0 from GetValueOrDefault.
			if (!(pageSize.GetValueOrDefault() == pageSize2.GetValueOrDefault() && pageSize.HasValue == pageSize2.HasValue))
			{
				_pageSize = value;
				OnPropertyChanged(value, "PageSize");
			}
		}
	}
}
