using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Request model for locking one part of an encounter note, named by note ID, row version,
    /// PartId and AssociateTag.
    /// </summary>
    public class LockChartNoteNoteModelBase : ModelBase
    {
        private int? _encounterNoteId;
        private string _encounterNoteRowVersion;
        private string _originalLockMsg;
        private string _partId;
        private string _associateTag;
        /// <remarks>
        ///Required = True 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Encounter Note Id  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter Note Id")]
        [Required(ErrorMessage = "Encounter Note Id is required")]
        public virtual int? EncounterNoteId
        {
            // Null fails validation; zero passes.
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
        ///Label = ChartNote Row Version  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "ChartNote Row Version", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("ChartNote Row Version")]
        [Required(ErrorMessage = "ChartNote Row Version is required")]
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
        ///Label = Original Lock Message  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Lock Message", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Original Lock Message")]
        public virtual string OriginalLockMsg
        {
            // Optional, so it may stay null.
            get { return _originalLockMsg; }
            set
            {
                if (value == _originalLockMsg) return;
                _originalLockMsg = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = True 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Part Id  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Part Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Part Id")]
        [Required(ErrorMessage = "Part Id is required")]
        public virtual string PartId
        {
            // Required: null, empty or whitespace fails validation.
            get { return _partId; }
            set
            {
                if (value == _partId) return;
                _partId = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = True 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Associate Tag  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Associate Tag", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Associate Tag")]
        [Required(ErrorMessage = "Associate Tag is required")]
        public virtual string AssociateTag
        {
            // Required: null, empty or whitespace fails validation.
            get { return _associateTag; }
            set
            {
                if (value == _associateTag) return;
                _associateTag = value;
                OnPropertyChanged(value);
            }
        }
    }
}
