/*
 * Models one patient health record: a health resource given to a patient, with an optional
 * encounter, plus audit and concurrency fields. Every property follows one pattern: a private
 * backing field, metadata in PropertyDescription and DisplayName, and a setter that assigns the
 * value and calls OnPropertyChanged only when the new value differs. EncounterPatientHealthId
 * doubles as the record key through the UniqueNumber override, and RowVersion also overrides a
 * base member. Code working against EntityModelBase therefore reads and writes this record's key
 * and version through those members. The static FriendlyName and EntityName give a display name
 * and a compact name for the type.
 */
using TorsaNia.UI.Code.Data;
using System;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class EncounterPatientHealthModelBase : EntityModelBase
	{
		/// <summary>
		/// All fields start out null, so a new instance fails the Required checks on PatientId,
		/// HealthResourceId, WhoProvided and Restricted until each is assigned.
		/// </summary>
		private string _name;
		private DateTime? _createDateWithTime;
		private int? _encounterPatientHealthId;
		private int? _patientId;
		private int? _encounterId;
		private int? _healthResourceId;
		private int? _whoProvided;
		private bool? _restricted;
		private string _actionGuid;
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		private string _rowVersion;

		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
			Required = false,
			MaxLength = 0,
			Scale = 0,
			Label = "Name",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Name")]
		public virtual string Name 
		{
			get { return _name; }
			set
			{
				if (value != _name)
				{
					_name = value;
					OnPropertyChanged(value, nameof(Name));
				}
			}
		}

		/// <summary>
		/// Carries LogicalFieldType.DateTime, unlike CreateDate, which uses None. Both share the
		/// label and display name "Create Date", so only the property name tells them apart.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.DateTime,
		Required = false,
		MaxLength = 0,
		Scale = 0,
		Label = "Create Date",
			Description = "",
			Hint = "Create Date.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Create Date")]
		public virtual DateTime? CreateDateWithTime 
		{
			get { return _createDateWithTime; }
			set
			{
				if (value != _createDateWithTime)
				{
					_createDateWithTime = value;
					OnPropertyChanged(value, nameof(CreateDateWithTime));
				}
			}
		}

		/// <summary>
		/// Not marked Required, so a model with a null id still passes validation. The MaxLength of
		/// 9 lives only in PropertyDescription; no DataAnnotations length check applies to this
		/// int?.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
		Required = false,
		MaxLength = 9,
		Scale = 0,
		Label = "Encounter Patient Health ID",
			Description = "",
			Hint = "The unique number of the Encounter Patient Health record.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Patient Health ID")]
		public virtual int? EncounterPatientHealthId 
		{
			get { return _encounterPatientHealthId; }
			set
			{
				if (value != _encounterPatientHealthId)
				{
					_encounterPatientHealthId = value;
					OnPropertyChanged(value, nameof(EncounterPatientHealthId));
				}
			}
		}

		[Required(ErrorMessage = "Patient ID is required")]
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
			Required = true,
			MaxLength = 9,
			Scale = 0,
			Label = "Patient ID",
			Description = "",
			Hint = "The Patient that the Patient Health information is associated with.h.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Patient ID")]
		public virtual int? PatientId 
		{
			get { return _patientId; }
			set
			{
				if (value != _patientId)
				{
					_patientId = value;
					OnPropertyChanged(value, nameof(PatientId));
				}
			}
		}

		/// <summary>
		/// Apart from the record's own id, this is the only id here without Required, so a record
		/// with a null EncounterId validates.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
		Required = false,
		MaxLength = 9,
		Scale = 0,
		Label = "Encounter ID",
			Description = "",
			Hint = "The Encounter that the Patient Health information is associated with.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter ID")]
		public virtual int? EncounterId 
		{
			get { return _encounterId; }
			set
			{
				if (value != _encounterId)
				{
					_encounterId = value;
					OnPropertyChanged(value, nameof(EncounterId));
				}
			}
		}

		[Required(ErrorMessage = "Health Resource ID is required")]
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
			Required = true,
			MaxLength = 9,
			Scale = 0,
			Label = "Health Resource ID",
			Description = "",
			Hint = "The Health Resource information provided to the patient.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Health Resource ID")]
		public virtual int? HealthResourceId 
		{
			get { return _healthResourceId; }
			set
			{
				if (value != _healthResourceId)
				{
					_healthResourceId = value;
					OnPropertyChanged(value, nameof(HealthResourceId));
				}
			}
		}

		/// <summary>
		/// Shown to users under the label "Given By" although the property is WhoProvided, and the
		/// validation message uses that label.
		/// </summary>
		[Required(ErrorMessage = "Given By is required")]
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
			Required = true,
			MaxLength = 9,
			Scale = 0,
			Label = "Given By",
			Description = "",
			Hint = "The Dravivel User who gave the Patient the Health Resource information.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Given By")]
		public virtual int? WhoProvided 
		{
			get { return _whoProvided; }
			set
			{
				if (value != _whoProvided)
				{
					_whoProvided = value;
					OnPropertyChanged(value, nameof(WhoProvided));
				}
			}
		}

		/// <summary>
		/// Required on bool? rejects only null: both true and false pass, so the flag must be set
		/// explicitly either way. The MaxLength of 1 sits in PropertyDescription only.
		/// </summary>
		[Required(ErrorMessage = "Restricted is required")]
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
			Required = true,
			MaxLength = 1,
			Scale = 0,
			Label = "Restricted",
			Description = "",
			Hint = "Indicates if the Patient Health Resource information is restricted.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Restricted")]
		public virtual bool? Restricted 
		{
			get { return _restricted; }
			set
			{
				// Lifted bool? comparison: null to false is a change, false to false is not.
				if (value != _restricted)
				{
					_restricted = value;
					OnPropertyChanged(value, nameof(Restricted));
				}
			}
		}

		/// <summary>
		/// Unlike the integer ids, this string has a MaxLength attribute, so a 129-character value
		/// fails validation while 128 passes. Null passes because the property is not Required.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
		Required = false,
		MaxLength = 128,
		Scale = 0,
		Label = "Action GUID",
			Description = "",
			Hint = "Indicates if the Patient Health Resource material was ordered as a result of a Form Action.",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Action GUID")]
		[MaxLength(128, ErrorMessage = "Action GUID exceeds maximum length of 128")]
		public virtual string ActionGuid 
		{
			get { return _actionGuid; }
			set
			{
				if (value != _actionGuid)
				{
					_actionGuid = value;
					OnPropertyChanged(value, nameof(ActionGuid));
				}
			}
		}

		/// <summary>
		/// None of the user and date audit fields is Required, so all may be null. The three user
		/// names are each capped at 60 characters by MaxLength.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
		Required = false,
		MaxLength = 60,
		Scale = 0,
		Label = "Create User",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser 
		{
			get { return _createUser; }
			set
			{
				if (value != _createUser)
				{
					_createUser = value;
					OnPropertyChanged(value, nameof(CreateUser));
				}
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
		Required = false,
		MaxLength = 0,
		Scale = 0,
		Label = "Create Date",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Create Date")]
		public virtual DateTime? CreateDate 
		{
			get { return _createDate; }
			set
			{
				if (value != _createDate)
				{
					_createDate = value;
					OnPropertyChanged(value, nameof(CreateDate));
				}
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
		Required = false,
		MaxLength = 60,
		Scale = 0,
		Label = "Update User",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser 
		{
			get { return _updateUser; }
			set
			{
				if (value != _updateUser)
				{
					_updateUser = value;
					OnPropertyChanged(value, nameof(UpdateUser));
				}
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
		Required = false,
		MaxLength = 0,
		Scale = 0,
		Label = "Update Date",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Update Date")]
		public virtual DateTime? UpdateDate 
		{
			get { return _updateDate; }
			set
			{
				if (value != _updateDate)
				{
					_updateDate = value;
					OnPropertyChanged(value, nameof(UpdateDate));
				}
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
		Required = false,
		MaxLength = 60,
		Scale = 0,
		Label = "Delete User",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser 
		{
			get { return _deleteUser; }
			set
			{
				if (value != _deleteUser)
				{
					_deleteUser = value;
					OnPropertyChanged(value, nameof(DeleteUser));
				}
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
		Required = false,
		MaxLength = 0,
		Scale = 0,
		Label = "Delete Date",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate 
		{
			get { return _deleteDate; }
			set
			{
				if (value != _deleteDate)
				{
					_deleteDate = value;
					OnPropertyChanged(value, nameof(DeleteDate));
				}
			}
		}

		[PropertyDescription(LogicalFieldType = LogicalFieldType.None,
		Required = false,
		MaxLength = 0,
		Scale = 0,
		Label = "RowVersion",
			Description = "",
			Hint = "",
			ParentTable = "")]
		[System.ComponentModel.DisplayName("RowVersion")]
		public override string RowVersion 
		{
			get { return _rowVersion; }
			set
			{
				// Compares strings by contents, so a version token re-read with identical text
				// does not raise a change.
				if (value != _rowVersion)
				{
					_rowVersion = value;
					OnPropertyChanged(value, nameof(RowVersion));
				}
			}
		}

		/// <summary>
		/// Aliases the record id rather than storing its own value. Setting UniqueNumber to 42 goes
		/// through the EncounterPatientHealthId setter, stores 42 in _encounterPatientHealthId and
		/// raises the change under the name EncounterPatientHealthId, not UniqueNumber.
		/// </summary>
		public override int? UniqueNumber
		{
			get { return EncounterPatientHealthId; }
			set { EncounterPatientHealthId = value; }
		}

		/// <summary>
		/// Static, so they are read from the type without an instance; EntityName is the friendly
		/// name written without spaces.
		/// </summary>
		public static string FriendlyName => "Encounter Patient Health";
		public static string EntityName => "EncounterPatientHealth";
	}
}
