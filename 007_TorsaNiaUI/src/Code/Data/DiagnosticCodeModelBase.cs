/*
 * Holds one diagnostic-code record for editing and display. Each property keeps a private backing
 * field, and its setter returns early on an equal value; otherwise it stores the value and calls
 * the inherited OnPropertyChanged with the value and the property name. The flags DsmIv,
 * CreateProblem, Active, Searchable and Restricted are nullable bools marked [Required], so
 * validation fails while any of them is null but accepts false. String lengths are bounded
 * wherever [MaxLength] is present, and PropertyDescription repeats the label, hint and size
 * metadata for each field. UniqueNumber maps onto DiagnosticCodeId, and the static FriendlyName
 * and EntityName describe the type as a whole.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;

namespace TorsaNia.UI.Code.Data;

public partial class DiagnosticCodeModelBase : EntityModelBase
{
    /// <summary>
    /// DsmIv is a required bool?, so null fails validation while false passes. Nothing in this
    /// class ties its value to Axis or to Specifiers.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DSM-IV", Description = "", Hint = "Indicates if the code is a DSM-IV code.", ParentTable = "")]
    [DisplayName("DSM-IV")]
    [Required(ErrorMessage = "DSM-IV is required")]
    public virtual bool? DsmIv 
    { 
        get
        {
            return _dsmIv;
        } 
        set
        {
            if (value == _dsmIv) return;
            _dsmIv = (bool?)value;
            // The notification runs after the field is written, so any code that OnPropertyChanged
            // runs and that reads DsmIv already sees the new value.
            OnPropertyChanged(value, "DsmIv");
        }
    }

    private bool? _dsmIv;

    /// <summary>
    /// DiagnosticCodeType is optional and has no [Required], so null passes validation; its
    /// MaxLength of 9 lives only in PropertyDescription, with no [MaxLength] on this enum.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Type", Description = "", Hint = "The Type of Diagnostic Code.", ParentTable = "")]
    [DisplayName("Type")]
    public virtual DiagnosticCodeType? DiagnosticCodeType 
    { 
        get
        {
            return _diagnosticCodeType;
        } 
        set
        {
            // Nullable enum equality treats two nulls as equal, so clearing an already-unset type
            // raises no notification.
            if (value == _diagnosticCodeType) return;
            // Inside this class, DiagnosticCodeType names both this property and the enum. C#
            // resolves the name in this cast to the enum type, so renaming either one changes how
            // this line reads.
            _diagnosticCodeType = (DiagnosticCodeType?)value;
            OnPropertyChanged(value, "DiagnosticCodeType");
        }
    }

    private DiagnosticCodeType? _diagnosticCodeType;

    /// <summary>
    /// CodeFolderName carries neither [MaxLength] nor [Required], so DataAnnotations accepts null
    /// and a string of any length here.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Folder", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Folder")]
    public virtual string CodeFolderName 
    { 
        get
        {
            return _codeFolderName;
        } 
        set
        {
            if (value == _codeFolderName) return;
            _codeFolderName = value;
            OnPropertyChanged(value, "CodeFolderName");
        }
    }

    private string _codeFolderName;

    /// <summary>
    /// DiagnosticCodeId is optional. UniqueNumber reads and writes through this property, so both
    /// paths share one backing field and one notification name.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnostic Code ID", Description = "", Hint = "The Diagnostic Code unique number.", ParentTable = "")]
    [DisplayName("Diagnostic Code ID")]
    public virtual int? DiagnosticCodeId 
    { 
        get
        {
            return _diagnosticCodeId;
        } 
        set
        {
            if (value == _diagnosticCodeId) return;
            _diagnosticCodeId = (int?)value;
            OnPropertyChanged(value, "DiagnosticCodeId");
        }
    }

    private int? _diagnosticCodeId;

    /// <summary>
    /// Code is capped at 8 characters: "ABCDEFGHI", at nine, fails with the message shown, while
    /// null passes because there is no [Required].
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 8, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "The Code applied to an encounter and used for reporting or billing.", ParentTable = "")]
    [DisplayName("Code")]
    [MaxLength(8, ErrorMessage = "Code exceeds maximum length of 8")]
    public virtual string Code 
    { 
        get
        {
            return _code;
        } 
        set
        {
            if (value == _code) return;
            _code = value;
            OnPropertyChanged(value, "Code");
        }
    }

    private string _code;

    /// <summary>
    /// Description must be present and at most 2000 characters long. Null, "" and "   " all fail
    /// Required, and a 2001-character text fails MaxLength.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The description of the Diagnostic Code.", ParentTable = "")]
    [DisplayName("Description")]
    [MaxLength(2000, ErrorMessage = "Description exceeds maximum length of 2000")]
    [Required(ErrorMessage = "Description is required")]
    public virtual string Description 
    { 
        get
        {
            return _description;
        } 
        set
        {
            if (value == _description) return;
            _description = value;
            OnPropertyChanged(value, "Description");
        }
    }

    private string _description;

    /// <summary>
    /// ShortDescription is optional, so null passes, but a value longer than 255 characters fails
    /// validation.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 255, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Short Description", Description = "", Hint = "The short description of the Diagnostic Code.", ParentTable = "")]
    [DisplayName("Short Description")]
    [MaxLength(255, ErrorMessage = "Short Description exceeds maximum length of 255")]
    public virtual string ShortDescription 
    { 
        get
        {
            return _shortDescription;
        } 
        set
        {
            if (value == _shortDescription) return;
            _shortDescription = value;
            OnPropertyChanged(value, "ShortDescription");
        }
    }

    private string _shortDescription;

    /// <summary>
    /// Axis is a nullable DSMIVAxis without [Required], so null passes validation whatever DsmIv
    /// holds; no attribute here links the two.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Axis", Description = "", Hint = "If the Code is a DSM-IV code then an Axis mut be entered for the Code.", ParentTable = "")]
    [DisplayName("Axis")]
    public virtual DSMIVAxis? Axis 
    { 
        get
        {
            return _axis;
        } 
        set
        {
            if (value == _axis) return;
            _axis = (DSMIVAxis?)value;
            OnPropertyChanged(value, "Axis");
        }
    }

    private DSMIVAxis? _axis;

    /// <summary>
    /// CreateProblem follows the required bool? rule: null fails validation, and both true and
    /// false pass.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Problem", Description = "", Hint = "Indicates if the Code should automatically create a Problem on the Problem List when associated with an Encounter.", ParentTable = "")]
    [DisplayName("Create Problem")]
    [Required(ErrorMessage = "Create Problem is required")]
    public virtual bool? CreateProblem 
    { 
        get
        {
            return _createProblem;
        } 
        set
        {
            if (value == _createProblem) return;
            _createProblem = (bool?)value;
            OnPropertyChanged(value, "CreateProblem");
        }
    }

    private bool? _createProblem;

    /// <summary>
    /// Active must be set to true or false before the model validates; null is the only value that
    /// [Required] rejects.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Diagnostic Code is still active.", ParentTable = "")]
    [DisplayName("Active")]
    [Required(ErrorMessage = "Active is required")]
    public virtual bool? Active 
    { 
        get
        {
            return _active;
        } 
        set
        {
            if (value == _active) return;
            _active = (bool?)value;
            OnPropertyChanged(value, "Active");
        }
    }

    private bool? _active;

    /// <summary>
    /// Searchable, Active and Restricted are independent. No setter here touches another flag, so
    /// any combination of the three can be stored.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Searchable", Description = "", Hint = "Indicates if the Diagnostic Code is Searchable.", ParentTable = "")]
    [DisplayName("Searchable")]
    [Required(ErrorMessage = "Searchable is required")]
    public virtual bool? Searchable 
    { 
        get
        {
            return _searchable;
        } 
        set
        {
            if (value == _searchable) return;
            _searchable = (bool?)value;
            OnPropertyChanged(value, "Searchable");
        }
    }

    private bool? _searchable;

    /// <summary>
    /// Restricted is the last of the required flags; like the others, its setter stores the value
    /// before it raises the "Restricted" notification.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "Indicates if the Diagnostic Code is a restricted.", ParentTable = "")]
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
            if (value == _restricted) return;
            _restricted = (bool?)value;
            OnPropertyChanged(value, "Restricted");
        }
    }

    private bool? _restricted;

    /// <summary>
    /// Unlike the flags above, DoNotIncludeOnClaims has no [Required], so null is a valid stored
    /// state alongside true and false.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Do not include on Claims", Description = "", Hint = "Indicates if the Diagnostic Code should be included on any claims.", ParentTable = "")]
    [DisplayName("Do not include on Claims")]
    public virtual bool? DoNotIncludeOnClaims 
    { 
        get
        {
            return _doNotIncludeOnClaims;
        } 
        set
        {
            if (value == _doNotIncludeOnClaims) return;
            _doNotIncludeOnClaims = (bool?)value;
            OnPropertyChanged(value, "DoNotIncludeOnClaims");
        }
    }

    private bool? _doNotIncludeOnClaims;

    /// <summary>
    /// OrderNumber is an optional int? with no range attribute, so null, zero and negative numbers
    /// are not rejected by anything in this class.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Order Number", Description = "", Hint = "The Order Number of the ICD-10 Code.", ParentTable = "")]
    [DisplayName("Order Number")]
    public virtual int? OrderNumber 
    { 
        get
        {
            return _orderNumber;
        } 
        set
        {
            if (value == _orderNumber) return;
            _orderNumber = (int?)value;
            OnPropertyChanged(value, "OrderNumber");
        }
    }

    private int? _orderNumber;

    /// <summary>
    /// HeaderLevel is an optional bool? with three states, null, true and false, and every one of
    /// them passes validation.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Header Level", Description = "", Hint = "Indicates if the ICD-10 code is a Header Level code.", ParentTable = "")]
    [DisplayName("Header Level")]
    public virtual bool? HeaderLevel 
    { 
        get
        {
            return _headerLevel;
        } 
        set
        {
            if (value == _headerLevel) return;
            _headerLevel = (bool?)value;
            OnPropertyChanged(value, "HeaderLevel");
        }
    }

    private bool? _headerLevel;

    /// <summary>
    /// Specifiers is optional, and only its length is checked: a text of 2001 characters fails with
    /// the message shown.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specifiers", Description = "", Hint = "DSM-5 Specifiers", ParentTable = "")]
    [DisplayName("Specifiers")]
    [MaxLength(2000, ErrorMessage = "Specifiers exceeds maximum length of 2000")]
    public virtual string Specifiers 
    { 
        get
        {
            return _specifiers;
        } 
        set
        {
            if (value == _specifiers) return;
            _specifiers = value;
            OnPropertyChanged(value, "Specifiers");
        }
    }

    private string _specifiers;

    /// <summary>
    /// The audit fields from here on match those on the code folder: the user names are limited to
    /// 60 characters, and no user or date is required.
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
    /// RowVersion overrides a base member and is held as a string, with the same skip-on-equal
    /// setter as the other fields.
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
    /// A set made through UniqueNumber raises its notification under "DiagnosticCodeId", the
    /// property it forwards to.
    /// </summary>
    public override int? UniqueNumber { get {return DiagnosticCodeId; } set { DiagnosticCodeId = value; } }

    /// <summary>
    /// FriendlyName and EntityName are static and are read through the type, so they are the same
    /// for every instance and never notify.
    /// </summary>
    public static string FriendlyName { get { return "Diagnostic Code"; } }
    public static string EntityName { get { return "DiagnosticCode"; } }
}
