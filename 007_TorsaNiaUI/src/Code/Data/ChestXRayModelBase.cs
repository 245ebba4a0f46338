/*
 * Holds one chest x-ray record as nullable properties on EntityModelBase: test and result dates,
 * an enum result, a patient link, dose and lot details, and create, update and delete audit
 * fields. Every setter follows the same path. It returns early when the new value equals the
 * stored one; otherwise it writes the private backing field and only then calls OnPropertyChanged
 * with the new value. Attribute metadata supplies labels, hints and lengths, while the
 * DataAnnotations Required and MaxLength attributes let a validator reject a missing PatientId or
 * an over-long string. UniqueNumber reads and writes ImmTbInfoId, so that field acts as the
 * record's key for the base class.
 */
namespace TorsaNia.UI.Code.Data;

using System;
using System.Text.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

/// <summary>
/// Every property is virtual, so a derived class can override an accessor, but an override skips
/// the guard-and-notify pattern below unless it calls the base member.
/// </summary>
public class ChestXRayModelBase : EntityModelBase
{
	#region Initialization

	/// <summary>
	/// Static, so the label is read from the type itself and needs no instance.
	/// </summary>
	public static string FriendlyName { get { return "Immunization Tuberculosis Information"; } }
	
	/// <summary>
	/// Short entity key for this type, kept apart from the longer human-readable FriendlyName.
	/// </summary>
	public static string EntityName { get { return "ChestXRay"; } }

	#endregion

	#region Properties

	/// <summary>
	/// The metadata tags this date LogicalFieldType.None, while ResultDate and InhStartDate are
	/// tagged DateOnly.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Test Date", Description = @"", Hint = @"The date related to the a test being entered for TB for a Patient.", ParentTable = "")]
	[DisplayName("Test Date")]
	public virtual DateTime? TestDate
	{
		get { return _testDate; }
		set
		{
			// Nullable DateTime equality is true when both values are null or both hold equal
			// ticks. DateTime comparison ignores Kind, so assigning the same instant with a
			// different Kind returns here and keeps the old Kind.
			if(value == _testDate) return;
			_testDate = value;
			// Reached only after the field has really changed, so assigning the same value
			// repeatedly raises no notification. The field is written first, so the getter already
			// returns the new value when this call runs.
			OnPropertyChanged(value);
        }
	}
	private DateTime? _testDate;

	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Result Date", Description = @"", Hint = @"The date of the result related to Tests related to TB.", ParentTable = "")]
	[DisplayName("Result Date")]
	public virtual DateTime? ResultDate
	{
		get { return _resultDate; }
		set
		{
			if(value == _resultDate) return;
			_resultDate = value;
			OnPropertyChanged(value);
        }
	}
	private DateTime? _resultDate;

	/// <summary>
	/// Nullable enum in which null means no result is recorded. The lifted == in the setter treats
	/// two nulls as equal and otherwise compares the underlying enum values.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Chest Xray Result", Description = @"", Hint = @"The result of the Chest Xray taken for a patient following a positive PPD or QFT-G test.", ParentTable = "")]
	[DisplayName("Chest Xray Result")]
	public virtual ChestXrayResult? ChestXrayResult
	{
		get { return _chestXrayResult; }
		set
		{
			if(value == _chestXrayResult) return;
			_chestXrayResult = value;
			OnPropertyChanged(value);
        }
	}
	private ChestXrayResult? _chestXrayResult;

	/// <summary>
	/// Also exposed as UniqueNumber, so writing either property runs this setter and its guard.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Imm TB Info ID", Description = @"", Hint = @"The unique number of the Imm TB Info record.", ParentTable = "")]
	[DisplayName("Imm TB Info ID")]
	public virtual Int32? ImmTbInfoId
	{
		get { return _immTbInfoId; }
		set
		{
			if(value == _immTbInfoId) return;
			_immTbInfoId = value;
			OnPropertyChanged(value);
        }
	}
	private Int32? _immTbInfoId;

