/*
 * Holds an injury-note row as bindable properties that each return early on an equal value and
 * otherwise store it and call OnPropertyChanged with the new value. It derives from ModelBase
 * rather than EntityModelBase, so it has no UniqueNumber, RowVersion or static names. No property
 * carries Required, so DataAnnotations validation has nothing to reject. Besides the note fields
 * it keeps both the trainer's ID and the trainer's name, plus only the create audit pair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Read-only row of a note on a patient injury, with the athletic trainer's name.
	/// </summary>
	public class PatientInjuryNoteViewModelBase : ModelBase
	{
		/// <summary>
		/// A plain ID with no UniqueNumber alias over it.
		/// </summary>
		private int? _patientInjuryNoteId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Injury Note Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Injury Note Id")]
		public virtual int? PatientInjuryNoteId
		{
			get
			{
				return _patientInjuryNoteId;
			}
			set
			{
				// Equal values, null over null included, return before the notification.
				if (value == _patientInjuryNoteId)
					return;

				_patientInjuryNoteId = value;

				OnPropertyChanged(value);
			}
		}

		private int? _patientInjuryId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Injury Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Injury Id")]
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
		/// <summary>
		/// The same nullable enum as on the editable note, but with no Required attribute, so null
		/// is accepted.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Note Type")]
		public virtual InjuryNoteType? NoteType
		{
			get
			{
				return _noteType;
			}
			set
			{
				if (value == _noteType)
					return;

				_noteType = value;

				OnPropertyChanged(value);
			}
		}

		private string _note;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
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

		private int? _athleticTrainerId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Athletic Trainer Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Athletic Trainer Id")]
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
		/// Independent of AthleticTrainerId: setting the ID does not change this name, so whatever
		/// fills the row must set both to keep them matching.
		/// </summary>
		private string _athleticTrainer;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Athletic Trainer", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Athletic Trainer")]
		public virtual string AthleticTrainer
		{
			get
			{
				return _athleticTrainer;
			}
			set
			{
				if (value == _athleticTrainer)
					return;

				_athleticTrainer = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Only the create pair is present; this row has no update or delete audit fields.
		/// </summary>
		private string _createUser;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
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

	}
}
