/*
 * Holds one INH treatment record as nullable properties on EntityModelBase: completion and start
 * dates, a note, a patient link, dose and lot details, and create, update and delete audit fields.
 * Each setter compares the incoming value with its backing field and returns when they are equal.
 * Otherwise it stores the value and then calls OnPropertyChanged with it. Metadata attributes give
 * labels, hints and lengths, and the DataAnnotations Required and MaxLength attributes let
 * validation reject a null PatientId or an over-long string. UniqueNumber is routed to
 * ImmTbInfoId, which serves as the key seen through the base type.
 */
namespace TorsaNia.UI.Code.Data;

using System;
using System.Text.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

/// <summary>
/// All properties are virtual. A derived override replaces the guard and notification unless it
/// delegates to base.
/// </summary>
public class InhalationTherapyModelBase : EntityModelBase
{
	#region Initialization

	/// <summary>
	/// Static label read from the type, not from an instance.
	/// </summary>
	public static string FriendlyName { get { return "Immunization Tuberculosis Information"; } }
	
	/// <summary>
	/// Entity key for this type, separate from the display label above.
	/// </summary>
	public static string EntityName { get { return "InhalationTherapy"; } }

	#endregion

	#region Properties

	/// <summary>
	/// Tagged DateOnly in the metadata, like InhStartDate, while ExpirationDate and the audit dates
	/// are tagged None.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "INH End Date", Description = @"", Hint = @"The date that the INH Treatment ended for a Patient.", ParentTable = "")]
	[DisplayName("INH End Date")]
	public virtual DateTime? InhCompletionDate
	{
		get { return _inhCompletionDate; }
		set
		{
			// Nullable DateTime equality matches two nulls or equal ticks and ignores Kind. A
			// re-assignment of the same instant with another Kind stops here, and the stored Kind
			// is unchanged.
			if(value == _inhCompletionDate) return;
			_inhCompletionDate = value;
			// Runs only after a real change, once the backing field already holds the new value,
			// so a repeated identical assignment stays silent.
			OnPropertyChanged(value);
        }
	}
	private DateTime? _inhCompletionDate;

	/// <summary>
	/// No length attribute, so Note is unbounded as far as validation is concerned.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = @"", Hint = @"A general note related to the INH Treatment.", ParentTable = "")]
	[DisplayName("Note")]
	public virtual string Note
	{
		get { return _note; }
		set
		{
			// Ordinal string comparison treats null and "" as different. Clearing a note from null
			// to "" therefore stores it and notifies.
			if(value == _note) return;
			_note = value;
			OnPropertyChanged(value);
        }
	}
	private string _note;

	/// <summary>
	/// Backs UniqueNumber as well, so either property name reaches this one field.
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
	/// RequiredAttribute on an int? rejects only null. For example, PatientId = 0 passes
	/// validation, while an unset PatientId fails with "Patient is required".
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

	/// <summary>
	/// Dose has the tighter limit of 20 characters, so 21 characters fail while the neighbouring
	/// 30-character fields would still pass.
	/// </summary>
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
	/// Audit user names share a 60-character cap. The audit dates that follow have no validation
	/// attributes.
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
	/// Overrides the base RowVersion with a local backing field. Reads and writes through the base
	/// type land here, and the same equality guard applies.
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
	/// Has no field of its own: the getter returns ImmTbInfoId, and the setter assigns it. Setting
	/// UniqueNumber to its current value therefore triggers no notification, because the
	/// ImmTbInfoId guard returns first.
	/// </summary>
	public override Int32? UniqueNumber
	{
		get { return this.ImmTbInfoId; }
		set { this.ImmTbInfoId = value; }
	}

	#endregion
}
