/*
 * Holds a kit's ids, name, status flags, note, barcode, dates and patient name fields as ModelBase
 * properties, each carrying DataAnnotations rules and PropertyDescription metadata. Every setter
 * follows the same path: it compares the incoming value with its backing field and returns at once
 * when they are equal; otherwise it stores the value and then passes the value and the property
 * name to the inherited OnPropertyChanged. The field is written before that call, so anything
 * reached from OnPropertyChanged reads the new value through the getter. No setter reads or
 * changes another property, so properties can be set in any order.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    #region Classes
    /// <summary>
    /// Every property is virtual; an override that does not call the base setter skips both the
    /// equality check and the OnPropertyChanged call.
    /// </summary>
    public class KitFinderViewModelBase : ModelBase
    {
        /// <summary>
        /// Null until assigned, so the Required rule on KitId fails for a fresh instance, while 0
        /// counts as a value and passes.
        /// </summary>
        private int? _kitId;

        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Id", Description = "The unique number of the Kit Record.", Hint = "The unique number of the Kit Record.", ParentTable = "")]
        [DisplayName("Kit Id")]
        [Required(ErrorMessage = "Kit Id is required")]
        public virtual int? KitId
        {
            get
            {
                return _kitId;
            }
            set
            {
                // The == on int? is lifted: null equals null and never equals a number. Setting
                // null over 5 stores null and notifies, but setting null a second time returns
                // early.
                if (value == _kitId)
                {
                    return;
                }
                _kitId = value;
                // The cast boxes the int?, so a null KitId reaches OnPropertyChanged as a null
                // reference and 7 arrives as a boxed 7.
                OnPropertyChanged((object)value, nameof(KitId));
            }
        }
        private int? _kitTemplateId;

        /// <summary>
        /// Required fails only for null; no range rule is attached, so a zero or negative template
        /// id passes validation.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Template Id", Description = "", Hint = "", ParentTable = "KIT_TEMPLATE")]
        [DisplayName("Kit Template Id")]
        [Required(ErrorMessage = "Kit Template Id is required")]
        public virtual int? KitTemplateId
        {
            get
            {
                return _kitTemplateId;
            }
            set
            {
                if (value == _kitTemplateId)
                {
                    return;
                }
                _kitTemplateId = value;
                OnPropertyChanged((object)value, nameof(KitTemplateId));
            }
        }
        private string? _name;

        /// <summary>
        /// MaxLength(50) counts characters: a 50-character name passes and a 51-character one
        /// fails. A null name passes MaxLength but fails Required, as does an empty or
        /// all-whitespace one.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "The Name of the Kit.", Hint = "The Name of the Kit.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(50, ErrorMessage = "Name exceeds maximum length of 50")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string? Name
        {
            get
            {
                return _name;
            }
            set
            {
                // String == compares contents ordinally, so an equal string held in a different
                // instance returns early, while "Kit" and "kit" differ and notify.
                if (value == _name)
                {
                    return;
                }
                _name = value;
                OnPropertyChanged(value, nameof(Name));
            }
        }
        private bool _active;

        /// <summary>
        /// Active is a non-nullable bool, so its Required rule always passes; false is a value, and
        /// a fresh instance holds false.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "Active", Hint = "Active", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (value == _active)
                {
                    return;
                }
                _active = value;
                OnPropertyChanged((object)value, nameof(Active));
            }
        }
        private bool _discontinued;

        /// <summary>
        /// Discontinued is set independently of Active; no setter here keeps the two flags
        /// consistent with each other.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Discontinued", Description = "Discontinued", Hint = "Discontinued", ParentTable = "")]
        [DisplayName("Discontinued")]
        [Required(ErrorMessage = "Discontinued is required")]
        public virtual bool Discontinued
        {
            get
            {
                return _discontinued;
            }
            set
            {
                if (value == _discontinued)
                {
                    return;
                }
                _discontinued = value;
                OnPropertyChanged((object)value, nameof(Discontinued));
            }
        }
        private string? _note;

        /// <summary>
        /// Note has no [MaxLength] attribute, so DataAnnotations validation puts no length limit on
        /// it, whatever PropertyDescription records.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "Note.", Hint = "Note.", ParentTable = "")]
        [DisplayName("Note")]
        public virtual string? Note
        {
            get
            {
                return _note;
            }
            set
            {
                if (value == _note)
                {
                    return;
                }
                _note = value;
                OnPropertyChanged(value, nameof(Note));
            }
        }
        private string? _barCode;

        /// <summary>
        /// BarCode may be null or empty; only text longer than 200 characters fails validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Barcode", Description = "Barcode.", Hint = "Barcode.", ParentTable = "")]
        [DisplayName("Barcode")]
        [MaxLength(200, ErrorMessage = "Barcode exceeds maximum length of 200")]
        public virtual string? BarCode
        {
            get
            {
                return _barCode;
            }
            set
            {
                if (value == _barCode)
                {
                    return;
                }
                _barCode = value;
                OnPropertyChanged(value, nameof(BarCode));
            }
        }
        private DateTime? _assignedDate;

        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Assigned Date", Description = "The date that the Kit was assigned.", Hint = "The date that the Kit was assigned.", ParentTable = "")]
        [DisplayName("Assigned Date")]
        public virtual DateTime? AssignedDate
        {
            get
            {
                return _assignedDate;
            }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so assigning the same instant
                // with a different Kind returns early and keeps the old Kind.
                if (value == _assignedDate)
                {
                    return;
                }
                _assignedDate = value;
                OnPropertyChanged((object)value, nameof(AssignedDate));
            }
        }
        private DateTime? _createDate;

        /// <summary>
        /// CreateDate has no validation attribute, so null passes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "Date that this record was created.", Hint = "", ParentTable = "")]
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
                {
                    return;
                }
                _createDate = value;
                OnPropertyChanged((object)value, nameof(CreateDate));
            }
        }
        /// <summary>
        /// PatientId is nullable and not required, so a kit with no patient can leave it null.
        /// </summary>
        private int? _patientId;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patiient Id", Description = "", Hint = "", ParentTable = "PATIENT")]
        [DisplayName("Patiient Id")]
        public virtual int? PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                if (value == _patientId)
                {
                    return;
                }
                _patientId = value;
                OnPropertyChanged((object)value, nameof(PatientId));
            }
        }
        private string? _firstName;

        /// <summary>
        /// FirstName may be null; more than 30 characters fails validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "First Name", Description = "Patient's First Name.", Hint = "Patient's First Name.", ParentTable = "")]
        [DisplayName("First Name")]
        [MaxLength(30, ErrorMessage = "First Name exceeds maximum length of 30")]
        public virtual string? FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                if (value == _firstName)
                {
                    return;
                }
                _firstName = value;
                OnPropertyChanged(value, nameof(FirstName));
            }
        }
        private string? _lastName;

        /// <summary>
        /// LastName is required even though PatientId and FirstName are not, so a row whose patient
        /// fields are all null fails validation on LastName alone.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Name", Description = "Patient's Last Name - Required Field when creating a Patient Record.", Hint = "Patient's Last Name - Required Field when creating a Patient Record.", ParentTable = "")]
        [DisplayName("Last Name")]
        [MaxLength(30, ErrorMessage = "Last Name exceeds maximum length of 30")]
        [Required(ErrorMessage = "Last Name is required")]
        public virtual string? LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if (value == _lastName)
                {
                    return;
                }
                _lastName = value;
                OnPropertyChanged(value, nameof(LastName));
            }
        }
        private string? _patientDisplayName;

        /// <summary>
        /// PatientDisplayName has no validation rule, and nothing in this class builds it from
        /// FirstName or LastName, so it changes only when assigned directly.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Display Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Patient Display Name")]
        public virtual string? PatientDisplayName
        {
            get
            {
                return _patientDisplayName;
            }
            set
            {
                if (value == _patientDisplayName)
                {
                    return;
                }
                _patientDisplayName = value;
                OnPropertyChanged(value, nameof(PatientDisplayName));
            }
        }
    }
    #endregion Classes
}
