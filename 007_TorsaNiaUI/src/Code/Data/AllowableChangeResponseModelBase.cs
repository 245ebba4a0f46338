/*
 * Carries two values, an allowable appointment change and a flag, on a ModelBase. Each setter
 * stores a new value only when it differs from the stored one. It then hands the new value and the
 * property's name to OnPropertyChanged. An equal assignment returns early and reports nothing.
 */
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

#nullable enable

public class AllowableChangeResponseModelBase : ModelBase
{
	#region properties

	private AllowableAppointmentChange _allowableChange;

	[PropertyDescription(
		Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Allowable Change",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Allowable Change")]
	public virtual AllowableAppointmentChange AllowableChange
	{
		get => this._allowableChange;
		set
		{
			if (value == this._allowableChange)
				return;
			this._allowableChange = value;
			this.OnPropertyChanged((object) value, "AllowableChange");
		}
	}

	private bool _isPartOfSeriesAndDayChanged;

	[PropertyDescription(
		Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Is Part of Series and Day Changed",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Is Part of Series and Day Changed")]
	public virtual bool IsPartOfSeriesAndDayChanged
	{
		get => this._isPartOfSeriesAndDayChanged;
		set
		{
			// Setting the same flag twice reports only once. The field starts false, so assigning
			// false to a new instance reports nothing.
			if (value == this._isPartOfSeriesAndDayChanged)
				return;
			this._isPartOfSeriesAndDayChanged = value;
			this.OnPropertyChanged((object) value, "IsPartOfSeriesAndDayChanged");
		}
	}

	#endregion
}
