/*
 * Holds an id, a row version string, a note part id, an entry area tag and two note texts as a
 * bindable model, using the same setter pattern: return on an equal value, otherwise write the
 * field, then call ModelBase.OnPropertyChanged with the value and property name. EncounterNoteId
 * and the three id-like strings are Required, while OriginalNote and Note are not. All checks come
 * from the attributes, so the setters accept any value and only validation rejects one.
 */
namespace TorsaNia.UI.Code.Data
{
    #region Usings

    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    #endregion

    /// <summary>
    /// UpdateChartNoteNoteModelBase Dravivel Data Model
    /// </summary>
    public class UpdateChartNoteNoteModelBase : ModelBase
    {
        #region Public Properties

        /// <summary>
        /// Null by default, which is the only value Required rejects; any integer, 0 included,
        /// passes.
        /// </summary>
        private int? _encounterNoteId;

        /// <summary>
        /// EncounterNoteId
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note id", Description = "", Hint = "", ParentTable = "")]
        [Required(ErrorMessage = "Encounter Note id is required")]
        [DisplayName("Encounter Note id")]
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
                OnPropertyChanged(value, nameof(EncounterNoteId));
            }
        }

        /// <summary>
        /// Kept as a string; Required on a string rejects null, the empty string and
        /// whitespace-only text by default, so a blank row version fails validation.
        /// </summary>
        private string _encounterNoteRowVersion;

        /// <summary>
        /// EncounterNoteRowVersion
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
        [Required(ErrorMessage = "Row Version is required")]
        [DisplayName("Row Version")]
        public virtual string EncounterNoteRowVersion
        {
            get
            {
                return _encounterNoteRowVersion;
            }
            set
            {
                // Ordinal content comparison, so the same text in a new string instance makes no
                // call, and any changed character raises one.
                if (value == _encounterNoteRowVersion)
                    return;

                _encounterNoteRowVersion = value;
                OnPropertyChanged(value, nameof(EncounterNoteRowVersion));
            }
        }

        /// <summary>
        /// Required string with no length limit; the same blank-text rule as
        /// EncounterNoteRowVersion applies.
        /// </summary>
        private string _notePartId;

        /// <summary>
        /// NotePartId
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note Part Id", Description = "", Hint = "", ParentTable = "")]
        [Required(ErrorMessage = "Note Part Id is required")]
        [DisplayName("Note Part Id")]
        public virtual string NotePartId
        {
            get
            {
                return _notePartId;
            }
            set
            {
                if (value == _notePartId)
                    return;

                _notePartId = value;
                OnPropertyChanged(value, nameof(NotePartId));
            }
        }

        /// <summary>
        /// Required string; validation fails on null or blank text, but the setter still stores and
        /// reports such a value.
        /// </summary>
        private string _entryAreaTag;

        /// <summary>
        /// EntryAreaTag
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Entry Area Tag", Description = "", Hint = "", ParentTable = "")]
        [Required(ErrorMessage = "Entry Area Tag is required")]
        [DisplayName("Entry Area Tag")]
        public virtual string EntryAreaTag
        {
            get
            {
                return _entryAreaTag;
            }
            set
            {
                if (value == _entryAreaTag)
                    return;

                _entryAreaTag = value;
                OnPropertyChanged(value, nameof(EntryAreaTag));
            }
        }

        /// <summary>
        /// Optional, so null or empty text is valid; nothing compares it with Note.
        /// </summary>
        private string _originalNote;

        /// <summary>
        /// OriginalNote
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Note", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Original Note")]
        public virtual string OriginalNote
        {
            get
            {
                return _originalNote;
            }
            set
            {
                if (value == _originalNote)
                    return;

                _originalNote = value;
                OnPropertyChanged(value, nameof(OriginalNote));
            }
        }

        private string _note;

        /// <summary>
        /// Note
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter Note")]
        public virtual string Note
        {
            get
            {
                return _note;
            }
            set
            {
                // Changing between null and "" counts as a change here, because string == treats
                // them as different values.
                if (value == _note)
                    return;

                _note = value;
                OnPropertyChanged(value, nameof(Note));
            }
        }

        #endregion
    }
}
