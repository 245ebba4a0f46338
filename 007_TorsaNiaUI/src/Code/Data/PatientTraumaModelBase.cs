/*
 * Holds one trauma entry from a patient's problem list as a bindable model. The model carries the
 * patient link, a description, free-text date, physician, institution and note, a restricted flag,
 * audit fields and a row version. Each property pairs a private field with PropertyDescription and
 * DisplayName metadata and, where it applies, DataAnnotations Required or MaxLength rules. Each
 * setter ignores an assignment equal to the stored value; otherwise it stores the value and calls
 * OnPropertyChanged with the value and the name. UniqueNumber maps onto PatientTraumaId, and the
 * static FriendlyName and EntityName supply fixed names for the type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// ModelBase for PatientTrauma Entity
    ///</summary>
    public class PatientTraumaModelBase : EntityModelBase
    {
        #region Properties


        
        /// <summary>
        /// The record's own id. It is nullable so that an entry not yet stored can exist without
        /// one, and its metadata marks it optional.
        /// </summary>
        private int? _patientTraumaId;
        /// <summary>
        /// PatientTraumaId
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Trauma ID", Description = "", Hint = "The unique number of the Patient Traum entry on the Problem List for a Patient.",
        ParentTable = "")]
        [DisplayName("Trauma ID")]
        public virtual int? PatientTraumaId
        {
            get
            {
                return _patientTraumaId;
            }
            set
            {
                // Lifted comparison on int?: two nulls compare equal, so only a real change of id,
                // including null to a number or the reverse, reaches OnPropertyChanged.
                if (value == _patientTraumaId)
                    return;

                _patientTraumaId = value;
                OnPropertyChanged(value, "PatientTraumaId");
            }
        }

        
        /// <summary>
        /// Required even though the type allows null. A null patient is caught by DataAnnotations
        /// validation rather than turning into id 0.
        /// </summary>
        private int? _patientId;
        /// <summary>
        /// PatientId
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "The Patient that the Trauma entry is associated with.",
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
        /// The description allows up to 1000 characters, ten times the OB-GYN limit. Being
        /// [Required], it also fails validation when null, empty or only whitespace.
        /// </summary>
        private string _description;
        /// <summary>
        /// Description
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1000,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The Description of the Patient Trauma entry on the Patient's Problem List.  ",
        ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(1000, ErrorMessage = "Description exceeds maximum length of 1000")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // Equal text in a different string instance is treated as unchanged, because
                // string == compares characters.
                if (value == _description)
                    return;

                _description = value;
                OnPropertyChanged(value, "Description");
            }
        }

        
        /// <summary>
        /// The date is kept as text up to 100 characters, so partial or approximate dates can be
        /// entered. Nothing here parses or checks it, and null passes MaxLength.
        /// </summary>
        private string _traumaDate;
        /// <summary>
        /// TraumaDate
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date", Description = "", Hint = "The Date of the Patient Trauma entry on the Patient's Problem List.  ",
        ParentTable = "")]
        [DisplayName("Date")]
        [MaxLength(100, ErrorMessage = "Date exceeds maximum length of 100")]
        public virtual string TraumaDate
        {
            get
            {
                return _traumaDate;
            }
            set
            {
                // Null and "" differ under ==, so replacing one with the other raises a notice.
                if (value == _traumaDate)
                    return;

                _traumaDate = value;
                OnPropertyChanged(value, "TraumaDate");
            }
        }

        
        /// <summary>
        /// The physician is optional: null passes, and text longer than 100 characters fails
        /// MaxLength validation.
        /// </summary>
        private string _physician;
        /// <summary>
        /// Physician
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Physician", Description = "", Hint = "The Physician who managed the Patient's care during the Trauma.",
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
        /// Same optional 100-character limit as Physician.
        /// </summary>
        private string _institution;
        /// <summary>
        /// Institution
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution", Description = "", Hint = "The Hospital or Institution where the patient was while being treated for the Trauma.",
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
        /// No MaxLength attribute is applied, so DataAnnotations validation allows a note of any
        /// length.
        /// </summary>
        private string _note;
        /// <summary>
        /// Note
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Patient's Trauma entry on the Problem List.",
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
        /// Required on a bool? means only null fails; false is a valid answer. A freshly created
        /// instance therefore fails validation until the flag is set either way.
        /// </summary>
        private bool? _restricted;
        /// <summary>
        /// Restricted
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1,
        Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "Indicates if the Patient Trauma Record is Restricted and is viewable/printable by users with the assigned security level.",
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
        /// The audit names below are optional and limited to 60 characters each, and the paired
        /// dates are nullable DateTime values with no validation attribute.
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
                // DateTime == looks only at ticks, so the same instant assigned with another
                // DateTimeKind counts as equal and is skipped.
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
                // As with the other strings, an equal name held in a new string instance is not a
                // change.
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
        /// Overrides the base member with this class's own string field, using the same equality
        /// guard and change notice as the other properties.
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
            // UniqueNumber has no storage of its own. Both directions go through PatientTraumaId,
            // so setting UniqueNumber raises the "PatientTraumaId" notice.
            get { return PatientTraumaId; }
            set { PatientTraumaId = value; }
        }

        /// <summary>
        /// Overrides FriendlyName from EntityModelBase
        /// </summary>
        public new static string FriendlyName
        {
            // The new static modifier hides the base member. Which value a caller gets depends on
            // the compile-time type, so a call made through EntityModelBase does not reach this
            // string.
            get
            {
                return "Patient Trauma";
            }
        }

        /// <summary>
        /// Overrides Entity from EntityModelBase
        /// </summary>
        public new static string EntityName
        {
            // Same hiding rule as FriendlyName. This is the name without the space.
            get
            {
                return "PatientTrauma";
            }
        }
        #endregion
    }

}
