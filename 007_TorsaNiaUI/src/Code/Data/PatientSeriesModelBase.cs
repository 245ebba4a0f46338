/*
 * Holds one patient-on-series record. It has the patient and appointment series ids that link
 * them, display fields such as name, institution id, phone, email and note, a restriction flag,
 * audit users and dates, and a row version. Each setter compares the new value with its backing
 * field and returns on a match. Otherwise it stores the value and passes it, with the property
 * name, to OnPropertyChanged. UniqueNumber maps onto PatientSeriesId, so the record's key is read
 * and written through that setter and its change is reported under PatientSeriesId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

#nullable enable

public class PatientSeriesModelBase : EntityModelBase
{
	#region properties

	/// <summary>
	/// The name is a single string; nothing here builds it from other fields.
	/// </summary>
	private string? _fullName;

	[PropertyDescription(
		Required = false,
		MaxLength = -1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Name",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Name")]
	public virtual string? FullName
	{
		get => this._fullName;
		set
		{
			if (value == this._fullName)
				return;
			this._fullName = value;
			this.OnPropertyChanged(value, "FullName");
		}
	}

	/// <summary>
	/// Kept as a string, so values with leading zeros or letters are stored unchanged. Equality is
	/// by string contents.
	/// </summary>
	private string? _instituionId;

	[PropertyDescription(
		Required = false,
		MaxLength = -1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Instituion Id",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Instituion Id")]
	public virtual string? InstituionId
	{
		get => this._instituionId;
		set
		{
			if (value == this._instituionId)
				return;
			this._instituionId = value;
			this.OnPropertyChanged(value, "InstituionId");
		}
	}

	/// <summary>
	/// The Phone logical field type is only metadata in the attribute. The setter stores the text
	/// without reformatting or checking it.
	/// </summary>
	private string? _phone1;

	[PropertyDescription(
		Required = false,
		MaxLength = -1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.Phone,
		Label = "Primary Phone",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Primary Phone")]
	public virtual string? Phone1
	{
		get => this._phone1;
		set
		{
			if (value == this._phone1)
				return;
			this._phone1 = value;
			this.OnPropertyChanged(value, "Phone1");
		}
	}

	private string? _email;

	/// <summary>
	/// The Email logical type is likewise only declared. Any string, including one with no at sign,
	/// is accepted and reported.
	/// </summary>
	[PropertyDescription(
		Required = false,
		MaxLength = -1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.Email,
		Label = "Email",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Email")]
	public virtual string? Email
	{
		get => this._email;
		set
		{
			if (value == this._email)
				return;
			this._email = value;
			this.OnPropertyChanged(value, "Email");
		}
	}

	/// <summary>
	/// A nullable flag with three states. A change from null to false counts as a change because
	/// HasValue differs, even though both unwrap to false.
	/// </summary>
	private bool? _patientRestricted;

	[PropertyDescription(
		Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "PatientRestricted",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("PatientRestricted")]
	public virtual bool? PatientRestricted
	{
		get => this._patientRestricted;
		set
		{
			bool? nullable = value;
			bool? patientRestricted = this._patientRestricted;
			if (nullable.GetValueOrDefault() == patientRestricted.GetValueOrDefault() & nullable.HasValue == patientRestricted.HasValue)
				return;
			this._patientRestricted = value;
			this.OnPropertyChanged(value, "PatientRestricted");
		}
	}

	/// <summary>
	/// Free text. Assigning an empty string over null is reported, because the two are not equal
	/// under string ==.
	/// </summary>
	private string? _note;

	[PropertyDescription(
		Required = false,
		MaxLength = -1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Note",
		Description = "",
		Hint = "A general note related to the Patient on the Sign Up Sheet.",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Note")]
	public virtual string? Note
	{
		get => this._note;
		set
		{
			if (value == this._note)
				return;
			this._note = value;
			this.OnPropertyChanged(value, "Note");
		}
	}

	/// <summary>
	/// Unlike PatientId and AppointmentSeriesId, this field has no Required attribute, so a record
	/// with a null id passes validation.
	/// </summary>
	private int? _patientSeriesId;

	[PropertyDescription(
		Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Patient Series Id",
		Description = "",
		Hint = "The unique number of the Patient Series record.",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Patient Series Id")]
	public virtual int? PatientSeriesId
	{
		get => this._patientSeriesId;
		set
		{
			int? nullable = value;
			int? patientSeriesId = this._patientSeriesId;
			// Example: stored null and new 0 gives 0 == 0 but HasValue false against true, so 0 is
			// stored and reported. Stored 7 and new 7 returns early.
			if (nullable.GetValueOrDefault() == patientSeriesId.GetValueOrDefault() & nullable.HasValue == patientSeriesId.HasValue)
				return;
			this._patientSeriesId = value;
			this.OnPropertyChanged(value, "PatientSeriesId");
		}
	}

	private int? _patientId;

	/// <summary>
	/// Validation fails when this is null. Together with AppointmentSeriesId, it links one patient
	/// to one appointment series.
	/// </summary>
	[PropertyDescription(
		Required = true,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Patient Id",
		Description = "",
		Hint = "The Patient that is on the Appointment Series Sign Up Sheet.",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Patient Id")]
	[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient Id is required")]
	public virtual int? PatientId
	{
		get => this._patientId;
		set
		{
			int? nullable = value;
			int? patientId = this._patientId;
			if (nullable.GetValueOrDefault() == patientId.GetValueOrDefault() & nullable.HasValue == patientId.HasValue)
				return;
			this._patientId = value;
			this.OnPropertyChanged(value, "PatientId");
		}
	}

	private int? _appointmentSeriesId;

	[PropertyDescription(
		Required = true,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Appointment Series Id",
		Description = "",
		Hint = "The Appointment Series that the Patient is signed up for.",
		ParentTable = "")]
	[System.ComponentModel.DisplayName("Appointment Series Id")]
	[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Appointment Series Id is required")]
	public virtual int? AppointmentSeriesId
	{
		get => this._appointmentSeriesId;
		set
		{
			int? nullable = value;
			int? appointmentSeriesId = this._appointmentSeriesId;
			if (nullable.GetValueOrDefault() == appointmentSeriesId.GetValueOrDefault() & nullable.HasValue == appointmentSeriesId.HasValue)
				return;
			this._appointmentSeriesId = value;
			this.OnPropertyChanged(value, "AppointmentSeriesId");
		}
	}

	private string? _createUser;

	/// <summary>
	/// MaxLength(60) is checked only by DataAnnotations validation. The setter stores a longer
	/// string and reports it.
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
			// String == compares characters, so a different instance with the same text returns
			// early.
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
			// Both null returns early, and one null with one set is stored. When both are set, the
			// DateTime values are compared, which ignores Kind, so a Utc and a Local value with
			// the same ticks count as equal.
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
			// Uses the same comparison as CreateDate. UpdateUser and UpdateDate are set
			// independently, and nothing here keeps them in step.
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
		get => this._deleteUser;
		set
		{
			if (value == this._deleteUser)
				return;
			this._deleteUser = value;
			this.OnPropertyChanged(value, "DeleteUser");
		}
	}

	/// <summary>
	/// A set DeleteDate is only a stored value here. This class does not hide or filter the record
	/// because of it.
	/// </summary>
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
	/// Overrides the base RowVersion with its own backing field. String equality decides whether an
	/// assignment is reported.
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
	/// Delegates to PatientSeriesId in both directions. Setting UniqueNumber to the current id
	/// reports nothing, and a new id is reported as PatientSeriesId.
	/// </summary>
	public override int? UniqueNumber
	{
		get => this.PatientSeriesId;
		set => this.PatientSeriesId = value;
	}

	/// <summary>
	/// Static, so it is read from the type; the getter returns the same literal on each call.
	/// </summary>
	public static string? FriendlyName => "Patient Series";

	/// <summary>
	/// A static entity name, separate from the friendly display text above.
	/// </summary>
	public static string? EntityName => "PatientSeries";

	#endregion
}
