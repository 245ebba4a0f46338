/*
 * Carries the input for deactivating a patient's outside medication: the record ID, the reason, a
 * RowVersion, an optional encounter note ID and row version, and a flag named UpdateEncounterNote.
 * Every property uses the same setter, which returns early when the value equals the stored one
 * and otherwise stores it and calls OnPropertyChanged with the property's name. Required
 * attributes cover the record ID, the reason, RowVersion and the flag. The two encounter note
 * properties have none, and nothing here ties them to the flag.
 */
namespace TorsaNia.UI.Code.Data
{
    using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;

	/// <summary>
	/// TorsaNia -> OutsideMedication -> OutsideMedDeactivateModelBase
	/// </summary>
	public class OutsideMedDeactivateModelBase : ModelBase
    {        
		#region Properties

		/// <summary>
		/// Nullable so that an unset ID is possible. Required fails only on null, so zero or a
		/// negative ID still passes validation.
		/// </summary>
		private int? _patientOutsideMedicationId;
		
		
        /// <summary>
		/// Patient Outside Medication Id
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Outside Medication Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Outside Medication Id")]
		[Required(ErrorMessage = "Patient Outside Medication Id is required")]
		public virtual int? PatientOutsideMedicationId
		{
			get 
			{
				return _patientOutsideMedicationId; 
			}

			set
			{
				if((value == _patientOutsideMedicationId))
				{
					return;
				}
				
				_patientOutsideMedicationId = value;
             	OnPropertyChanged(value, "PatientOutsideMedicationId");
			}
		}
		
		/// <summary>
		/// Required fails on null, empty or whitespace-only text. There is no DataAnnotations
		/// length limit, so any non-blank reason passes.
		/// </summary>
		private string _deactivateReason;
		
		
        /// <summary>
		/// Reason
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Reason")]
		[Required(ErrorMessage = "Reason is required")]
		public virtual string DeactivateReason
		{
			get 
			{
				return _deactivateReason; 
			}

			set
			{
				if((value == _deactivateReason))
				{
					return;
				}
				
				_deactivateReason = value;
             	OnPropertyChanged(value, "DeactivateReason");
			}
		}
		
		/// <summary>
		/// Required here, unlike on MedicationFavoriteModelBase. A null, empty or whitespace-only
		/// value fails validation on this model.
		/// </summary>
		private string _rowVersion;
		
		
        /// <summary>
		/// RowVersion
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("RowVersion")]
		[Required(ErrorMessage = "RowVersion is required")]
		public virtual string RowVersion
		{
			get 
			{
				return _rowVersion; 
			}

			set
			{
				if((value == _rowVersion))
				{
					return;
				}
				
				_rowVersion = value;
             	OnPropertyChanged(value, "RowVersion");
			}
		}
		
		/// <summary>
		/// Optional, with no checks. Together with EncounterNoteRowVersion it can stay null while
		/// UpdateEncounterNote is true, and these attributes still pass.
		/// </summary>
		private int? _encounterNoteId;
		
		
        /// <summary>
		/// Encounter Note Id
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Note Id")]
		public virtual int? EncounterNoteId
		{
			get 
			{
				return _encounterNoteId; 
			}

			set
			{
				if((value == _encounterNoteId))
				{
					return;
				}
				
				_encounterNoteId = value;
             	OnPropertyChanged(value, "EncounterNoteId");
			}
		}
		
		private string _encounterNoteRowVersion;
		
		
        /// <summary>
		/// Encounter Note Row Version
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Row Version", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Note Row Version")]
		public virtual string EncounterNoteRowVersion
		{
			get 
			{
				return _encounterNoteRowVersion; 
			}

			set
			{
				if((value == _encounterNoteRowVersion))
				{
					return;
				}
				
				_encounterNoteRowVersion = value;
             	OnPropertyChanged(value, "EncounterNoteRowVersion");
			}
		}
		
		/// <summary>
		/// Required on a bool? means false is valid and only null fails. A caller must therefore
		/// set the flag to true or false before validation passes.
		/// </summary>
		private bool? _updateEncounterNote;
		
		
        /// <summary>
		/// Update Encounter Note
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Encounter Note", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update Encounter Note")]
		[Required(ErrorMessage = "Update Encounter Note is required")]
		public virtual bool? UpdateEncounterNote
		{
			get 
			{
				return _updateEncounterNote; 
			}

			set
			{
				if((value == _updateEncounterNote))
				{
					return;
				}
				
				_updateEncounterNote = value;
             	OnPropertyChanged(value, "UpdateEncounterNote");
			}
		}
		
		#endregion
    }
}
