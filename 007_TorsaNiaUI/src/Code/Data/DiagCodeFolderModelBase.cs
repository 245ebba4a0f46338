/*
 * Holds one code-folder record as a bindable model. Each scalar property keeps a private backing
 * field, and its setter does nothing when handed the value already held; otherwise it stores the
 * value and then calls the inherited OnPropertyChanged with that value and the property's name.
 * The attributes on each property carry a display label, a hint and PropertyDescription metadata,
 * while the DataAnnotations [Required] and [MaxLength] attributes give the rules that a validator
 * checks. UniqueNumber reads and writes CodeFolderId, so the base class's generic identifier and
 * the folder's ID are one value. The DiagnosticCodes list holds DiagnosticCodeModel items and
 * takes no part in change notification.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data;

public partial class DiagCodeFolderModelBase : EntityModelBase
{
    /// <summary>
    /// CodeFolderId is optional both in PropertyDescription and in DataAnnotations, so null is a
    /// valid state here; the MaxLength of 9 appears only in PropertyDescription, since no
    /// [MaxLength] sits on this int.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code Folder ID", Description = "", Hint = "The unique number of the Code Folder record.", ParentTable = "")]
    [DisplayName("Code Folder ID")]
    public virtual int? CodeFolderId 
    { 
        get
        {
            return _codeFolderId;
        } 
        set
        {
            // Lifted nullable equality makes null == null true and null == 5 false, so assigning 5
            // twice raises one notification, and clearing a set value to null raises one as well.
            if (value == _codeFolderId) return;
            _codeFolderId = (int?)value;
            // The property name is passed as a string literal, so renaming the property without
            // changing this text would send notifications under the old name.
            OnPropertyChanged(value, "CodeFolderId");
        }
    }

    private int? _codeFolderId;

    /// <summary>
    /// [Required] rejects null, empty and whitespace-only names. [MaxLength(60)] rejects a
    /// 61-character name with the message shown, and null passes the length check, so only Required
    /// catches it.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Code Folder.", ParentTable = "")]
    [DisplayName("Name")]
    [MaxLength(60, ErrorMessage = "Name exceeds maximum length of 60")]
    [Required(ErrorMessage = "Name is required")]
    public virtual string Name 
    { 
        get
        {
            return _name;
        } 
        set
        {
            // String == compares contents, so assigning an equal string that is a separate
            // instance raises no notification.
            if (value == _name) return;
            _name = value;
            OnPropertyChanged(value, "Name");
        }
    }

    private string _name;

    /// <summary>
    /// Because FolderType is nullable it can sit unset, and [Required] then fails validation until
    /// a CodeFolderType value is assigned.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code Folder Type", Description = "", Hint = "The type of Code Folder e.g. Procedure, Lab etc.", ParentTable = "")]
    [DisplayName("Code Folder Type")]
    [Required(ErrorMessage = "Code Folder Type is required")]
    public virtual CodeFolderType? FolderType 
    { 
        get
        {
            return _folderType;
        } 
        set
        {
            if (value == _folderType) return;
            _folderType = (CodeFolderType?)value;
            OnPropertyChanged(value, "FolderType");
        }
    }

    private CodeFolderType? _folderType;

    /// <summary>
    /// For this bool?, [Required] fails only on null; false passes, so false and not-yet-set remain
    /// distinct states.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default To Open", Description = "", Hint = "When true the folder will default to open.", ParentTable = "")]
    [DisplayName("Default To Open")]
    [Required(ErrorMessage = "Default To Open is required")]
    public virtual bool? DefaultToOpen 
    { 
        get
        {
            return _defaultToOpen;
        } 
        set
        {
            if (value == _defaultToOpen) return;
            _defaultToOpen = (bool?)value;
            OnPropertyChanged(value, "DefaultToOpen");
        }
    }

    private bool? _defaultToOpen;

    /// <summary>
    /// None of the audit fields below, the create, update and delete users and dates, carries
    /// [Required]. Only the three user names have a 60-character limit, and the dates have no
    /// validation attributes.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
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
            if (value == _createUser) return;
            _createUser = value;
            OnPropertyChanged(value, "CreateUser");
        }
    }

    private string _createUser;

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Create Date")]
    public virtual DateTime? CreateDate 
    { 
        get
        {
            return _createDate;
        } 
        set
        {
            if (value == _createDate) return;
            _createDate = (DateTime?)value;
            OnPropertyChanged(value, "CreateDate");
        }
    }

    private DateTime? _createDate;

    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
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
            if (value == _updateUser) return;
            _updateUser = value;
            OnPropertyChanged(value, "UpdateUser");
        }
    }

    private string _updateUser;

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Update Date")]
    public virtual DateTime? UpdateDate 
    { 
        get
        {
            return _updateDate;
        } 
        set
        {
            if (value == _updateDate) return;
            _updateDate = (DateTime?)value;
            OnPropertyChanged(value, "UpdateDate");
        }
    }

    private DateTime? _updateDate;

    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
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
            if (value == _deleteUser) return;
            _deleteUser = value;
            OnPropertyChanged(value, "DeleteUser");
        }
    }

    private string _deleteUser;

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Delete Date")]
    public virtual DateTime? DeleteDate 
    { 
        get
        {
            return _deleteDate;
        } 
        set
        {
            if (value == _deleteDate) return;
            _deleteDate = (DateTime?)value;
            OnPropertyChanged(value, "DeleteDate");
        }
    }

    private DateTime? _deleteDate;

    /// <summary>
    /// RowVersion overrides a base member and is held as a string; its setter skips equal values
    /// and raises notifications like the other fields do.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("RowVersion")]
    public override string RowVersion 
    { 
        get
        {
            return _rowVersion;
        } 
        set
        {
            if (value == _rowVersion) return;
            _rowVersion = value;
            OnPropertyChanged(value, "RowVersion");
        }
    }

    private string _rowVersion;

    /// <summary>
    /// Reading or writing UniqueNumber goes straight to CodeFolderId, so a set made through
    /// UniqueNumber raises its notification under "CodeFolderId", never under "UniqueNumber".
    /// </summary>
    public override int? UniqueNumber { get {return CodeFolderId; } set { CodeFolderId = value; } }

    /// <summary>
    /// FriendlyName and EntityName are static, so they describe the type rather than an instance
    /// and never raise change notifications.
    /// </summary>
    public static string FriendlyName { get { return "Code Folder"; } }
    public static string EntityName { get { return ""; } }

    /// <summary>
    /// DiagnosticCodes is a plain auto-property that starts as an empty list, so it is non-null
    /// until someone assigns null; neither replacing the list nor adding items calls
    /// OnPropertyChanged.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnostic Codes", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Diagnostic Codes")]
    public virtual List<DiagnosticCodeModel> DiagnosticCodes { get; set; } = new List<DiagnosticCodeModel>();
}
