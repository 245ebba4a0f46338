using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Request model for appending an addendum to one encounter note, named by its ID and row
    /// version.
    /// </summary>
    public class AddendumModelBase : ModelBase
    {
        private int? _encounterNoteId;
        private string _encounterNoteRowVersion;
        private string _addendum;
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
            // Null fails validation; any integer, including zero, passes.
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
            // Null, empty or whitespace fails validation.
            get { return _encounterNoteRowVersion; }
            set
            {
                if (value == _encounterNoteRowVersion) return;
                _encounterNoteRowVersion = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Addendum  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Addendum", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Addendum")]
        public virtual string Addendum
        {
            // Optional, so an addendum that is empty or null passes validation here.
            get { return _addendum; }
            set
            {
                if (value == _addendum) return;
                _addendum = value;
                OnPropertyChanged(value);
            }
        }
    }
}
