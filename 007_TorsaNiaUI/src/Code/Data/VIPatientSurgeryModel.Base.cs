/*
 * Holds one patient surgery record in memory as nullable backing fields behind virtual properties.
 * Each setter returns early if the new value equals the stored one, and otherwise writes the field
 * and then hands the value to the inherited OnPropertyChanged. Attributes on the properties supply
 * labels, hints and the Required and MaxLength rules that DataAnnotations validation checks.
 * UniqueNumber reads and writes the surgery id through its property, so base-class code can handle
 * the key without knowing its name.
 */
using System;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Used for reading and writing VIPatientSurgeryModel base type entities from and to the database.
    /// </summary>
    public class PatientSurgeryModelBase : EntityModelBase
    {
        #region Private member variables

        // Primary Key Member Variable(s):
        private int? _patientSurgeryId;
        // Foreign Key Variable(s):
        private int? _patientId;
        // Non-Key Variable(s):
        private string _surgeryDate;
        /// <summary>
        /// The surgery description is capped at 100 characters, compared with 1000 for the
        /// hospitalization description, so the two record types do not accept the same text
        /// lengths.
        /// </summary>
        private string _description;
        private string _physician;
        private string _institution;
        private string _note;
        /// <summary>
        /// Three-state flag in which null means not yet set; the Required attribute on Restricted
        /// rejects null but accepts both false and true.
        /// </summary>
        private bool? _restricted;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        /// <summary>
        /// Storage for the overridden RowVersion, kept as text and compared by content.
        /// </summary>
        private string _rowVersion;

        #endregion

        #region Public properties

        /// <summary>
        /// Field PatientSurgeryId. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Surgery ID", Description = "", Hint = "The unique number of the Patient Surgery entry on the Problem List for a Patient.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Surgery ID")]
        public virtual int? PatientSurgeryId
        {
            get
            {
                return _patientSurgeryId;
            }
            set
            {
                // The key uses lifted int? equality: null to 12 notifies, 12 to 12 returns early,
                // and 12 to null notifies again.
                if (value == this._patientSurgeryId)
                    return;

                _patientSurgeryId = value;
                // The store comes before the call, so code reached through OnPropertyChanged that
                // reads PatientSurgeryId gets the new value rather than the old one.
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field PatientId. 
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "The Patient that the Surgery entry is associated with.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Patient")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient is required")]
        public virtual int? PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                // A null PatientId fails the Required attribute, but any integer passes it,
                // including 0, because Required only checks for null.
                if (value == this._patientId)
                    return;

                _patientId = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field SurgeryDate. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date", Description = "", Hint = "The Date for the Surgery entry on the Patient's Problem List.  ", ParentTable = "")]
        [System.ComponentModel.DisplayName("Date")]
        [System.ComponentModel.DataAnnotations.MaxLength(100, ErrorMessage = "Date exceeds maximum length of 100")]
        public virtual string SurgeryDate
        {
            get
            {
                return _surgeryDate;
            }
            set
            {
                // The surgery date is a single free-text string of up to 100 characters; nothing
                // here parses or normalises it, and "2020" and "2020 " are different values that
                // trigger a notification.
                if (value == this._surgeryDate)
                    return;

                _surgeryDate = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field Description. 
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The Description of the Patient Surgery entry on the Patient's Problem List.  ", ParentTable = "")]
        [System.ComponentModel.DisplayName("Description")]
        [System.ComponentModel.DataAnnotations.MaxLength(100, ErrorMessage = "Description exceeds maximum length of 100")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Description is required")]
        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // The default Required attribute rejects null, empty and whitespace-only
                // descriptions, while MaxLength rejects anything over 100 characters, so a
                // 101-character description fails even though it is present.
                if (value == this._description)
                    return;

                _description = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field Physician. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Physician", Description = "", Hint = "The Physician who performed the Surgery.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Physician")]
        [System.ComponentModel.DataAnnotations.MaxLength(100, ErrorMessage = "Physician exceeds maximum length of 100")]
        public virtual string Physician
        {
            get
            {
                return _physician;
            }
            set
            {
                if (value == this._physician)
                    return;

                _physician = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field Institution. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution", Description = "", Hint = "The Hospital or Institution where the Surgery took place.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Institution")]
        [System.ComponentModel.DataAnnotations.MaxLength(100, ErrorMessage = "Institution exceeds maximum length of 100")]
        public virtual string Institution
        {
            get
            {
                return _institution;
            }
            set
            {
                // Institution and Physician share the 100-character limit; either may be null,
                // since MaxLength ignores null values and neither carries Required.
                if (value == this._institution)
                    return;

                _institution = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field Note. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Patient's Surgery entry on the Problem List.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return _note;
            }
            set
            {
                // No DataAnnotations MaxLength is attached to Note, so annotation validation
                // accepts a note of any length.
                if (value == this._note)
                    return;

                _note = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field Restricted. 
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "Indicates if the Patient Surgery  Record is Restricted and is viewable/printable by users with the assigned security level.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Restricted")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Restricted is required")]
        public virtual bool? Restricted
        {
            get
            {
                return _restricted;
            }
            set
            {
                // Moving from null to false counts as a change and notifies; assigning false again
                // returns early without calling OnPropertyChanged.
                if (value == this._restricted)
                    return;

                _restricted = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field CreateUser. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            }
            set
            {
                if (value == this._createUser)
                    return;

                _createUser = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field CreateDate. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                // DateTime == looks only at ticks, so a value that differs from the stored one
                // only in Kind is treated as unchanged and the stored Kind is kept.
                if (value == this._createDate)
                    return;

                _createDate = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field UpdateUser. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return _updateUser;
            }
            set
            {
                if (value == this._updateUser)
                    return;

                _updateUser = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field UpdateDate. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return _updateDate;
            }
            set
            {
                if (value == this._updateDate)
                    return;

                _updateDate = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field DeleteUser. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return _deleteUser;
            }
            set
            {
                if (value == this._deleteUser)
                    return;

                _deleteUser = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field DeleteDate. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return _deleteDate;
            }
            set
            {
                // The delete date follows the same compare, store and notify steps as the other
                // audit dates; clearing it back to null counts as a change whenever a date was
                // stored.
                if (value == this._deleteDate)
                    return;

                _deleteDate = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field RowVersion. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // The override replaces the base RowVersion member with one backed by this class's
                // own field, so reads and writes made through an EntityModelBase reference land
                // here.
                if (value == this._rowVersion)
                    return;

                _rowVersion = value;
                OnPropertyChanged(value);
                }
        }


        #endregion

        /// <summary>
        /// A static display name that can be read without an instance and contains a space, unlike
        /// EntityName.
        /// </summary>
        public static string FriendlyName { get { return "Patient Surgery"; } }

        /// <summary>
        /// A static, fixed entity name with no space, taken from the same wording as FriendlyName.
        /// </summary>
        public static string EntityName { get { return "PatientSurgery"; } }
        
        /// <summary>
        /// Return the 'unique number' of the entity (corresponding to the UniqueNumberField.
        /// </summary>
        public override int? UniqueNumber
        {
            // The getter only forwards to PatientSurgeryId, so UniqueNumber and the surgery id can
            // never differ.
            get { return PatientSurgeryId; }
            // Assigning through the property, not the field, keeps the early return on equal
            // values and the single OnPropertyChanged call for real changes.
            set { PatientSurgeryId = value; }
        }
        
    }
}
