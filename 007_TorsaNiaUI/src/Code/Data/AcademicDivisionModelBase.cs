/*
 * Defines the bindable model for an Academic Division record: an ID, a required name, a required
 * active flag, create/update/delete audit fields and a row version. Each property keeps its value
 * in a private nullable field, and its setter calls the inherited OnPropertyChanged only when the
 * new value differs from the stored one. PropertyDescription supplies label, hint and length
 * metadata, while the DataAnnotations attributes carry the checks a validator applies.
 * UniqueNumber maps the base class's generic key onto AcademicDivisionId, and the static
 * FriendlyName and EntityName give a display label and a type name.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class AcademicDivisionModelBase : EntityModelBase
{
    /// <summary>
    /// Stays null until something assigns it. The PropertyDescription length of 9 is only metadata
    /// here, because no validation attribute on this property enforces it.
    /// </summary>
    private int? _academicDivisionId;
    /// <summary>
    /// The unique number of the Academic Division.
    /// </summary>
    [PropertyDescription(
        Required = false, 
        MaxLength = 9, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Academic Division ID", 
        Description = "", 
        Hint = "The unique number of the Academic Division.", 
        ParentTable = ""
    )]
    [DisplayName("Academic Division ID")]
    public virtual int? AcademicDivisionId
    {
        get
        {
            return _academicDivisionId;
        }
        set
        {
            // Lifted equality on int? treats null == null as true, so setting null twice, or 5
            // after 5, returns before any notification is raised.
            if (value == _academicDivisionId) return;
            // The field is assigned before OnPropertyChanged, so any handler that reads
            // AcademicDivisionId sees the new value.
            _academicDivisionId = value;
            OnPropertyChanged(value, nameof(AcademicDivisionId));
        }
    }
    
    /// <summary>
    /// Required fails on null, on "" and on whitespace-only text. MaxLength accepts 60 characters
    /// and rejects 61, and it lets null through, so Required is the only check that rejects a
    /// missing name.
    /// </summary>
    private string? _name;
    /// <summary>
    /// The name of the Academic Division
    /// </summary>
    [PropertyDescription(
        Required = true, 
        MaxLength = 60, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Name", 
        Description = "", 
        Hint = "The name of the Academic Division", 
        ParentTable = ""
    )]
    [DisplayName("Name")]
    [MaxLength(60, ErrorMessage = "Name exceeds maximum length of 60")]
    [Required(ErrorMessage = "Name is required")]
    public virtual string? Name
    {
        get
        {
            return _name;
        }
        set
        {
            // String == compares contents, so assigning an equal string held in a different
            // instance raises no change.
            if (value == _name) return;
            _name = value;
            OnPropertyChanged(value, nameof(Name));
        }
    }
    
    /// <summary>
    /// Required on a bool? fails only for null, so false is a valid answer, and MaxLength = 1 here
    /// is metadata only.
    /// </summary>
    private bool? _active;
    /// <summary>
    /// Indicates if the Academic Division is active.
    /// </summary>
    [PropertyDescription(
        Required = true, 
        MaxLength = 1, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Active", 
        Description = "", 
        Hint = "Indicates if the Academic Division is active.", 
        ParentTable = ""
    )]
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
            _active = value;
            OnPropertyChanged(value, nameof(Active));
        }
    }

    /// <summary>
    /// None of the audit user fields is required, so null passes. Each is capped at 60 characters
    /// by both attribute sets.
    /// </summary>
    private string? _createUser;
    [PropertyDescription(
        Required = false, 
        MaxLength = 60, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Create User", 
        Description = "", 
        Hint = "", 
        ParentTable = ""
    )]
    [DisplayName("Create User")]
    [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
    public virtual string? CreateUser
    {
        get
        {
            return _createUser;
        }
        set
        {
            if (value == _createUser) return;
            _createUser = value;
            OnPropertyChanged(value, nameof(CreateUser));
        }
    }
    
    /// <summary>
    /// Audit dates carry no validation attributes, and MaxLength = 0 marks them as having no length
    /// limit in the metadata.
    /// </summary>
    private DateTime? _createDate;
    [PropertyDescription(
        Required = false, 
        MaxLength = 0, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Create Date", 
        Description = "", 
        Hint = "", 
        ParentTable = ""
    )]
    [DisplayName("Create Date")]
    public virtual DateTime? CreateDate
    {
        get
        {
            return _createDate;
        }
        set
        {
            // DateTime equality compares ticks and ignores Kind, so the same instant given as
            // Local instead of Unspecified is treated as unchanged.
            if (value == _createDate) return;
            _createDate = value;
            OnPropertyChanged(value, nameof(CreateDate));
        }
    }

    private string? _updateUser;
    [PropertyDescription(
        Required = false, 
        MaxLength = 60, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Update User", 
        Description = "", 
        Hint = "", 
        ParentTable = ""
    )]
    [DisplayName("Update User")]
    [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
    public virtual string? UpdateUser
    {
        get
        {
            return _updateUser;
        }
        set
        {
            if (value == _updateUser) return;
            _updateUser = value;
            OnPropertyChanged(value, nameof(UpdateUser));
        }
    }
    
    private DateTime? _updateDate;
    [PropertyDescription(
        Required = false, 
        MaxLength = 0, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Update Date", 
        Description = "", 
        Hint = "", 
        ParentTable = ""
    )]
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
            _updateDate = value;
            OnPropertyChanged(value, nameof(UpdateDate));
        }
    }

    private string? _deleteUser;
    [PropertyDescription(
        Required = false, 
        MaxLength = 60, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Delete User", 
        Description = "", 
        Hint = "", 
        ParentTable = ""
    )]
    [DisplayName("Delete User")]
    [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
    public virtual string? DeleteUser
    {
        get
        {
            return _deleteUser;
        }
        set
        {
            if (value == _deleteUser) return;
            _deleteUser = value;
            OnPropertyChanged(value, nameof(DeleteUser));
        }
    }
    
    private DateTime? _deleteDate;
    [PropertyDescription(
        Required = false, 
        MaxLength = 0, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Delete Date", 
        Description = "", 
        Hint = "", 
        ParentTable = ""
    )]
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
            _deleteDate = value;
            OnPropertyChanged(value, nameof(DeleteDate));
        }
    }

    /// <summary>
    /// Overrides the base member with the same guarded setter, so a repeated identical version
    /// string raises nothing.
    /// </summary>
    private string? _rowVersion;
    [PropertyDescription(
        Required = false, 
        MaxLength = 0, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "RowVersion", 
        Description = "", 
        Hint = "", 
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
            if (value == _rowVersion) return;
            _rowVersion = value;
            OnPropertyChanged(value, nameof(RowVersion));
        }
    }
    /// <summary>
    /// Reads and writes pass through AcademicDivisionId, so setting UniqueNumber to 7 raises a
    /// change named AcademicDivisionId, and never one named UniqueNumber.
    /// </summary>
    public override int? UniqueNumber
    {
        get => AcademicDivisionId;
        set => AcademicDivisionId = value;
    }
    
    /// <summary>
    /// Static, so the label belongs to the type rather than to any instance, and can be read
    /// without loading a record.
    /// </summary>
    public static string FriendlyName
    {
        get => "Academic Division";
    }

    /// <summary>
    /// Unlike FriendlyName, this name has no space, which matches the type name without its
    /// ModelBase suffix.
    /// </summary>
    public static string EntityName
    {
        get => "AcademicDivision";
    }
}
