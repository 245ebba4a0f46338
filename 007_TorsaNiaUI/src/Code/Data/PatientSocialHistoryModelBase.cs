/*
 * Holds one social history entry of a patient's problem list as bindable properties, each backed
 * by a private field. Every setter stores the new value and calls OnPropertyChanged only when it
 * differs from the stored one. PropertyDescription and DisplayName give each property its label,
 * hint and limits, and DataAnnotations Required marks PatientId, Description and Restricted for
 * validation. UniqueNumber forwards to PatientSocialHistoryId, so code written against
 * EntityModelBase reads and writes this entry's key through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Bindable model for a social history entry on a patient's problem list.
	/// </summary>
	public class PatientSocialHistoryModelBase : EntityModelBase
	{
		private int? _patientSocialHistoryId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Social History ID", Description = "", Hint = "The unique number of the Social History entry for a Patient.", ParentTable = "")]
		[DisplayName("Social History ID")]
		public virtual int? PatientSocialHistoryId
		{
			get
			{
				return _patientSocialHistoryId;
			}
			set
			{
				// An equal value returns before OnPropertyChanged, so assigning the same id again
				// raises no notification. For int? this is lifted equality, so null == null is
				// true and re-clearing an empty id is silent too.
				if (value == _patientSocialHistoryId)
					return;

				_patientSocialHistoryId = value;

				OnPropertyChanged(value);
			}
		}

		private int? _patientId;
		/// <summary>
		/// The DataAnnotations Required below is what validation enforces: a null PatientId fails
		/// with "Patient is required", and any number passes.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "The Patient that the Social History entry is associated with.", ParentTable = "")]
		[DisplayName("Patient")]
		[Required(ErrorMessage = "Patient is required")]
		public virtual int? PatientId
		{
			get
			{
				return _patientId;
			}
			set
			{
				if (value == _patientId)
					return;

				_patientId = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Start and end dates are kept as free text of up to 100 characters, not as DateTime.
		/// Nothing here parses them, so "3/2020" and "spring 2020" are stored as typed.
		/// </summary>
		private string _startDate;
		[PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Start Date", Description = "", Hint = "The Start Date of the Patient Social History entry on the Patient's Problem List.  ", ParentTable = "")]
		[DisplayName("Start Date")]
		public virtual string StartDate
		{
			get
			{
				return _startDate;
			}
			set
			{
				// String == compares contents, so setting an equal string built elsewhere raises
				// no notification.
				if (value == _startDate)
					return;

				_startDate = value;

				OnPropertyChanged(value);
			}
		}

		private string _endDate;
		[PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "End Date", Description = "", Hint = "The End Date of the Patient Social History entry on the Patient's Problem List.  ", ParentTable = "")]
		[DisplayName("End Date")]
		public virtual string EndDate
		{
			get
			{
				return _endDate;
			}
			set
			{
				if (value == _endDate)
					return;

				_endDate = value;

				OnPropertyChanged(value);
			}
		}

		private string _description;
		/// <summary>
		/// RequiredAttribute by default rejects null, empty and whitespace-only strings, so a
		/// Description of "   " fails validation as "Description is required".
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The Description of the Patient Social History entry on the Patient's Problem List.  ", ParentTable = "")]
		[DisplayName("Description")]
		[Required(ErrorMessage = "Description is required")]
		public virtual string Description
		{
			get
			{
				return _description;
			}
			set
			{
				if (value == _description)
					return;

				_description = value;

				OnPropertyChanged(value);
			}
		}

		private string _note;
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Patient's Social History entry on the Problem List.", ParentTable = "")]
		[DisplayName("Note")]
		public virtual string Note
		{
			get
			{
				return _note;
			}
			set
			{
				if (value == _note)
					return;

				_note = value;

				OnPropertyChanged(value);
			}
		}

		private bool? _restricted;
		/// <summary>
		/// Because the type is bool?, a new model holds null here and fails Required until set.
		/// Both false and true pass, so an explicit "not restricted" is needed to save.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "Indicates if the Patient Social History Record is Restricted and is viewable/printable by users with the assigned security level.", ParentTable = "")]
		[DisplayName("Restricted")]
		[Required(ErrorMessage = "Restricted is required")]
		public virtual bool? Restricted
		{
			get
			{
				return _restricted;
			}
			set
			{
				if (value == _restricted)
					return;

				_restricted = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The create, update and delete user and date fields carry no Required attribute and are
		/// only stored and notified like the rest.
		/// </summary>
		private string _createUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create User")]
		public virtual string CreateUser
		{
			get
			{
				return _createUser;
			}
			set
			{
				if (value == _createUser)
					return;

				_createUser = value;

				OnPropertyChanged(value);
			}
		}

		private DateTime? _createDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get
			{
				return _createDate;
			}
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
		[DisplayName("Update User")]
		public virtual string UpdateUser
		{
			get
			{
				return _updateUser;
			}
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
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get
			{
				return _updateDate;
			}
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
		[DisplayName("Delete User")]
		public virtual string DeleteUser
		{
			get
			{
				return _deleteUser;
			}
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
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get
			{
				return _deleteDate;
			}
			set
			{
				if (value == _deleteDate)
					return;

				_deleteDate = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// RowVersion overrides the base member with the same store-and-notify setter, and keeps
		/// the value as a string.
		/// </summary>
		private string _rowVersion;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{
			get
			{
				return _rowVersion;
			}
			set
			{
				if (value == _rowVersion)
					return;

				_rowVersion = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Setting UniqueNumber runs the PatientSocialHistoryId setter, so the equality check and
		/// change notification are those of the id property.
		/// </summary>
		public override int? UniqueNumber { get { return PatientSocialHistoryId; } set { PatientSocialHistoryId = value; } }
		/// <summary>
		/// FriendlyName and EntityName are static, so they can be read from the type without an
		/// instance.
		/// </summary>
		public static string FriendlyName { get { return "Social History"; } }
		public static string EntityName { get { return "PatientSocialHistory"; } }
	}
}
