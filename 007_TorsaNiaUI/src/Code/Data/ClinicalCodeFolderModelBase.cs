/*
 * Holds one code folder record as a bindable model. Each scalar property stores its value in a
 * private backing field. When a new value differs from the stored one, the setter assigns the
 * field and then passes the new value and the property name to OnPropertyChanged. Validation
 * attributes mark Name, FolderType and DefaultToOpen as required and cap the user-name strings at
 * 60 characters. UniqueNumber routes through CodeFolderId, so code keyed on UniqueNumber reads and
 * writes the same identifier. The two collections are plain auto-properties that start empty and
 * raise no notification.
 */
using System.ComponentModel;

using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using TorsaNia.UI.Code.Data.Lookup;
using System.Text.Json.Serialization;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
    public class ClinicalCodeFolderModelBase : EntityModelBase
    {
        /// <summary>
        /// Null until the record has an identifier; the same field also backs UniqueNumber below.
        /// </summary>
        private int? _codeFolderId;

        [PropertyDescription(Required = false, MaxLength = 9,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code Folder ID", Description = "", Hint = "The unique number of the Code Folder record.", ParentTable = "")]
        [DisplayName("Code Folder ID")]        
        public virtual int? CodeFolderId
        {
            get { return _codeFolderId; }
            set
            {
                // Equal values return early, so setting 5 over 5, or null over null, raises no
                // notification; setting null over 5 differs and does raise one.
                if (value == _codeFolderId)
                {
                    return;
                }

                // The field is assigned before OnPropertyChanged, so any handler that reads
                // CodeFolderId back sees the new value rather than the old one.
                _codeFolderId = value;
                OnPropertyChanged(value, nameof(CodeFolderId));
            }
        }

        private string _name;

        /// <summary>
        /// Required rejects null, an empty string and whitespace-only text by default. MaxLength
        /// fails a 61-character name but lets null through, so only Required catches a missing
        /// name.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 60,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Code Folder.", ParentTable = "")]
        [DisplayName("Name")]        
        [MaxLength(60, ErrorMessage = "Name exceeds maximum length of 60")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // String == compares contents, so assigning an equal but separate string instance
                // is still treated as no change.
                if (value == _name)
                {
                    return;
                }

                _name = value;
                OnPropertyChanged(value, nameof(Name));
            }
        }

        private CodeFolderType? _folderType;

        /// <summary>
        /// Because the property is a nullable enum, Required fails only when it is null; any enum
        /// value, including the first one, passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code Folder Type", Description = "", Hint = "The type of Code Folder e.g. Procedure, Lab etc.", ParentTable = "")]
        [DisplayName("Code Folder Type")]        
        [Required(ErrorMessage = "Code Folder Type is required")]
        public virtual CodeFolderType? FolderType
        {
            get { return _folderType; }
            set
            {
                if (value == _folderType)
                {
                    return;
                }

                _folderType = value;
                OnPropertyChanged(value, nameof(FolderType));
            }
        }

        private bool? _defaultToOpen;

        /// <summary>
        /// Required on a nullable bool separates unset from false: null fails validation, while
        /// both true and false pass.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default To Open", Description = "", Hint = "When true the folder will default to open.", ParentTable = "")]
        [DisplayName("Default To Open")]        
        [Required(ErrorMessage = "Default To Open is required")]
        public virtual bool? DefaultToOpen
        {
            get { return _defaultToOpen; }
            set
            {
                if (value == _defaultToOpen)
                {
                    return;
                }

                _defaultToOpen = value;
                OnPropertyChanged(value, nameof(DefaultToOpen));
            }
        }

        /// <summary>
        /// The audit fields below follow the same skip-if-equal pattern; MaxLength(60) applies to
        /// the three user strings, and the date fields carry no validation attribute.
        /// </summary>
        private string _createUser;

        [PropertyDescription(Required = false, MaxLength = 60,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]        
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (value == _createUser)
                {
                    return;
                }

                _createUser = value;
                OnPropertyChanged(value, nameof(CreateUser));
            }
        }

        private DateTime? _createDate;

        [PropertyDescription(Required = false, MaxLength = 0,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]        
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime equality compares ticks only, so a value that differs from the stored
                // one solely in Kind counts as unchanged and is not stored.
                if (value == _createDate)
                {
                    return;
                }

                _createDate = value;
                OnPropertyChanged(value, nameof(CreateDate));
            }
        }

        private string _updateUser;

        [PropertyDescription(Required = false, MaxLength = 60,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]        
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value == _updateUser)
                {
                    return;
                }

                _updateUser = value;
                OnPropertyChanged(value, nameof(UpdateUser));
            }
        }

        private DateTime? _updateDate;

        [PropertyDescription(Required = false, MaxLength = 0,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]        
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (value == _updateDate)
                {
                    return;
                }

                _updateDate = value;
                OnPropertyChanged(value, nameof(UpdateDate));
            }
        }

        private string _deleteUser;

        [PropertyDescription(Required = false, MaxLength = 60,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]        
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value == _deleteUser)
                {
                    return;
                }

                _deleteUser = value;
                OnPropertyChanged(value, nameof(DeleteUser));
            }
        }

        private DateTime? _deleteDate;

        [PropertyDescription(Required = false, MaxLength = 0,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]        
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if (value == _deleteDate)
                {
                    return;
                }

                _deleteDate = value;
                OnPropertyChanged(value, nameof(DeleteDate));
            }
        }

        /// <summary>
        /// Overrides the base RowVersion with its own backing field, so the value lives here and
        /// the notification uses the name RowVersion.
        /// </summary>
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 0,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if (value == _rowVersion)
                {
                    return;
                }

                _rowVersion = value;
                OnPropertyChanged(value, nameof(RowVersion));
            }
        }

        /// <summary>
        /// Maps the base class's generic identifier onto CodeFolderId. Setting UniqueNumber goes
        /// through the CodeFolderId setter, so the change notification carries the name
        /// CodeFolderId, not UniqueNumber, and is skipped when the value is unchanged.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return CodeFolderId; }
            set { CodeFolderId = value; }
        }

        /// <summary>
        /// Static, so it is read through the type name; a derived class can only hide it, not
        /// override it.
        /// </summary>
        public static string FriendlyName => "Code Folder";

        public static string EntityName => "";

        /// <summary>
        /// Auto-properties start as empty lists so callers can add items without a null check.
        /// Adding, removing or replacing items raises no OnPropertyChanged, unlike the scalar
        /// properties, and assigning null is not prevented.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Codes", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Clinical Codes")]        
        public virtual List<ClinicalCodeModel> Codes { get; set; } = new List<ClinicalCodeModel>();

        [PropertyDescription(Required = false, MaxLength = 0,  Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Health Resources", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Health Resources")]        
        public virtual List<HealthResourceModel> HealthResources { get; set; } = new List<HealthResourceModel>();
    }
}
