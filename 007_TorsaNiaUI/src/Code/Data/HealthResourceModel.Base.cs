#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Text.Json;
using Newtonsoft.Json;
using Telerik.Blazor.Components;

using TorsaNia.UI.Code.Data;



namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Holds all the fields for an <c>HealthResource</c> , and employs a Dictionary for validation purposes.
    /// </summary>
    public class HealthResourceModelBase : EntityModelBase
    {
        #region Member Fields

        /// <summary>
        /// CodeFolderName leads the field list, ahead of the id. Like every field here, it starts
        /// as null.
        /// </summary>
        private string _codeFolderName;
        private System.Int32? _healthResourceId;
        private string _name;
        private string _description;
        private string _contents;
        private string _fileName;
        private System.Boolean? _restricted;
        private System.Boolean? _active;
        private string _createUser;
        private System.DateTime? _createDate;
        private string _updateUser;
        private System.DateTime? _updateDate;
        private string _deleteUser;
        private System.DateTime? _deleteDate;
        private string _rowVersion;

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the value for property <c>CodeFolderName</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Folder.
        /// <para>
        /// Label	Folder
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Folder", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Folder")]
        public virtual string CodeFolderName
        {
            // CodeFolderName has MaxLength -1 in PropertyDescription and no MaxLength data
            // annotation, so no length limit is enforced on it here.
            get { return _codeFolderName; }
            set
            {
                // The same ordinal string comparison applies. Null and "" differ, and case
                // differences count as changes.
                if (value == _codeFolderName) return;

                _codeFolderName = value;
                OnPropertyChanged(value, "CodeFolderName");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>HealthResourceId</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Health Resource ID.
        /// <para>
        /// Label	Health Resource ID
        /// </para>
        /// <para>
        /// 
        /// The unique number of the Heath Resource record.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Health Resource ID", Description = "", Hint = "The unique number of the Heath Resource record.", ParentTable = "")]
        [DisplayName("Health Resource ID")]
        public virtual System.Int32? HealthResourceId
        {
            get { return _healthResourceId; }
            set
            {
                // The guard keeps a repeated id from raising a notification. Null and 0 are still
                // treated as different values.
                if (value == _healthResourceId) return;

                _healthResourceId = value;
                OnPropertyChanged(value, "HealthResourceId");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>Name</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Name.
        /// <para>
        /// Label	Name
        /// </para>
        /// <para>
        /// 
        /// The name of the patient health resource.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 255, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the patient health resource.", ParentTable = "")]
        [DisplayName("Name"), MaxLength(255, ErrorMessage = "Name exceeds maximum length of 255"), Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // Name is required and capped at 255 characters by data annotations. The setter
                // accepts any value and leaves enforcement to validation.
                if (value == _name) return;

                _name = value;
                OnPropertyChanged(value, "Name");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>Description</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Description.
        /// <para>
        /// Label	Description
        /// </para>
        /// <para>
        /// 
        /// The description of the Heath Resource record.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The description of the Heath Resource record.", ParentTable = "")]
        [DisplayName("Description")]
        public virtual string Description
        {
            get { return _description; }
            set
            {
                // Description has MaxLength -1 and no MaxLength data annotation, so its length is
                // unbounded in this model.
                if (value == _description) return;

                _description = value;
                OnPropertyChanged(value, "Description");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>Contents</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Contents.
        /// <para>
        /// Label	Contents
        /// </para>
        /// <para>
        /// 
        /// The contents of the Heath Resource record.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Contents", Description = "", Hint = "The contents of the Heath Resource record.", ParentTable = "")]
        [DisplayName("Contents"), Required(ErrorMessage = "Contents is required")]
        public virtual string Contents
        {
            get { return _contents; }
            set
            {
                // Contents is required but has no length limit. The whole text is compared on
                // every set, so setting a large value costs a full string comparison each time.
                if (value == _contents) return;

                // A required string fails only on null, empty or whitespace under default
                // [Required]. The setter itself stores any value.
                _contents = value;
                OnPropertyChanged(value, "Contents");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>FileName</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for File Name.
        /// <para>
        /// Label	File Name
        /// </para>
        /// <para>
        /// 
        /// The name of the file containing the Health Resource information.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 255, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "File Name", Description = "", Hint = "The name of the file containing the Health Resource information.", ParentTable = "")]
        [DisplayName("File Name"), MaxLength(255, ErrorMessage = "File Name exceeds maximum length of 255"), Required(ErrorMessage = "File Name is required")]
        public virtual string FileName
        {
            get { return _fileName; }
            set
            {
                // FileName is required and capped at 255 characters, the same as Name.
                if (value == _fileName) return;

                _fileName = value;
                OnPropertyChanged(value, "FileName");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>Restricted</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Restricted.
        /// <para>
        /// Label	Restricted
        /// </para>
        /// <para>
        /// 
        /// Indicates if the Health Resource information is by default restricted.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "Indicates if the Health Resource information is by default restricted.", ParentTable = "")]
        [DisplayName("Restricted"), Required(ErrorMessage = "Restricted is required")]
        public virtual System.Boolean? Restricted
        {
            get { return _restricted; }
            set
            {
                // Restricted is a bool? marked [Required]. null fails validation, while both false
                // and true pass.
                if (value == _restricted) return;

                // The value is stored before the notification, so a handler that reads Restricted
                // sees the new value.
                _restricted = value;
                OnPropertyChanged(value, "Restricted");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>Active</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Active.
        /// <para>
        /// Label	Active
        /// </para>
        /// <para>
        /// 
        /// Indicates if the Health Resource information is active.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Health Resource information is active.", ParentTable = "")]
        [DisplayName("Active"), Required(ErrorMessage = "Active is required")]
        public virtual System.Boolean? Active
        {
            get { return _active; }
            set
            {
                // Active follows the same three-state rule as Restricted. null, false and true are
                // all distinct values for the change check.
                if (value == _active) return;

                _active = value;
                OnPropertyChanged(value, "Active");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>CreateUser</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Create User.
        /// <para>
        /// Label	Create User
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User"), MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (value == _createUser) return;

                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>CreateDate</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Create Date.
        /// <para>
        /// Label	Create Date
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual System.DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime? equality compares ticks only. A Kind-only difference is treated as no
                // change.
                if (value == _createDate) return;

                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>UpdateUser</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Update User.
        /// <para>
        /// Label	Update User
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User"), MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value == _updateUser) return;

                _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>UpdateDate</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Update Date.
        /// <para>
        /// Label	Update Date
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual System.DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (value == _updateDate) return;

                _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>DeleteUser</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Delete User.
        /// <para>
        /// Label	Delete User
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User"), MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value == _deleteUser) return;

                _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>DeleteDate</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Delete Date.
        /// <para>
        /// Label	Delete Date
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual System.DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                // Moving DeleteDate between a date and null counts as a change and is reported.
                if (value == _deleteDate) return;

                _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>RowVersion</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for RowVersion.
        /// <para>
        /// Label	RowVersion
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // A textually identical RowVersion raises nothing. Any textual difference is
                // reported.
                if (value == _rowVersion) return;

                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// UniqueNumber maps onto HealthResourceId. Writes notify under "HealthResourceId" and
        /// follow that setter's equality guard.
        /// </summary>
        public override System.Int32? UniqueNumber
        {
            get
            {
                return HealthResourceId;
            }
            set { HealthResourceId = value; }
        }

        public static string FriendlyName
        {
            // This is the fixed display form, with a space. EntityName below is the compact type
            // name.
            get { return "Health Resource"; }
        }

        public static string EntityName
        {
            get { return "HealthResource"; }
        }

        #endregion
    }
}
