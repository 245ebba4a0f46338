/*
 * Defines the bindable model for a Modifier record: a display text, an ID, a two-character code, a
 * long and a short description, an active flag, audit fields and a row version. Each property
 * stores its value in a private field, and its setter raises the inherited OnPropertyChanged only
 * when the value actually changes, assigning the field first. PropertyDescription carries the UI
 * label and length metadata, and DataAnnotations attributes carry the validation rules.
 * UniqueNumber forwards to ModifierId, and the static FriendlyName and EntityName are both
 * "Modifier".
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class ModifierModelBase : EntityModelBase
{
    /// <summary>
    /// Unlike the other properties, this one has no DisplayName and an empty Label. MaxLength = -1
    /// appears in no other metadata here, and no validation attribute is attached, so any length or
    /// null passes validation.
    /// </summary>
    private string _displayText;
    [PropertyDescription(
        Required = false, 
        MaxLength = -1, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "", 
        Description = "", 
        Hint = "", 
        ParentTable = "")]
    public virtual string DisplayText
    {
        get
        {
            return _displayText;
        }
        set
        {
            // As with every setter here, an equal value returns early, so assigning the same text
            // again raises no notification.
            if (value == _displayText) return;
            _displayText = value;
            OnPropertyChanged(value, nameof(DisplayText));
        }
    }

    /// <summary>
    /// Null until assigned, and no validation attribute applies. The 9 in the metadata is not
    /// enforced.
    /// </summary>
    private int? _modifierId;
    /// <summary>
    /// The unique number of the Modifier.
    /// </summary>
    [PropertyDescription(
        Required = false, 
        MaxLength = 9, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Modifier ID", 
        Description = "", 
        Hint = "The unique number of the Modifier.", 
        ParentTable = ""
    )]
    [DisplayName("Modifier ID")]
    public virtual int? ModifierId
    {
        get
        {
            return _modifierId;
        }
        set
        {
            // int? equality makes null-to-null and same-number assignments no-ops.
            if (value == _modifierId) return;
            _modifierId = value;
            OnPropertyChanged(value, nameof(ModifierId));
        }
    }
    
    /// <summary>
    /// Both attribute sets limit the code to two characters, so "AB" passes and "ABC" fails
    /// MaxLength. Required rejects null, "" and "  ", which means a one-character code is the
    /// shortest accepted.
    /// </summary>
    private string? _code;
    /// <summary>
    /// The Modifier Code that can be used in billing and reporting.
    /// </summary>
    [PropertyDescription(
        Required = true, 
        MaxLength = 2, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Code", 
        Description = "", 
        Hint = "The Modifier Code that can be used in billing and reporting.", 
        ParentTable = ""
    )]
    [DisplayName("Code")]
    [MaxLength(2, ErrorMessage = "Code exceeds maximum length of 2")]
    [Required(ErrorMessage = "Code is required")]
    public virtual string? Code
    {
        get
        {
            return _code;
        }
        set
        {
            if (value == _code) return;
            _code = value;
            OnPropertyChanged(value, nameof(Code));
        }
    }
    
    /// <summary>
    /// Required and limited to 2000 characters: 2000 passes and 2001 fails. Whitespace-only text
    /// fails Required.
    /// </summary>
    private string? _description;
    /// <summary>
    /// The description of the modifier.
    /// </summary>
    [PropertyDescription(
        Required = true, 
        MaxLength = 2000, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Description", 
        Description = "", 
        Hint = "The description of the modifier.", 
        ParentTable = ""
    )]
    [DisplayName("Description")]
    [MaxLength(2000, ErrorMessage = "Description exceeds maximum length of 2000")]
    [Required(ErrorMessage = "Description is required")]
    public virtual string? Description
    {
        get
        {
            return _description;
        }
        set
        {
            if (value == _description) return;
            _description = value;
            OnPropertyChanged(value, nameof(Description));
        }
    }
    
    /// <summary>
    /// Optional, so null or "" passes, but 201 characters fail the 200 limit.
    /// </summary>
    private string? _shortDescription;
    /// <summary>
    /// The short description of the modifier.
    /// </summary>
    [PropertyDescription(
        Required = false, 
        MaxLength = 200, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Short Description", 
        Description = "", 
        Hint = "The short description of the modifier.", 
        ParentTable = ""
    )]
    [DisplayName("Short Description")]
    [MaxLength(200, ErrorMessage = "Short Description exceeds maximum length of 200")]
    public virtual string? ShortDescription
    {
        get
        {
            return _shortDescription;
        }
        set
        {
            if (value == _shortDescription) return;
            _shortDescription = value;
            OnPropertyChanged(value, nameof(ShortDescription));
        }
    }
    
    /// <summary>
    /// Only null fails Required here, so false is an accepted value.
    /// </summary>
    private bool? _active;
    /// <summary>
    /// Indicates if the Modifier is active.
    /// </summary>
    [PropertyDescription(
        Required = true, 
        MaxLength = 1, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Active", 
        Description = "", 
        Hint = "Indicates if the Modifier is active.", 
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
    /// The create, update and delete user fields are optional and capped at 60 characters each.
    /// Null passes, because MaxLength skips null values.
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
    /// No validation attributes apply. MaxLength = 0 in the metadata marks no length limit for the
    /// date fields.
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
            // DateTime? equality compares ticks only, so two values at the same instant with
            // different Kind count as equal and raise nothing.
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
    /// Overrides the base version member with the same guarded setter, so only a different string
    /// raises a change.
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
    /// Forwards to ModifierId, so a write through UniqueNumber raises a change named ModifierId,
    /// not UniqueNumber.
    /// </summary>
    public override int? UniqueNumber
    {
        get => ModifierId;
        set => ModifierId = value;
    }
    
    /// <summary>
    /// FriendlyName and EntityName both return "Modifier", because the name has no space to drop.
    /// Both are static and do not depend on an instance.
    /// </summary>
    public static string FriendlyName
    {
        get => "Modifier";
    }

    public static string EntityName
    {
        get => "Modifier";
    }
}
