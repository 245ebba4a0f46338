/*
 * Holds one disease-incidence record for a patient as a set of change-notifying properties on top
 * of EntityModelBase. Each setter compares the incoming value with its backing field. Only when
 * they differ does it store the value and then pass the new value to OnPropertyChanged, so
 * repeated assignments stay silent. PropertyDescription and DataAnnotations attributes carry
 * labels and validation rules for other code to read. UniqueNumber routes the base class's generic
 * identifier to ImmDiseaseIncidenceId, and two static properties give fixed names for the entity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace TorsaNia.UI.Code.Data
{
    public class ImmDiseaseIncidenceModelBase : EntityModelBase
	{
		/// <summary>
		/// Stays null until assigned, and it is also the storage behind UniqueNumber. It has no
		/// Required attribute, so a null id passes DataAnnotations validation.
		/// </summary>
		private int? _immDiseaseIncidenceId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Imm Disease Incidence ID", Description = "", Hint = "The unique number of the Imm Disease Incidence record.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Imm Disease Incidence ID")]
		public virtual int? ImmDiseaseIncidenceId
		{
			get { return _immDiseaseIncidenceId; }
			set
			{
				// Nullable int comparison treats null as equal to null and unequal to any number.
				// Going from null to 0 therefore counts as a change and is notified.
				if (value == _immDiseaseIncidenceId)
					return;

				// The field is written before OnPropertyChanged runs, so code reacting to that
				// call and reading the property back gets the new value; swapping the two lines
				// would expose the old one.
				_immDiseaseIncidenceId = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The Required attribute makes validation fail while this is null. Any number passes,
		/// including 0 or a negative value, since no range is declared.
		/// </summary>
		private int? _patientId;
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient ID", Description = "", Hint = "The Patient  that the Immunization Disease Incidence record is related to.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Patient ID")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient ID is required")]
		public virtual int? PatientId
		{
			get { return _patientId; }
			set
			{
				if (value == _patientId)
					return;

				_patientId = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Nullable like PatientId, and its Required attribute likewise rejects only null.
		/// </summary>
		private ImmDisease? _targetDisease;
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Target Disease", Description = "", Hint = "The Target Disease that the Immunization Disease Incidence record is related to.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Target Disease")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Target Disease is required")]
		public virtual ImmDisease? TargetDisease
		{
			get { return _targetDisease; }
			set
			{
				if (value == _targetDisease)
					return;

				_targetDisease = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Required, so a null date fails validation. The setter's == compares DateTime ticks and
		/// ignores Kind, so assigning a value with the same ticks but a different Kind is treated
		/// as unchanged and is not stored.
		/// </summary>
		private DateTime? _incidenceDate;
		[PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Incidence Date", Description = "", Hint = "The date associated with the Disease Incidence.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Incidence Date")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Incidence Date is required")]
		public virtual DateTime? IncidenceDate
		{
			get { return _incidenceDate; }
			set
			{
				if (value == _incidenceDate)
					return;

				_incidenceDate = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Optional and with no length attribute, so validation accepts text of any length. The
		/// setter compares strings by ordinal content, so replacing null with an empty string
		/// counts as a change.
		/// </summary>
		private string _note;
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to an Immunization Disease Incidence.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Note")]
		public virtual string Note
		{
			get { return _note; }
			set
			{
				if (value == _note)
					return;

				_note = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// MaxLength(60) rejects a 61-character value but lets null through, because that attribute
		/// treats null as valid.
		/// </summary>
		private string _createUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Create User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get { return _createUser; }
			set
			{
				if (value == _createUser)
					return;

				_createUser = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The audit dates carry no validation attributes, so null or any DateTime is accepted.
		/// </summary>
		private DateTime? _createDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get { return _createDate; }
			set
			{
				if (value == _createDate)
					return;

				_createDate = value;
				OnPropertyChanged(value);
			}
		}

		private string _updateUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Update User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get { return _updateUser; }
			set
			{
				if (value == _updateUser)
					return;

				_updateUser = value;
				OnPropertyChanged(value);
			}
		}

		private DateTime? _updateDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get { return _updateDate; }
			set
			{
				if (value == _updateDate)
					return;

				_updateDate = value;
				OnPropertyChanged(value);
			}
		}

		private string _deleteUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get { return _deleteUser; }
			set
			{
				if (value == _deleteUser)
					return;

				_deleteUser = value;
				OnPropertyChanged(value);
			}
		}

		private DateTime? _deleteDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get { return _deleteDate; }
			set
			{
				if (value == _deleteDate)
					return;

				_deleteDate = value;
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Overrides the base RowVersion with its own backing field and the same change check, so
		/// assigning an identical string is ignored.
		/// </summary>
		private string _rowVersion;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("RowVersion")]
		public override string RowVersion
		{
			get { return _rowVersion; }
			set
			{
				if (value == _rowVersion)
					return;

				_rowVersion = value;
				OnPropertyChanged(value);
			}
		}

		#region [ Implement abstract methods from EntityModelBase ]

		/// <summary>
		/// Has no storage of its own: both accessors go through ImmDiseaseIncidenceId. Writing 7
		/// here stores 7 in that field and triggers its notification, while writing the current
		/// value again does nothing.
		/// </summary>
		public override int? UniqueNumber
		{
			get { return ImmDiseaseIncidenceId; }
			set { ImmDiseaseIncidenceId = value; }
		}

		/// <summary>
		/// Static, so it is read through the class name rather than an instance, and each call
		/// returns the same fixed text.
		/// </summary>
		public static string FriendlyName
		{
			get { return "Immunization Disease Incidence"; }
		}

		/// <summary>
		/// Static fixed entity name, written without spaces, unlike FriendlyName.
		/// </summary>
		public static string EntityName
		{
			get { return "ImmDiseaseIncidence"; }
		}


		#endregion

	}
}