	/// <summary>
	/// Required on a nullable int fails validation only when PatientId is null. A value of 0 or a
	/// negative id passes, because RequiredAttribute treats only null and empty strings as missing.
	/// </summary>
	[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = @"", Hint = @"The Patient that Tuberculose Information is associated with.", ParentTable = "")]
	[DisplayName("Patient")]
	[Required(ErrorMessage = @"Patient is required")]
	public virtual Int32? PatientId
	{
		get { return _patientId; }
		set
		{
			if(value == _patientId) return;
			_patientId = value;
			OnPropertyChanged(value);
        }
	}
	private Int32? _patientId;

	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Start Date", Description = @"", Hint = @"Start Date of INH Treatment.", ParentTable = "")]
	[DisplayName("Start Date")]
	public virtual DateTime? InhStartDate
	{
		get { return _inhStartDate; }
		set
		{
			if(value == _inhStartDate) return;
			_inhStartDate = value;
			OnPropertyChanged(value);
        }
	}
	private DateTime? _inhStartDate;

	/// <summary>
	/// No MaxLength attribute is applied, so validation places no length limit on Note.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = @"", Hint = @"A general note related to information entered related to Tuberculosis Screening.", ParentTable = "")]
	[DisplayName("Note")]
	public virtual string Note
	{
		get { return _note; }
		set
		{
			// String == compares contents ordinally, so null and an empty string differ. Changing
			// null to "" stores the new value and notifies.
			if(value == _note) return;
			_note = value;
			OnPropertyChanged(value);
        }
	}
	private string _note;

	[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason", Description = @"", Hint = @"The Reason the PPD was received.", ParentTable = "")]
	[DisplayName("Reason")]
	[MaxLength(30, ErrorMessage = @"Reason exceeds maximum length of 30")]
	public virtual string Reason
	{
		get { return _reason; }
		set
		{
			if(value == _reason) return;
			_reason = value;
			OnPropertyChanged(value);
        }
	}
	private string _reason;

	[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dose", Description = @"", Hint = @"The PPD Dose.", ParentTable = "")]
	[DisplayName("Dose")]
	[MaxLength(20, ErrorMessage = @"Dose exceeds maximum length of 20")]
	public virtual string Dose
	{
		get { return _dose; }
		set
		{
			if(value == _dose) return;
			_dose = value;
			OnPropertyChanged(value);
        }
	}
	private string _dose;

	[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units", Description = @"", Hint = @"The Units of the PPD being administered.", ParentTable = "")]
	[DisplayName("Units")]
	[MaxLength(30, ErrorMessage = @"Units exceeds maximum length of 30")]
	public virtual string Units
	{
		get { return _units; }
		set
		{
			if(value == _units) return;
			_units = value;
			OnPropertyChanged(value);
        }
	}
	private string _units;

	[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Route", Description = @"", Hint = @"The PPD Route.", ParentTable = "")]
	[DisplayName("Route")]
	[MaxLength(30, ErrorMessage = @"Route exceeds maximum length of 30")]
	public virtual string Route
	{
		get { return _route; }
		set
		{
			if(value == _route) return;
			_route = value;
			OnPropertyChanged(value);
        }
	}
	private string _route;

	[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site", Description = @"", Hint = @"The Site where the PPD was applied.", ParentTable = "")]
	[DisplayName("Site")]
	[MaxLength(30, ErrorMessage = @"Site exceeds maximum length of 30")]
	public virtual string Site
	{
		get { return _site; }
		set
		{
			if(value == _site) return;
			_site = value;
			OnPropertyChanged(value);
        }
	}
	private string _site;

	[PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Manufacturer", Description = @"", Hint = @"The Manufacturer of the PPD administered.", ParentTable = "")]
	[DisplayName("Manufacturer")]
	[MaxLength(40, ErrorMessage = @"Manufacturer exceeds maximum length of 40")]
	public virtual string Manufacturer
	{
		get { return _manufacturer; }
		set
		{
			if(value == _manufacturer) return;
			_manufacturer = value;
			OnPropertyChanged(value);
        }
	}
	private string _manufacturer;

	[PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot", Description = @"", Hint = @"The Lot for the PPD.", ParentTable = "")]
	[DisplayName("Lot")]
	[MaxLength(40, ErrorMessage = @"Lot exceeds maximum length of 40")]
	public virtual string Lot
	{
		get { return _lot; }
		set
		{
			if(value == _lot) return;
			_lot = value;
			OnPropertyChanged(value);
        }
	}
	private string _lot;

	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration Date", Description = @"", Hint = @"The Expiration Date for the PPD administered.", ParentTable = "")]
	[DisplayName("Expiration Date")]
	public virtual DateTime? ExpirationDate
	{
		get { return _expirationDate; }
		set
		{
			if(value == _expirationDate) return;
			_expirationDate = value;
			OnPropertyChanged(value);
        }
	}
	private DateTime? _expirationDate;

	/// <summary>
	/// Each audit user name is capped at 60 characters by MaxLength, with the same null-passes rule
	/// as the other strings.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = @"", Hint = @"", ParentTable = "")]
	[DisplayName("Create User")]
	[MaxLength(60, ErrorMessage = @"Create User exceeds maximum length of 60")]
	public virtual string CreateUser
	{
		get { return _createUser; }
		set
		{
			if(value == _createUser) return;
			_createUser = value;
			OnPropertyChanged(value);
        }
	}
	private string _createUser;

	/// <summary>
	/// The audit dates carry no DataAnnotations, so validation never rejects them, whatever their
	/// value.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = @"", Hint = @"", ParentTable = "")]
	[DisplayName("Create Date")]
	public virtual DateTime? CreateDate
	{
		get { return _createDate; }
		set
		{
			if(value == _createDate) return;
			_createDate = value;
			OnPropertyChanged(value);
        }
	}
	private DateTime? _createDate;

	[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = @"", Hint = @"", ParentTable = "")]
	[DisplayName("Update User")]
	[MaxLength(60, ErrorMessage = @"Update User exceeds maximum length of 60")]
	public virtual string UpdateUser
	{
		get { return _updateUser; }
		set
		{
			if(value == _updateUser) return;
			_updateUser = value;
			OnPropertyChanged(value);
        }
	}
	private string _updateUser;

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = @"", Hint = @"", ParentTable = "")]
	[DisplayName("Update Date")]
	public virtual DateTime? UpdateDate
	{
		get { return _updateDate; }
		set
		{
			if(value == _updateDate) return;
			_updateDate = value;
			OnPropertyChanged(value);
        }
	}
	private DateTime? _updateDate;

	[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = @"", Hint = @"", ParentTable = "")]
	[DisplayName("Delete User")]
	[MaxLength(60, ErrorMessage = @"Delete User exceeds maximum length of 60")]
	public virtual string DeleteUser
	{
		get { return _deleteUser; }
		set
		{
			if(value == _deleteUser) return;
			_deleteUser = value;
			OnPropertyChanged(value);
        }
	}
	private string _deleteUser;

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = @"", Hint = @"", ParentTable = "")]
	[DisplayName("Delete Date")]
	public virtual DateTime? DeleteDate
	{
		get { return _deleteDate; }
		set
		{
			if(value == _deleteDate) return;
			_deleteDate = value;
			OnPropertyChanged(value);
        }
	}
	private DateTime? _deleteDate;

	/// <summary>
	/// Overrides the base RowVersion with its own backing field and the same guard. Any access
	/// through an EntityModelBase reference reaches this accessor by virtual dispatch.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = @"", Hint = @"", ParentTable = "")]
	[DisplayName("RowVersion")]
	public override string RowVersion
	{
		get { return _rowVersion; }
		set
		{
			if(value == _rowVersion) return;
			_rowVersion = value;
			OnPropertyChanged(value);
        }
	}
	private string _rowVersion;

	#endregion

	#region Methods

	/// <summary>
	/// Maps the base class's UniqueNumber onto ImmTbInfoId and has no storage of its own. For
	/// example, setting UniqueNumber to 5 sets ImmTbInfoId to 5 through its guarded setter, and
	/// reading either property then returns 5.
	/// </summary>
	public override Int32? UniqueNumber
	{
		get { return this.ImmTbInfoId; }
		set { this.ImmTbInfoId = value; }
	}

	#endregion
}
