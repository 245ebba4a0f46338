/*
 * Models one referral diagnosis row: its own ID, the outbound referral and diagnostic code it
 * links, a sequence, the code text and descriptions, plus create, update and delete audit fields
 * and a row version. Every property follows the same pattern: a private backing field, a getter
 * returning it, and a setter that returns early when the new value equals the old one and
 * otherwise stores it and calls OnPropertyChanged with the new value. DataAnnotations attributes
 * set the Required and MaxLength rules used in validation, and PropertyDescription attributes
 * carry label and hint metadata. UniqueNumber and RowVersion override members inherited from
 * EntityModelBase.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Derives from EntityModelBase, whose RowVersion and UniqueNumber members are overridden at the
/// end of the class.
/// </summary>
public class ReferralDiagnosisModelBase : EntityModelBase
{
    /// <summary>
    /// Not Required, so the model validates while this ID is still null.
    /// </summary>
    private int? _referralDiagnosisId;

    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Referral Diagnosis ID", 
        Description = "", Hint = "The unique number of the Referral Diagnosis record.", ParentTable = "")]
    [DisplayName("Referral Diagnosis ID")]
    public virtual int? ReferralDiagnosisId
    {
        get 
        { 
            return _referralDiagnosisId;
        }
        set
        {
            if (value == _referralDiagnosisId)
            {
                return;
            }
            
            _referralDiagnosisId = value;
            OnPropertyChanged(value);
        }
    }

    private int? _referralOutboundId;

    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outbound Referral ID", 
        Description = "", Hint = "The Outbound Referral that the Diagnosis is related to.", ParentTable = "")]
    [DisplayName("Outbound Referral ID")]
    [Required(ErrorMessage = "Outbound Referral ID is required")]
    public virtual int? ReferralOutboundId
    {
        get 
        { 
            return _referralOutboundId;
        }
        set
        {
            if (value == _referralOutboundId)
            {
                return;
            }
            
            _referralOutboundId = value;
            OnPropertyChanged(value);
        }
    }

    private int? _diagnosticCodeId;

    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnostic Code ID", 
        Description = "", Hint = "The Diagnosis associated with an Outbound Referral.", ParentTable = "")]
    [DisplayName("Diagnostic Code ID")]
    [Required(ErrorMessage = "Diagnostic Code ID is required")]
    public virtual int? DiagnosticCodeId
    {
        get 
        { 
            return _diagnosticCodeId;
        }
        set
        {
            if (value == _diagnosticCodeId)
            {
                return;
            }
            
            _diagnosticCodeId = value;
            OnPropertyChanged(value);
        }
    }

    private int? _sequence;

    /// <summary>
    /// Required like the IDs, with no range check, so any int, including 0 or a negative number,
    /// validates.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sequence", 
        Description = "", Hint = "The sequence of the Diagnosis associated with an Outbound Referral.", ParentTable = "")]
    [DisplayName("Sequence")]
    [Required(ErrorMessage = "Sequence is required")]
    public virtual int? Sequence
    {
        get 
        { 
            return _sequence;
        }
        set
        {
            if (value == _sequence)
            {
                return;
            }
            
            _sequence = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// No initializer or constructor here sets this field, so the getter returns null until the
    /// setter runs.
    /// </summary>
    private string _code;

    [PropertyDescription(Required = true, MaxLength = 8, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", 
        Description = "", Hint = "The Diagnosis or DSM-IV code assigned to an Outbound Referral at the time the Referral was created.", ParentTable = "")]
    [DisplayName("Code")]
    [MaxLength(8, ErrorMessage = "Code exceeds maximum length of 8")]
    [Required(ErrorMessage = "Code is required")]
    public virtual string Code
    {
        get 
        { 
            return _code;
        }
        set
        {
            // String == compares contents ordinally, so reassigning an equal string skips
            // notification, while a case change such as "abc" to "ABC" counts as a change.
            if (value == _code)
            {
                return;
            }
            
            _code = value;
            OnPropertyChanged(value);
        }
    }

    private string _description;

    [PropertyDescription(Required = true, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", 
        Description = "", Hint = "The Description of the Diagnosis or DSM-IV code assigned to an Outbound Referral at the time the Referral was created.", ParentTable = "")]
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
            if (value == _description)
            {
                return;
            }
            
            _description = value;
            OnPropertyChanged(value);
        }
    }

    private string? _shortDescription;

    [PropertyDescription(Required = false, MaxLength = 255, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Short Description", 
        Description = "", Hint = "The Short Description of the Diagnosis or DSM-IV code assigned to an Outbound Referral at the time the Referral was created.", ParentTable = "")]
    [DisplayName("Short Description")]
    [MaxLength(255, ErrorMessage = "Short Description exceeds maximum length of 255")]
    public virtual string? ShortDescription
    {
        get 
        { 
            return _shortDescription;
        }
        set
        {
            if (value == _shortDescription)
            {
                return;
            }
            
            _shortDescription = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// The audit user fields share a 60-character MaxLength, and none of them is Required, so every
    /// audit value may be null.
    /// </summary>
    private string? _createUser;

    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", 
        Description = "", Hint = "", ParentTable = "")]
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
            if (value == _createUser)
            {
                return;
            }
            
            _createUser = value;
            OnPropertyChanged(value);
        }
    }

    private DateTime? _createDate;

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", 
        Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Create Date")]
    public virtual DateTime? CreateDate
    {
        get 
        { 
            return _createDate;
        }
        set
        {
            // DateTime? equality compares ticks only and ignores Kind, so a UTC value and a local
            // value with the same ticks count as unchanged and the setter returns early.
            if (value == _createDate)
            {
                return;
            }
            
            _createDate = value;
            OnPropertyChanged(value);
        }
    }

    private string? _updateUser;

    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", 
        Description = "", Hint = "", ParentTable = "")]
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
            if (value == _updateUser)
            {
                return;
            }
            
            _updateUser = value;
            OnPropertyChanged(value);
        }
    }

    private DateTime? _updateDate;

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", 
        Description = "", Hint = "", ParentTable = "")]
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
            {
                return;
            }
            
            _updateDate = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Same 60-character limit as CreateUser and UpdateUser.
    /// </summary>
    private string? _deleteUser;

    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", 
        Description = "", Hint = "", ParentTable = "")]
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
            if (value == _deleteUser)
            {
                return;
            }
            
            _deleteUser = value;
            OnPropertyChanged(value);
        }
    }

    private DateTime? _deleteDate;

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", 
        Description = "", Hint = "", ParentTable = "")]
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
            {
                return;
            }
            
            _deleteDate = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Backs the RowVersion override; the field is string?, so the getter returns null until a
    /// value is set.
    /// </summary>
    private string? _rowVersion;

    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", 
        Description = "", Hint = "", ParentTable = "")]
    [DisplayName("RowVersion")]
    public override string RowVersion
    {
        get 
        { 
            return _rowVersion;
        }
        set
        {
            // Same early return as the other setters: an identical version string never reaches
            // OnPropertyChanged.
            if (value == _rowVersion)
            {
                return;
            }
            
            _rowVersion = value;
            OnPropertyChanged(value);
        }
    }

    /// <summary>
    /// Maps the base UniqueNumber onto ReferralDiagnosisId, and both accessors go through that
    /// property. So setting UniqueNumber = 5 when the ID is already 5 returns early with no
    /// notification, and any other value is stored in _referralDiagnosisId.
    /// </summary>
    public override int? UniqueNumber
    {
        get => ReferralDiagnosisId; 
        set => ReferralDiagnosisId = value;
    }

    /// <summary>
    /// Static, so these names are read through the type, for example
    /// ReferralDiagnosisModelBase.EntityName, and not through an instance or an EntityModelBase
    /// reference.
    /// </summary>
    public static string FriendlyName => "Referral Diagnosis";

    /// <summary>
    /// The entity name is the class name without the ModelBase suffix and with no spaces, unlike
    /// FriendlyName.
    /// </summary>
    public static string EntityName => "ReferralDiagnosis";
}
