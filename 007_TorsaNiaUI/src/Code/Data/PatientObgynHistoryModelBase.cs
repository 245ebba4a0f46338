/*
 * Holds one OB-GYN history entry from a patient's problem list as a bindable model, with metadata
 * that supplies labels, hints and validation. Every property has the same parts: a private backing
 * field, PropertyDescription and DisplayName metadata, and DataAnnotations Required or MaxLength
 * checks where they apply. Each setter returns early on an equal value; otherwise it stores the
 * value and calls OnPropertyChanged with the value and the property name. UniqueNumber is routed
 * through PatientObgynHistoryId, so base-class code that addresses the record by number reads and
 * writes that same field. FriendlyName and EntityName give fixed names for this type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// ModelBase for PatientObgynHistory Entity
    ///</summary>
    public class PatientObgynHistoryModelBase : EntityModelBase
    {
        #region Properties


        
        /// <summary>
        /// Nullable, so a record that has not been saved yet can carry no id. Its
        /// PropertyDescription marks it optional, unlike PatientId below.
        /// </summary>
        private int? _patientObgynHistoryId;
        /// <summary>
        /// PatientObgynHistoryId
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient OB-GYN History ID", Description = "", Hint = "The unique number of the Patient OB-GYN entry on the Problem List.",
        ParentTable = "")]
        [DisplayName("Patient OB-GYN History ID")]
        public virtual int? PatientObgynHistoryId
        {
            get
            {
                return _patientObgynHistoryId;
            }
            set
            {
                // This is a lifted nullable comparison: null equals null, so clearing an id that
                // is already empty raises no notice, while null against any number counts as a
                // change.
                if (value == _patientObgynHistoryId)
                    return;

                _patientObgynHistoryId = value;
                OnPropertyChanged(value, "PatientObgynHistoryId");
            }
        }

        
        /// <summary>
        /// A nullable int paired with [Required], so a missing patient fails DataAnnotations
        /// validation instead of quietly defaulting to 0.
        /// </summary>
        private int? _patientId;
        /// <summary>
        /// PatientId
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "The Patient that the OB-GYN entry is associated with on the Problem List.",
        ParentTable = "")]
        [DisplayName("Patient")]
        [Required(ErrorMessage = "Patient is required")]
        public virtual int? PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                if (value == _patientId)
                    return;

                _patientId = value;
                OnPropertyChanged(value, "PatientId");
            }
        }

        
        /// <summary>
        /// Required and capped at 100 characters. By default RequiredAttribute also rejects empty
        /// and whitespace-only strings, so "" or "   " fails validation even though it is not null.
        /// </summary>
        private string _description;
        /// <summary>
        /// Description
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 100,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The description of the Patient OB-GYN entry on the Problem List.",
        ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(100, ErrorMessage = "Description exceeds maximum length of 100")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // String == compares contents, so assigning an equal string that is a separate
                // instance is treated as no change.
                if (value == _description)
                    return;

                _description = value;
                OnPropertyChanged(value, "Description");
            }
        }

        
        /// <summary>
        /// The date is stored as free text of up to 100 characters rather than as a DateTime, so no
        /// parsing or range check happens here. MaxLengthAttribute lets a null value pass.
        /// </summary>
        private string _obgynDate;
        /// <summary>
        /// ObgynDate
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date", Description = "", Hint = "The date associated with the Patient OB-GYN entry on the Problem list.",
        ParentTable = "")]
        [DisplayName("Date")]
        [MaxLength(100, ErrorMessage = "Date exceeds maximum length of 100")]
        public virtual string ObgynDate
        {
            get
            {
                return _obgynDate;
            }
            set
            {
                // An empty string and null are not equal here, so switching between them counts as
                // a change and raises a notice.
                if (value == _obgynDate)
                    return;

                _obgynDate = value;
                OnPropertyChanged(value, "ObgynDate");
            }
        }

        
        /// <summary>
        /// Optional, so null passes validation. A 101-character name fails the MaxLength check with
        /// the message given in the attribute.
        /// </summary>
        private string _physician;
        /// <summary>
        /// Physician
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Physician", Description = "", Hint = "The Physician who managed the Patient's care for the OB-GYN entry on the Problem List.",
        ParentTable = "")]
        [DisplayName("Physician")]
        [MaxLength(100, ErrorMessage = "Physician exceeds maximum length of 100")]
        public virtual string Physician
        {
            get
            {
                return _physician;
            }
            set
            {
                if (value == _physician)
                    return;

                _physician = value;
                OnPropertyChanged(value, "Physician");
            }
        }

        
        /// <summary>
        /// Follows the same optional, 100-character rule as Physician.
        /// </summary>
        private string _institution;
        /// <summary>
        /// Institution
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution", Description = "", Hint = "The Hospital or Institution associated with the Patient OB-GYN Problem List Entry.",
        ParentTable = "")]
        [DisplayName("Institution")]
        [MaxLength(100, ErrorMessage = "Institution exceeds maximum length of 100")]
        public virtual string Institution
        {
            get
            {
                return _institution;
            }
            set
            {
                if (value == _institution)
                    return;

                _institution = value;
                OnPropertyChanged(value, "Institution");
            }
        }

        
        /// <summary>
        /// Note has no DataAnnotations MaxLength attribute, so validation puts no length limit on
        /// it here.
        /// </summary>
        private string _note;
        /// <summary>
        /// Note
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general Note related to the Patient OB-GYN entry on the Patient Problem List.",
        ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return _note;
            }
            set
            {
                if (value == _note)
                    return;

                _note = value;
                OnPropertyChanged(value, "Note");
            }
        }

        
        /// <summary>
        /// A bool? marked [Required]: null fails validation, while both true and false pass. The
        /// user must therefore make an explicit choice rather than leave the field unset.
        /// </summary>
        private bool? _restricted;
        /// <summary>
        /// Restricted
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "Indicates if the Patient OB/GYN History Record is Restricted and is viewable/printable by users with the assigned security level.",
        ParentTable = "")]
        [DisplayName("Restricted")]
        [Required(ErrorMessage = "Restricted is required")]
        public virtual bool? Restricted
        {
            get
            {
                return _restricted;
            }
            set
            {
                if (value == _restricted)
                    return;

                _restricted = value;
                OnPropertyChanged(value, "Restricted");
            }
        }

        
        /// <summary>
        /// None of the audit fields below (create, update and delete user and date) carry a
        /// Required attribute. User names are capped at 60 characters and the dates are nullable,
        /// so a record with no audit data still validates.
        /// </summary>
        private string _createUser;
        /// <summary>
        /// CreateUser
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            }
            set
            {
                if (value == _createUser)
                    return;

                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

        
        private DateTime? _createDate;
        /// <summary>
        /// CreateDate
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                // DateTime equality compares ticks only. Reassigning the same instant with a
                // different DateTimeKind is treated as unchanged and raises no notice.
                if (value == _createDate)
                    return;

                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

        
        private string _updateUser;
        /// <summary>
        /// UpdateUser
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return _updateUser;
            }
            set
            {
                if (value == _updateUser)
                    return;

                _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
        }

        
        private DateTime? _updateDate;
        /// <summary>
        /// UpdateDate
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return _updateDate;
            }
            set
            {
                if (value == _updateDate)
                    return;

                _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
        }

        
        /// <summary>
        /// The delete fields have the same nullable, optional shape as the create and update pairs;
        /// nothing in this class sets them.
        /// </summary>
        private string _deleteUser;
        /// <summary>
        /// DeleteUser
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return _deleteUser;
            }
            set
            {
                if (value == _deleteUser)
                    return;

                _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
        }

        
        private DateTime? _deleteDate;
        /// <summary>
        /// DeleteDate
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return _deleteDate;
            }
            set
            {
                if (value == _deleteDate)
                    return;

                _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
        }

        /// <summary>
        /// Overrides the base RowVersion with its own backing field and the same change-notifying
        /// setter; the value is held as a string.
        /// </summary>
        private string _rowVersion;
        /// <summary>
        /// RowVersion
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "",
        ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                if (value == _rowVersion)
                    return;

                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        #endregion

        #region Entity Base Overrides
        /// <summary>
        /// Overrides UniqueNumber from EntityModelBase
        /// </summary>
        public override int? UniqueNumber
        {
            // Reading UniqueNumber returns PatientObgynHistoryId, and writing it goes through that
            // property's setter. The change notice raised therefore names "PatientObgynHistoryId",
            // not "UniqueNumber".
            get { return PatientObgynHistoryId; }
            set { PatientObgynHistoryId = value; }
        }

        /// <summary>
        /// Overrides FriendlyName from EntityModelBase
        /// </summary>
        public new static string FriendlyName
        {
            // Declared with new static, so this hides the base member instead of overriding it.
            // The member is picked by the compile-time type, so code that reaches it through
            // EntityModelBase gets the base class's member, not this string.
            get
            {
                return "Patient OB-GYN History";
            }
        }

        /// <summary>
        /// Overrides Entity from EntityModelBase
        /// </summary>
        public new static string EntityName
        {
            // Also hidden with new static. This name is written as one word with no spaces or
            // hyphen, unlike FriendlyName.
            get
            {
                return "PatientObgynHistory";
            }
        }
        #endregion
    }

}
