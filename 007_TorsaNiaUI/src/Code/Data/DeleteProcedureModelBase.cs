/*
 * Holds an encounter note id, that note's row version string and a procedure id as properties that
 * notify only on change, built the same way as the add model's properties. All three properties
 * carry the DataAnnotations Required attribute, so validation fails for a null id or for a null,
 * empty or whitespace-only row version.
 */
namespace TorsaNia.UI.Code.Data
{
	public class DeleteProcedureModelBase : ModelBase
	{
		private int? _encounterNoteId;
		private string _encounterNoteRowVersion;
		private int? _procedureId;
		
		/// <summary>
		///  Encounter Note Id
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Note Id")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Encounter Note Id is required")]
		public virtual int? EncounterNoteId 
		{
			get 
			{
				return _encounterNoteId;
			}
			set 
			{
			   	if (value == _encounterNoteId) 
				{
					return;
				}
			
				_encounterNoteId = value;
				this.OnPropertyChanged(value, "EncounterNoteId");
			}
		}

		/// <summary>
		///  Row Version
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Row Version")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Row Version is required")]
		public virtual string EncounterNoteRowVersion 
		{
			get 
			{
				return _encounterNoteRowVersion;
			}
			set 
			{
			   	// Labels and messages show this property as Row Version through its DisplayName,
			   	// although it is named EncounterNoteRowVersion. String == compares contents, so an
			   	// equal string skips the notification.
			   	if (value == _encounterNoteRowVersion) 
				{
					return;
				}
			
				_encounterNoteRowVersion = value;
				this.OnPropertyChanged(value, "EncounterNoteRowVersion");
			}
		}

		/// <summary>
		///  Procedure Id
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Procedure Id", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Procedure Id")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Procedure Id is required")]
		public virtual int? ProcedureId 
		{
			// Unlike the add model, ProcedureId is required here, so leaving it null fails
			// validation.
			get 
			{
				return _procedureId;
			}
			set 
			{
			   	if (value == _procedureId) 
				{
					return;
				}
			
				_procedureId = value;
				this.OnPropertyChanged(value, "ProcedureId");
			}
		}

	}
}
