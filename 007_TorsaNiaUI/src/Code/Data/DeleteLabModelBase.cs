/*
 * Holds the three fields needed to identify a lab entry for deletion, using the same pattern as
 * the add/update model: each setter skips values equal to the current one, otherwise stores the
 * value and calls OnPropertyChanged. All three fields are required, so an instance missing any of
 * them fails validation.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class DeleteLabModelBase : ModelBase
    {
        private int? _encounterNoteId;
        private string _encounterNoteRowVersion;
        private int? _labId;

        
        /// <summary>
        /// Encounter Note Id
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
				// Lifted int? comparison: null to null is silent, while null to 7 notifies.
				if (value == _encounterNoteId)
				    return;

				_encounterNoteId = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Row Version
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Row Version")]
        [Required(ErrorMessage = "Row Version is required")]
        
        public virtual string EncounterNoteRowVersion
        {
            get
            {
				return _encounterNoteRowVersion;
            }

            set
            {
				// Its validation message and label say "Row Version" rather than "Encounter Note
				// Row Version". Text is compared by content, and empty text fails [Required].
				if (value == _encounterNoteRowVersion)
				    return;

				_encounterNoteRowVersion = value;
				OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Lab Id
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Lab Id")]
        [Required(ErrorMessage = "Lab Id is required")]
        
        public virtual int? LabId
        {
            get
            {
				return _labId;
            }

            set
            {
				// Required like EncounterNoteId; 0 passes because it is non-null.
				if (value == _labId)
				    return;

				_labId = value;
				OnPropertyChanged(value);
            }
        }
    }
}
