/*
 * Holds one appointment type division record: the appointment type and division it links, the
 * chart template for that pairing, a portal visibility flag, audit users and dates, and a row
 * version. The setters share one pattern: compare the incoming value with the backing field and
 * return on a match, otherwise store it and pass the value and property name to OnPropertyChanged.
 * The nullable comparisons treat null and a value as different, so a change from null to 0 is
 * reported. UniqueNumber has no field of its own; it reads and writes ApptTypeDivisionId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

#nullable enable

public class ApptTypeDivisionModelBase : EntityModelBase
{
	#region properties

	private string? _divisionName;

	[PropertyDescription(
		Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "The Name of the Division",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("The Name of the Division")]
	public virtual string? DivisionName
	{
		get => this._divisionName;
		set
		{
			// String == compares contents, so assigning an equal string held in a different
			// instance reports nothing. Null and empty count as different values here.
			if (value == this._divisionName)
				return;
			this._divisionName = value;
			this.OnPropertyChanged(value, "DivisionName");
		}
	}

	/// <summary>
	/// Acts as the record's key through UniqueNumber below.
	/// </summary>
	private int? _apptTypeDivisionId;

	[PropertyDescription(
		Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Appointment Type Division_ID",
		Description = "",
		Hint = "The unique number of the Appointment Type Division record.",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Appointment Type Division_ID")]
	public virtual int? ApptTypeDivisionId
	{
		get => this._apptTypeDivisionId;
		set
		{
			int? nullable = value;
			int? apptTypeDivisionId = this._apptTypeDivisionId;
			// The values count as equal only when both the unwrapped values and the HasValue flags
			// match. Null against 0 gives 0 == 0 but HasValue false against true, so 0 is stored.
			// Stored 5 against new 5 returns early. The single & evaluates both sides, and neither
			// side has any effect beyond the comparison.
			if (nullable.GetValueOrDefault() == apptTypeDivisionId.GetValueOrDefault() & nullable.HasValue == apptTypeDivisionId.HasValue)
				return;
			this._apptTypeDivisionId = value;
			this.OnPropertyChanged(value, "ApptTypeDivisionId");
		}
	}

	private int? _appointmentTypeId;

	/// <summary>
	/// The DataAnnotations Required attribute rejects null at validation time. The setter itself
	/// accepts null and stores it.
	/// </summary>
	[PropertyDescription(
		Required = true,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Appointment Type ID",
		Description = "",
		Hint = "The unique number of the Appointment Type.",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Appointment Type ID")]
	[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Appointment Type ID is required")]
	public virtual int? AppointmentTypeId
	{
		get => this._appointmentTypeId;
		set
		{
			int? nullable = value;
			int? appointmentTypeId = this._appointmentTypeId;
			if (nullable.GetValueOrDefault() == appointmentTypeId.GetValueOrDefault() & nullable.HasValue == appointmentTypeId.HasValue)
				return;
			this._appointmentTypeId = value;
			this.OnPropertyChanged(value, "AppointmentTypeId");
		}
	}

	private int? _divisionId;

	/// <summary>
	/// Like AppointmentTypeId, this is required at validation only. Together with that field and
	/// ChartTemplateId it ties an appointment type and a division to a chart template.
	/// </summary>
	[PropertyDescription(
		Required = true,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Division",
		Description = "",
		Hint = "The Division that Chart Template is the  default for the given Appointment Type.",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Division")]
	[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Division is required")]
	public virtual int? DivisionId
	{
		get => this._divisionId;
		set
		{
			int? nullable = value;
			int? divisionId = this._divisionId;
			if (nullable.GetValueOrDefault() == divisionId.GetValueOrDefault() & nullable.HasValue == divisionId.HasValue)
				return;
			this._divisionId = value;
			this.OnPropertyChanged(value, "DivisionId");
		}
	}

	private int? _chartTemplateId;

	[PropertyDescription(
		Required = true,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Chart_Template_ID",
		Description = "",
		Hint = "The default Chart Template for the Appointment Type and selected Division.",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Chart_Template_ID")]
	[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Chart_Template_ID is required")]
	public virtual int? ChartTemplateId
	{
		get => this._chartTemplateId;
		set
		{
			int? nullable = value;
			int? chartTemplateId = this._chartTemplateId;
			if (nullable.GetValueOrDefault() == chartTemplateId.GetValueOrDefault() & nullable.HasValue == chartTemplateId.HasValue)
				return;
			this._chartTemplateId = value;
			this.OnPropertyChanged(value, "ChartTemplateId");
		}
	}

	/// <summary>
	/// Has three states: null, false and true. A change from null to false is reported because
	/// HasValue differs, even though both unwrap to false.
	/// </summary>
	private bool? _hideFromPortal;

	[PropertyDescription(
		Required = false,
		MaxLength = 1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Hide From Portal",
		Description = "",
		Hint = "When checked, Appointments of this Type will not display in the Portal.",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Hide From Portal")]
	public virtual bool? HideFromPortal
	{
		get => this._hideFromPortal;
		set
		{
			bool? nullable = value;
			bool? hideFromPortal = this._hideFromPortal;
			if (nullable.GetValueOrDefault() == hideFromPortal.GetValueOrDefault() & nullable.HasValue == hideFromPortal.HasValue)
				return;
			this._hideFromPortal = value;
			this.OnPropertyChanged(value, "HideFromPortal");
		}
	}

	private string? _createUser;

	/// <summary>
	/// The MaxLength(60) attribute fails validation for a 61-character name. The setter stores
	/// strings of any length, so the limit applies only where validation runs.
	/// </summary>
	[PropertyDescription(
		Required = false,
		MaxLength = 60,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Create User",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Create User")]
	[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
	public virtual string? CreateUser
	{
		get => this._createUser;
		set
		{
			if (value == this._createUser)
				return;
			this._createUser = value;
			this.OnPropertyChanged(value, "CreateUser");
		}
	}

	private DateTime? _createDate;

	[PropertyDescription(
		Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Create Date",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Create Date")]
	public virtual DateTime? CreateDate
	{
		get => this._createDate;
		set
		{
			DateTime? nullable = value;
			DateTime? createDate = this._createDate;
			// Uses the same rule as the int? setters, written as nested conditionals. If HasValue
			// differs the result is 0 and the value is stored; if both are null it is 1 and the
			// setter returns. If both are set, the DateTime values are compared, so a change of
			// one tick is stored and reported. DateTime equality ignores Kind, so the same ticks
			// with a different Kind return early.
			if ((nullable.HasValue == createDate.HasValue ? (nullable.HasValue ? (nullable.GetValueOrDefault() == createDate.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
				return;
			this._createDate = value;
			this.OnPropertyChanged(value, "CreateDate");
		}
	}

	private string? _updateUser;

	[PropertyDescription(
		Required = false,
		MaxLength = 60,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Update User",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Update User")]
	[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
	public virtual string? UpdateUser
	{
		get => this._updateUser;
		set
		{
			if (value == this._updateUser)
				return;
			this._updateUser = value;
			this.OnPropertyChanged(value, "UpdateUser");
		}
	}

	private DateTime? _updateDate;

	[PropertyDescription(
		Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Update Date",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Update Date")]
	public virtual DateTime? UpdateDate
	{
		get => this._updateDate;
		set
		{
			DateTime? nullable = value;
			DateTime? updateDate = this._updateDate;
			if ((nullable.HasValue == updateDate.HasValue ? (nullable.HasValue ? (nullable.GetValueOrDefault() == updateDate.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
				return;
			this._updateDate = value;
			this.OnPropertyChanged(value, "UpdateDate");
		}
	}

	private string? _deleteUser;

	[PropertyDescription(
		Required = false,
		MaxLength = 60,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Delete User",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Delete User")]
	[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
	public virtual string? DeleteUser
	{
		// DeleteUser and DeleteDate are stored and reported like the other audit fields. Nothing
		// in this class ties the two together.
		get => this._deleteUser;
		set
		{
			if (value == this._deleteUser)
				return;
			this._deleteUser = value;
			this.OnPropertyChanged(value, "DeleteUser");
		}
	}

	private DateTime? _deleteDate;

	[PropertyDescription(
		Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Delete Date",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Delete Date")]
	public virtual DateTime? DeleteDate
	{
		get => this._deleteDate;
		set
		{
			DateTime? nullable = value;
			DateTime? deleteDate = this._deleteDate;
			if ((nullable.HasValue == deleteDate.HasValue ? (nullable.HasValue ? (nullable.GetValueOrDefault() == deleteDate.GetValueOrDefault() ? 1 : 0) : 1) : 0) != 0)
				return;
			this._deleteDate = value;
			this.OnPropertyChanged(value, "DeleteDate");
		}
	}

	/// <summary>
	/// Overrides the base RowVersion with a field of its own. A value set here is held in this
	/// class and reported under the name RowVersion.
	/// </summary>
	private string? _rowVersion;

	[PropertyDescription(
		Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "RowVersion",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("RowVersion")]
	public override string? RowVersion
	{
		get => this._rowVersion;
		set
		{
			if (value == this._rowVersion)
				return;
			this._rowVersion = value;
			this.OnPropertyChanged(value, "RowVersion");
		}
	}

	/// <summary>
	/// Getting returns ApptTypeDivisionId, and setting goes through that property's setter. A
	/// change is therefore reported as ApptTypeDivisionId, not UniqueNumber, and setting the
	/// current id returns early with no report.
	/// </summary>
	public override int? UniqueNumber
	{
		get => this.ApptTypeDivisionId;
		set => this.ApptTypeDivisionId = value;
	}

	/// <summary>
	/// Static, so it is read from the type rather than an instance. The getter returns the same
	/// literal on each call.
	/// </summary>
	public static string? FriendlyName => "Appoinment Type Divisions";

	/// <summary>
	/// Static text naming the entity; it holds no per-record state.
	/// </summary>
	public static string? EntityName => "ApptTypeDivision";

	#endregion
}
