/*
 * Carries one patient log row for a finder view: the log's id, patient, type, text and tag, plus
 * who created it and when. Each setter stores the new value and calls OnPropertyChanged with the
 * value and the property name, but only when the value differs from the stored one. Unlike the
 * entity models, the class derives from ModelBase and defines no UniqueNumber, RowVersion,
 * FriendlyName or EntityName. It keeps the tag text next to the tag id and holds no update or
 * delete fields.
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
    /// All backing fields start at their defaults: null for references and nullables, and the
    /// enum's zero value for LogType.
    /// </summary>
    public class PatientLogFinderViewModelBase : ModelBase
    {
        #region Constructors
        #endregion

        #region Public Properties

        #region PatientLogId
        /// <summary>
        /// Required rejects a null PatientLogId. Any assigned number, including 0, passes.
        /// </summary>
        private int?      _patientLogId;
        /// <summary>
        ///Get or Set the PatientLogId property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Log ID", Description = "Unique Number for the Patient Log.", Hint = "Unique Number for the Patient Log.", ParentTable = "")]
        [DisplayName("Patient Log ID")]
        [Required(ErrorMessage ="Patient Log ID is required")]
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
        private int?      _patientId;
        /// <summary>
        ///Get or Set the PatientId property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient ID", Description = "DraviVel unique number for the Patient.", Hint = "DraviVel unique number for the Patient.", ParentTable = "")]
        [DisplayName("Patient ID")]
        [Required(ErrorMessage ="Patient ID is required")]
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
        /// LogType is a non-nullable enum here, so it always holds a value. Until assigned, that
        /// value is the enum's zero value, and Required never sees null for it.
        /// </summary>
        private PatientLogType      _logType;
        /// <summary>
        ///Get or Set the LogType property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Log Type", Description = "Type of Log  - predefined list including Scheduling, Billing, Patient, Invoice. ", Hint = "Type of Log  - predefined list.", ParentTable = "")]
        [DisplayName("Log Type")]
        [Required(ErrorMessage ="Log Type is required")]
        public virtual PatientLogType      LogType 
        {
            get
            {
                 return _logType;
            }
            set 
            {
                // On a fresh instance, assigning the enum's zero value compares equal to the
                // default and returns early. No notification is raised for that first assignment.
                if (value == _logType)
                    return;
                    
                _logType = value; 
                OnPropertyChanged(value, "LogType");
            }
        }
        #endregion

        #region Log
        private string    _log;
        /// <summary>
        ///Get or Set the Log property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Log", Description = "Log.", Hint = "The text of the log.", ParentTable = "")]
        [DisplayName("Log")]
        public virtual string    Log 
        {
            get
            {
                 return _log;
            }
            set 
            {
                if (value == _log)
                    return;
                    
                _log = value; 
                OnPropertyChanged(value, "Log");
            }
        }
        #endregion

        #region PatientLogTagId
        /// <summary>
        /// PatientLogTagId and Tag have separate setters. Changing the id does not update the Tag
        /// text, so a caller that changes one must set the other to keep them matching.
        /// </summary>
        private int?      _patientLogTagId;
        /// <summary>
        ///Get or Set the PatientLogTagId property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Log Tag", Description = "The Institution defined Patient Log Tag.", Hint = "The Institution defined Patient Log Tag.", ParentTable = "")]
        [DisplayName("Patient Log Tag")]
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

        #region Tag
        private string    _tag;
        /// <summary>
        ///Get or Set the Tag property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tag", Description = "", Hint = "The Patient Log Tag associated with the Patient Log.", ParentTable = "")]
        [DisplayName("Tag")]
        public virtual string    Tag 
        {
            get
            {
                 return _tag;
            }
            set 
            {
                if (value == _tag)
                    return;
                    
                _tag = value; 
                OnPropertyChanged(value, "Tag");
            }
        }
        #endregion

        #region CreateUser
        /// <summary>
        /// CreateUser here carries no MaxLength attribute, so DataAnnotations validation puts no
        /// length limit on it in this model.
        /// </summary>
        private string    _createUser;
        /// <summary>
        ///Get or Set the CreateUser property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "The User who created the Patient Log.", ParentTable = "")]
        [DisplayName("Create User")]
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
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Create Date", Description = "Create Date.", Hint = "The Date the Patient Log was created.", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime?      CreateDate 
        {
            get
            {
                 return _createDate;
            }
            set 
            {
                // DateTime? equality treats two nulls as equal and ignores Kind. Only a
                // null-to-value change, a value-to-null change or different ticks gets past this
                // check.
                if (value == _createDate)
                    return;
                    
                _createDate = value; 
                OnPropertyChanged(value, "CreateDate");
            }
        }
        #endregion



        #endregion

        #region Private Properties
        #endregion
    }
    #endregion
}
