/*
 * Carries the three identifiers used to delete one immunization entry: the encounter note id, that
 * note's row version string and the immunization id. Each setter returns early when the value is
 * unchanged. Otherwise it stores the value and passes it with the property name to
 * OnPropertyChanged from ModelBase, and all three properties are marked Required.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class DeleteImmunizationModelBase : ModelBase
    {
        /// <summary>
        /// All three fields start null, so a fresh instance fails each Required check until set; an
        /// id of 0 passes, while an empty or blank row version string fails.
        /// </summary>
        private int? _encounterNoteId;
        private string _encounterNoteRowVersion;
        private int? _immunizationId;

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
                if (value == _encounterNoteId) 
                    return;
                _encounterNoteId = value;
                OnPropertyChanged(value, "EncounterNoteId");
            }
        }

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
                // String == compares contents, so an equal string from another source neither
                // stores nor notifies.
                if (value == _encounterNoteRowVersion) 
                    return;
                _encounterNoteRowVersion = value;
                OnPropertyChanged(value, "EncounterNoteRowVersion");
            }
        }

        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Immunization Id")]
        [Required(ErrorMessage = "Immunization Id is required")]
        public virtual int? ImmunizationId
        {
            get
            {
                return _immunizationId;
            }
            set
            {
                if (value == _immunizationId) 
                    return;
                _immunizationId = value;
                OnPropertyChanged(value, "ImmunizationId");
            }
        }

    }
}
