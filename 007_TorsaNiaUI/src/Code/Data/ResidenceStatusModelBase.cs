/*
 * Defines the bindable model for a Residence Status record: an ID, a required name of up to 30
 * characters, a required active flag, create/update/delete audit fields and a row version. Each
 * property keeps its value in a private field, and its setter returns early on an equal value, so
 * the inherited OnPropertyChanged runs only on a real change and after the field is updated.
 * PropertyDescription carries UI metadata, and the DataAnnotations attributes carry what a
 * validator checks. UniqueNumber maps the generic key onto ResidenceStatusId, and the static names
 * label the type.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class ResidenceStatusModelBase : EntityModelBase
{
    /// <summary>
    /// Null until assigned. Nothing validates it, and the metadata length of 9 is descriptive only.
    /// </summary>
    private int? _residenceStatusId;
    /// <summary>
    /// The Residence Status unique number.
    /// </summary>
    [PropertyDescription(
        Required = false, 
        MaxLength = 9, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Residence Status ID", 
        Description = "", 
        Hint = "The Residence Status unique number.", 
        ParentTable = ""
    )]
    [DisplayName("Residence Status ID")]
    public virtual int? ResidenceStatusId
    {
        get
        {
            return _residenceStatusId;
        }
        set
        {
            // Lifted equality on int? makes repeating the current value, including null, a no-op.
            if (value == _residenceStatusId) return;
            // Assigning before notifying lets handlers read the updated ResidenceStatusId.
            _residenceStatusId = value;
            OnPropertyChanged(value, nameof(ResidenceStatusId));
        }
    }
    
    /// <summary>
    /// The limit is 30 characters: 30 passes and 31 fails. Required rejects null, "" and
    /// whitespace-only names, while MaxLength alone would let null through.
    /// </summary>
    private string? _name;
    /// <summary>
    /// The Institution defined name of the Residence Status.
    /// </summary>
    [PropertyDescription(
        Required = true, 
        MaxLength = 30, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Name", 
        Description = "", 
        Hint = "The Institution defined name of the Residence Status.", 
        ParentTable = ""
    )]
    [DisplayName("Name")]
    [MaxLength(30, ErrorMessage = "Name exceeds maximum length of 30")]
    [Required(ErrorMessage = "Name is required")]
    public virtual string? Name
    {
        get
        {
            return _name;
        }
        set
        {
            if (value == _name) return;
            _name = value;
            OnPropertyChanged(value, nameof(Name));
        }
    }
    
    /// <summary>
    /// Required on bool? fails only for null, so false is a valid value. The metadata's MaxLength =
    /// 1 is not enforced.
    /// </summary>
    private bool? _active;
    /// <summary>
    /// Indicates if the Residence Status is active.
    /// </summary>
    [PropertyDescription(
        Required = true, 
        MaxLength = 1, 
        Scale = 0, 
        LogicalFieldType = LogicalFieldType.None, 
        Label = "Active", 
        Description = "", 
        Hint = "Indicates if the Residence Status is active.", 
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
    /// The user audit fields are optional, limited to 60 characters, and null passes both checks.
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
    /// Date audit fields have no validation attributes, and MaxLength = 0 in their metadata means
    /// no length limit.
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
            // DateTime comparison uses ticks and ignores Kind, so an equal instant with a
            // different Kind raises no change.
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
    /// Overrides the base member and keeps the same equality guard before notifying.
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
    /// Reads and writes go through ResidenceStatusId, so the change a write raises carries that
    /// name, not UniqueNumber.
    /// </summary>
    public override int? UniqueNumber
    {
        get => ResidenceStatusId;
        set => ResidenceStatusId = value;
    }
    
    /// <summary>
    /// Static display label for the type; EntityName below is the same text without the space.
    /// </summary>
    public static string FriendlyName
    {
        get => "Residence Status";
    }

    public static string EntityName
    {
        get => "ResidenceStatus";
    }
}
