/*
 * Holds one patient hospitalization record in memory as a set of nullable backing fields, each
 * exposed through a virtual property. Every setter follows the same steps: it compares the
 * incoming value with the stored one, returns early when they are equal, and otherwise stores the
 * value before passing it to the inherited OnPropertyChanged. The attributes on each property
 * carry labels, hints, required flags and length limits. Standard DataAnnotations validation reads
 * the Required and MaxLength attributes, while the PropertyDescription values are left for other
 * code to read. The primary key is also reachable through the overridden UniqueNumber, which goes
 * through the same setter, so the key has one storage place and one notification path.
 */
using System;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Used for reading and writing VIPatientHospitalizationModel base type entities from and to the database.
    /// </summary>
    public class PatientHospitalizationModelBase : EntityModelBase
    {
        #region Private member variables

        // Primary Key Member Variable(s):
        private int? _patientHospitalizationId;
        // Foreign Key Variable(s):
        private int? _patientId;
        // Non-Key Variable(s):
        private string _startDate;
        /// <summary>
        /// Start and end dates are held as strings of up to 100 characters rather than DateTime, so
        /// this class does no parsing and no check that the end comes after the start; whatever
        /// text a caller stores is kept exactly as given.
        /// </summary>
        private string _endDate;
        private string _description;
        private string _physician;
        private string _institution;
        private string _address;
        private string _note;
        /// <summary>
        /// A nullable bool has three states here: null, true and false; only null fails the
        /// Required validation on Restricted, so false is a valid, complete value.
        /// </summary>
        private bool? _restricted;
        private string _createUser;
        /// <summary>
        /// Audit timestamps are real DateTime values while the matching user fields are plain
        /// strings capped at 60 characters by their MaxLength attributes.
        /// </summary>
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        /// <summary>
        /// Backs the overridden RowVersion; it is kept as a string and compared with string
        /// equality like the other text fields.
        /// </summary>
        private string _rowVersion;

        #endregion

        #region Public properties

        /// <summary>
        /// Field PatientHospitalizationId. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Hospitalization ID", Description = "", Hint = "The unique number of the Patient Hospitalization Record.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Hospitalization ID")]
        public virtual int? PatientHospitalizationId
        {
            get
            {
                return _patientHospitalizationId;
            }
            set
            {
                // The early return skips the store and the notification when nothing changes; for
                // int? the lifted == treats null == null as true and null == 5 as false, so
                // assigning 5 twice notifies once, and clearing an already-null id notifies not at
                // all.
                if (value == this._patientHospitalizationId)
                    return;

                _patientHospitalizationId = value;
                // The field is written before the call, so anything reached through
                // OnPropertyChanged that reads this property already sees the new value; the value
                // itself, not a property name, is what gets passed.
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field PatientId. 
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient ID", Description = "", Hint = "The Patient that the Hospitalization is associated with on the Problem List.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Patient ID")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient ID is required")]
        public virtual int? PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                // PatientId is the only key marked with a DataAnnotations Required attribute; a
                // null id fails validation, while 0 or a negative number passes, since Required
                // checks only for null.
                if (value == this._patientId)
                    return;

                _patientId = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field StartDate. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Start Date", Description = "", Hint = "The Start Date of the Patient Hospitalization.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Start Date")]
        [System.ComponentModel.DataAnnotations.MaxLength(100, ErrorMessage = "Start Date exceeds maximum length of 100")]
        public virtual string StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                // String == compares content ordinally, so changing "3/1" to "3/01" or "jan" to
                // "Jan" counts as a change and notifies, and null and "" are treated as different
                // values.
                if (value == this._startDate)
                    return;

                _startDate = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field EndDate. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "End Date", Description = "", Hint = "The End Date of the Patient Hospitalization.", ParentTable = "")]
        [System.ComponentModel.DisplayName("End Date")]
        [System.ComponentModel.DataAnnotations.MaxLength(100, ErrorMessage = "End Date exceeds maximum length of 100")]
        public virtual string EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                if (value == this._endDate)
                    return;

                _endDate = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field Description. 
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The Description of the Patient Hospitalization.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Description")]
        [System.ComponentModel.DataAnnotations.MaxLength(1000, ErrorMessage = "Description exceeds maximum length of 1000")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Description is required")]
        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // Description is required and capped at 1000 characters; the default Required
                // attribute rejects null, "" and whitespace-only text such as "   ", and the
                // MaxLength check applies only once a value is present.
                if (value == this._description)
                    return;

                _description = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field Physician. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Physician", Description = "", Hint = "The Physician who managed the Patient's care during the Hospitalization.", ParentTable = "")]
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
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution", Description = "", Hint = "The Hospital or Institution where the Hospitalization took place.", ParentTable = "")]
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
                if (value == this._institution)
                    return;

                _institution = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field Address. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Insitution Address", Description = "", Hint = "The address of the Hospital or Institution where the Hospitalization took place.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Insitution Address")]
        [System.ComponentModel.DataAnnotations.MaxLength(2000, ErrorMessage = "Insitution Address exceeds maximum length of 2000")]
        public virtual string Address
        {
            get
            {
                return _address;
            }
            set
            {
                // The address allows up to 2000 characters, the widest DataAnnotations limit in
                // this class; a null address passes, because MaxLength skips null values.
                if (value == this._address)
                    return;

                _address = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field Note. 
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Patient Hospitalization.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return _note;
            }
            set
            {
                // Note carries no DataAnnotations MaxLength attribute, so annotation validation
                // puts no cap on its length; its only limit information is the PropertyDescription
                // value.
                if (value == this._note)
                    return;

                _note = value;
                OnPropertyChanged(value);
                }
        }

        /// <summary>
        /// Field Restricted. 
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "Indicates if the Patient Hospitalization Record is Restricted and is viewable/printable by users with the assigned security level.", ParentTable = "")]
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
                // Lifted bool? equality makes null to false a change that notifies, while false to
                // false returns early; a record loaded with Restricted null still fails Required
                // validation until it is set.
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
                // DateTime == compares ticks and ignores Kind, so assigning the same instant value
                // with Local instead of Unspecified returns early without storing the new Kind or
                // notifying.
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
                // RowVersion overrides a member of EntityModelBase but keeps the same compare,
                // store and notify steps, so base-class code that sets it through the override
                // still raises the change.
                if (value == this._rowVersion)
                    return;

                _rowVersion = value;
                OnPropertyChanged(value);
                }
        }


        #endregion

        /// <summary>
        /// A static, fixed display name that callers can read without an instance, for example for
        /// titles or messages about this record type.
        /// </summary>
        public static string FriendlyName { get { return "Patient Hospitalization"; } }

        /// <summary>
        /// A static, fixed name for the entity type with no space, unlike FriendlyName, which is
        /// better suited to keys or lookups than to display text.
        /// </summary>
        public static string EntityName { get { return "PatientHospitalization"; } }
        
        /// <summary>
        /// Return the 'unique number' of the entity (corresponding to the UniqueNumberField.
        /// </summary>
        public override int? UniqueNumber
        {
            // UniqueNumber is just another view of PatientHospitalizationId and has no storage of
            // its own, so both always return the same value.
            get { return PatientHospitalizationId; }
            // Setting goes through the PatientHospitalizationId property rather than the field, so
            // the equality check and OnPropertyChanged run exactly as if the id were set directly.
            set { PatientHospitalizationId = value; }
        }
        
    }
}
