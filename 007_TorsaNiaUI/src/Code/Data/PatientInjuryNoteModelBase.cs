/*
 * Holds one injury note as bindable properties built the same way as the other models here: each
 * setter returns early on an equal value, else stores it and calls the base OnPropertyChanged with
 * the new value. PatientInjuryId, NoteType, Note and AthleticTrainerId carry the Required
 * attribute that DataAnnotations validation checks; the audit fields and RowVersion do not.
 * UniqueNumber forwards to PatientInjuryNoteId, and FriendlyName and EntityName return fixed
 * static names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Bindable model for a note on a patient injury.
	/// </summary>
	public class PatientInjuryNoteModelBase : EntityModelBase
	{
		/// <summary>
		/// Starts null and changes only through its setter, directly or via UniqueNumber.
		/// </summary>
		private int? _patientInjuryNoteId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Injury Note Id", Description = "", Hint = "The unique number of the Patient Injury Note.", ParentTable = "")]
		[DisplayName("Patient Injury Note Id")]
		public virtual int? PatientInjuryNoteId
		{
			get
			{
				return _patientInjuryNoteId;
			}
			set
			{
				// An equal value, null over null included, returns before the notification, so
				// rebinding the same ID raises nothing.
				if (value == _patientInjuryNoteId)
					return;

				_patientInjuryNoteId = value;

				OnPropertyChanged(value);
			}
		}

		private int? _patientInjuryId;
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Injury Id", Description = "", Hint = "The unique number of the Patient Injury record the Note is related to.", ParentTable = "")]
		[DisplayName("Patient Injury Id")]
		[Required(ErrorMessage = "Patient Injury Id is required")]
		public virtual int? PatientInjuryId
		{
			get
			{
				return _patientInjuryId;
			}
			set
			{
				if (value == _patientInjuryId)
					return;

				_patientInjuryId = value;

				OnPropertyChanged(value);
			}
		}

		private InjuryNoteType? _noteType;
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note Type", Description = "", Hint = "The Sports Injury Note Type.", ParentTable = "")]
		[DisplayName("Note Type")]
		[Required(ErrorMessage = "Note Type is required")]
		public virtual InjuryNoteType? NoteType
		{
			get
			{
				return _noteType;
			}
			set
			{
				// Nullable enum equality is lifted, so two nulls or two equal members return
				// early.
				if (value == _noteType)
					return;

				_noteType = value;

				OnPropertyChanged(value);
			}
		}

		private string _note;
		[PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "The Note related to the Sports Injury.", ParentTable = "")]
		[DisplayName("Note")]
		[Required(ErrorMessage = "Note is required")]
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

		private int? _athleticTrainerId;
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Athletic Trainer", Description = "", Hint = "The Athletic Trainer associated with the Injury Note.", ParentTable = "")]
		[DisplayName("Athletic Trainer")]
		[Required(ErrorMessage = "Athletic Trainer is required")]
		public virtual int? AthleticTrainerId
		{
			get
			{
				return _athleticTrainerId;
			}
			set
			{
				if (value == _athleticTrainerId)
					return;

				_athleticTrainerId = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// None of the audit fields carry Required, and this class never fills them.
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
		/// Reading or writing it goes through PatientInjuryNoteId, so that property's equality
		/// check and notification apply.
		/// </summary>
		public override int? UniqueNumber { get { return PatientInjuryNoteId; } set { PatientInjuryNoteId = value; } }
		public static string FriendlyName { get { return "Injury Note"; } }
		public static string EntityName { get { return "PatientInjuryNote"; } }
	}
}
