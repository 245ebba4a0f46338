/*
 * Holds one patient log entry as an editable entity model: id, patient, type, text, optional tag
 * id, and audit user and date values. Each setter stores a new value and calls OnPropertyChanged
 * with the value and the property name, but only when the value differs from the stored one.
 * DataAnnotations attributes define the required fields and length limits that validation checks.
 * UniqueNumber maps onto PatientLogId, RowVersion overrides the base member, and FriendlyName and
 * EntityName are static texts hiding base members of the same name.
 */
namespace TorsaNia.UI.Code.Data
{
    #region Using Directives
    using global::System;
    using Microsoft.AspNetCore.Components.Forms;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    #endregion

    #region Model
    /// <summary>
    /// No constructor assigns anything, so a new instance fails Required on PatientId, LogType and
    /// Log until all three are set.
    /// </summary>
    public class PatientLogModelBase : EntityModelBase
    {
        #region Constructors
        #endregion

        #region Public Properties

        #region PatientLogId
        /// <summary>
        /// PatientLogId has no Required attribute, so it can stay null on an entry that has no id
        /// yet. UniqueNumber reads and writes it.
        /// </summary>
        private int?      _patientLogId;
        /// <summary>
        ///Get or Set the PatientLogId property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Log Id", Description = "", Hint = "The unique number of the Patient Log.", ParentTable = "")]
        [DisplayName("Patient Log Id")]
        public virtual int?      PatientLogId 
        {
            get
            {
                 return _patientLogId;
            }
            set 
            {
                if (value == _patientLogId)
                    return;
                    
                _patientLogId = value; 
                OnPropertyChanged(value, "PatientLogId");
            }
        }
        #endregion

        #region PatientId
        /// <summary>
        /// Required rejects only null here. An id of 0 counts as present.
        /// </summary>
        private int?      _patientId;
        /// <summary>
        ///Get or Set the PatientId property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "The Patient Id associated with the Patient Log record.", ParentTable = "")]
        [DisplayName("Patient Id")]
        [Required(ErrorMessage ="Patient Id is required")]
        public virtual int?      PatientId 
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
        #endregion

        #region LogType
        /// <summary>
        /// LogType is nullable in this model, so it starts null and fails Required until a type is
        /// chosen.
        /// </summary>
        private PatientLogType?      _logType;
        /// <summary>
        ///Get or Set the LogType property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Log Type", Description = "", Hint = "The Patient Log Type - predefined list.", ParentTable = "")]
        [DisplayName("Log Type")]
        [Required(ErrorMessage ="Log Type is required")]
        public virtual PatientLogType?      LogType 
        {
            get
            {
                 return _logType;
            }
            set 
            {
                if (value == _logType)
                    return;
                    
                _logType = value; 
                OnPropertyChanged(value, "LogType");
            }
        }
        #endregion

        #region Log
        /// <summary>
        /// Log is required but has no MaxLength attribute. Null, "" and whitespace-only text fail,
        /// while text of any length passes.
        /// </summary>
        private string    _log;
        /// <summary>
        ///Get or Set the Log property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Log", Description = "", Hint = "The text of the log.", ParentTable = "")]
        [DisplayName("Log")]
        [Required(ErrorMessage ="Log is required")]
        public virtual string    Log 
        {
            get
            {
                 return _log;
            }
            set 
            {
                // Ordinal string equality means a change of case or of trailing spaces, such as
                // "note" to "note ", counts as a change and is stored.
                if (value == _log)
                    return;
                    
                _log = value; 
                OnPropertyChanged(value, "Log");
            }
        }
        #endregion

        #region PatientLogTagId
        /// <summary>
        /// Only the tag id is kept here. There is no Tag text property to keep in step with it.
        /// </summary>
        private int?      _patientLogTagId;
        /// <summary>
        ///Get or Set the PatientLogTagId property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Log Tag Id", Description = "", Hint = "The Institution defined Patient Log Tag.", ParentTable = "")]
        [DisplayName("Patient Log Tag Id")]
        public virtual int?      PatientLogTagId 
        {
            get
            {
                 return _patientLogTagId;
            }
            set 
            {
                if (value == _patientLogTagId)
                    return;
                    
                _patientLogTagId = value; 
                OnPropertyChanged(value, "PatientLogTagId");
            }
        }
        #endregion

        #region CreateUser
        /// <summary>
        /// Up to 60 characters pass. A 61-character user name fails MaxLength, while null passes.
        /// </summary>
        private string    _createUser;
        /// <summary>
        ///Get or Set the CreateUser property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage ="Create User exceeds maximum length of 60")]
        public virtual string    CreateUser 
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
        #endregion

        #region CreateDate
        private DateTime?      _createDate;
        /// <summary>
        ///Get or Set the CreateDate property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime?      CreateDate 
        {
            get
            {
                 return _createDate;
            }
            set 
            {
                // Same ticks with a different Kind compare equal and return early, so the Kind
                // already stored stays in place.
                if (value == _createDate)
                    return;
                    
                _createDate = value; 
                OnPropertyChanged(value, "CreateDate");
            }
        }
        #endregion

        #region UpdateUser
        private string    _updateUser;
        /// <summary>
        ///Get or Set the UpdateUser property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage ="Update User exceeds maximum length of 60")]
        public virtual string    UpdateUser 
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
        #endregion

        #region UpdateDate
        private DateTime?      _updateDate;
        /// <summary>
        ///Get or Set the UpdateDate property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime?      UpdateDate 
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
        #endregion

        #region DeleteUser
        private string    _deleteUser;
        /// <summary>
        ///Get or Set the DeleteUser property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage ="Delete User exceeds maximum length of 60")]
        public virtual string    DeleteUser 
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
        #endregion

        #region DeleteDate
        private DateTime?      _deleteDate;
        /// <summary>
        ///Get or Set the DeleteDate property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime?      DeleteDate 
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
        #endregion

        #region RowVersion
        /// <summary>
        /// Overrides the base RowVersion with its own field. The value is text, so the guard
        /// compares whole strings.
        /// </summary>
        private string    _rowVersion;
        /// <summary>
        ///Get or Set the RowVersion property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string    RowVersion 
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



        #endregion

        /// <summary>
        /// The Unique Number that identifies the the Model Reference.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                // There is no separate field: UniqueNumber is whatever PatientLogId holds,
                // including null.
                return PatientLogId;
            }

            set
            {
                // Writes through the PatientLogId setter, so the equality guard applies and any
                // change is reported as "PatientLogId".
                PatientLogId = value;
            }
        }

        /// <summary>
        /// The User Friendly extended text version of the model.
        /// </summary>
        public new static string FriendlyName
        {
            get
            {
                // Static and declared with new, so PatientLogModelBase.FriendlyName gives this
                // text, while naming the base type reaches the base member instead.
                return "Patient Log";
            }
        }

        /// <summary>
        /// The Unique Model Name.
        /// </summary>
        public new static string EntityName
        {
            get
            {
                // A fixed model name, returned apart from the display text that FriendlyName
                // gives.
                return "PatientLog";
            }
        }

        #region Private Properties
        #endregion
    }
    #endregion
}
