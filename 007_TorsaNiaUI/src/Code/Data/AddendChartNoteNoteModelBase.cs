using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Request model for addending one part of an encounter note. Its key fields are
    /// EncounterNoteId, EncounterNoteRowVersion, NotePartId and EntryAreaTag.
    /// </summary>
    public class AddendChartNoteNoteModelBase : ModelBase
    {
        private int? _encounterNoteId;
        private string _encounterNoteRowVersion;
        private string _notePartId;
        private string _entryAreaTag;
        private string _originalNote;
        private string _note;

        /// <remarks>
        ///Required = True 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Encounter Note id  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter Note id")]
        [Required(ErrorMessage = "Encounter Note id is required")]
        public virtual int? EncounterNoteId
        {
            // [Required] on int? fails only while the value is null.
            get { return _encounterNoteId; }
            set
            {
                if (value == _encounterNoteId) return;
                _encounterNoteId = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = True 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Row Version  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Row Version")]
        [Required(ErrorMessage = "Row Version is required")]
        public virtual string EncounterNoteRowVersion
        {
            // [Required] rejects null, empty strings and, by default, whitespace-only strings.
            get { return _encounterNoteRowVersion; }
            set
            {
                if (value == _encounterNoteRowVersion) return;
                _encounterNoteRowVersion = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = True 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Note Part Id  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note Part Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Note Part Id")]
        [Required(ErrorMessage = "Note Part Id is required")]
        public virtual string NotePartId
        {
            // Same rule as the row version: null, empty or whitespace fails validation.
            get { return _notePartId; }
            set
            {
                if (value == _notePartId) return;
                _notePartId = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = True 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Entry Area Tag  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Entry Area Tag", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Entry Area Tag")]
        [Required(ErrorMessage = "Entry Area Tag is required")]
        public virtual string EntryAreaTag
        {
            // Required like NotePartId; empty or whitespace fails validation.
            get { return _entryAreaTag; }
            set
            {
                if (value == _entryAreaTag) return;
                _entryAreaTag = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Original Note  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Note", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Original Note")]
        public virtual string OriginalNote
        {
            // Kept apart from Note, so the text before and after the edit are both held. Nothing
            // here compares the two.
            get { return _originalNote; }
            set
            {
                if (value == _originalNote) return;
                _originalNote = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Encounter Note  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter Note")]
        public virtual string Note
        {
            // Not required, so an empty or null note passes validation.
            get { return _note; }
            set
            {
                if (value == _note) return;
                _note = value;
                OnPropertyChanged(value);
            }
        }
    }
}
