/*
 * Holds an allergy entry's description, allergy type and id as bindable values. Each setter stores
 * a new value and passes it, with the property's name, to ModelBase's OnPropertyChanged only when
 * it differs from the stored one, so assigning the current value again raises nothing.
 */
#nullable disable
namespace TorsaNia.UI.Code.Data;

public partial class AllergyFinderViewModelBase : ModelBase
{
	private string _description;

	private AllergyType _allergyType;

	private int _id;

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Description")]
	public virtual string Description
	{
		get
		{
			return _description;
		}
		set
		{
			// String == compares by value and is case-sensitive, so "Nut" to "nut" counts as a
			// change, and null and "" are different values.
			if (!(value == _description))
			{
				_description = value;
				OnPropertyChanged(value, "Description");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Allergy Type", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Allergy Type")]
	public virtual AllergyType AllergyType
	{
		get
		{
			return _allergyType;
		}
		set
		{
			if (value != _allergyType)
			{
				_allergyType = value;
				OnPropertyChanged(value, "AllergyType");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Id", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Id")]
	public virtual int Id
	{
		get
		{
			return _id;
		}
		set
		{
			if (value != _id)
			{
				_id = value;
				OnPropertyChanged(value, "Id");
			}
		}
	}
}
