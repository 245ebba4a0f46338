/*
 * Holds the four identifiers and version strings of a PPD delete request. Each one is marked
 * Required, so a validator rejects the model until all four are set. The setters follow the same
 * pattern as the add/update model: an equal value is ignored, and a changed value is stored and
 * then reported through ModelBase.OnPropertyChanged.
 */
namespace TorsaNia.UI.Code.Data
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// Represents the Delete immunization ppd request model.
	/// </summary>
	public class DeletePpdModelBase : ModelBase
	{
		#region Members

		/// <summary>
		/// All four fields start as null, because the constructor assigns nothing.
		/// </summary>
		private int? _encounterNoteId;
		private string _encounterNoteRowVersion;
		private int? _immTbInfoId;
		private string _rowVersion;

		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the DeletePpdModelBase class.
		/// </summary>
		public DeletePpdModelBase()
		{
			// Do Nothing
		}
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Gets or sets the encounterNoteId.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Note Id")]
		[Required(ErrorMessage = "Encounter Note Id is required")]
		public virtual int? EncounterNoteId
		{
			get
			{
				return _encounterNoteId;
			}
			set
			{
				// Lifted nullable equality treats null as equal to null. Resetting an unset id to
				// null raises nothing.
				if (value == _encounterNoteId) 
					return;
				
				_encounterNoteId = value;
				OnPropertyChanged(value, nameof(EncounterNoteId));
			}
		}
		
		/// <summary>
		/// Gets or sets the encounterNoteRowVersion.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Row Version")]
		[Required(ErrorMessage = "Row Version is required")]
		public virtual string EncounterNoteRowVersion
		{
			// EncounterNoteRowVersion and RowVersion share the display name and error text "Row
			// Version", so a failure message alone does not say which of the two is empty.
			get
			{
				return _encounterNoteRowVersion;
			}
			set
			{
				if (value == _encounterNoteRowVersion) 
					return;
				
				_encounterNoteRowVersion = value;
				OnPropertyChanged(value, nameof(EncounterNoteRowVersion));
			}
		}
		
		/// <summary>
		/// Gets or sets the immTbInfoId.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "ImmTBInfo Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("ImmTBInfo Id")]
		[Required(ErrorMessage = "ImmTBInfo Id is required")]
		public virtual int? ImmTbInfoId
		{
			get
			{
				return _immTbInfoId;
			}
			set
			{
				// Unlike the add/update model, ImmTbInfoId is Required here, and null fails
				// validation.
				if (value == _immTbInfoId) 
					return;
				
				_immTbInfoId = value;
				OnPropertyChanged(value, nameof(ImmTbInfoId));
			}
		}
		
		/// <summary>
		/// Gets or sets the rowVersion.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Row Version")]
		[Required(ErrorMessage = "Row Version is required")]
		public virtual string RowVersion
		{
			get
			{
				return _rowVersion;
			}
			set
			{
				// String comparison is ordinal and case-sensitive. Empty or whitespace-only
				// strings pass this check but fail RequiredAttribute by default.
				if (value == _rowVersion) 
					return;
				
				_rowVersion = value;
				OnPropertyChanged(value, nameof(RowVersion));
			}
		}

		#endregion
	}
}
