/*
 * Represents a patient alert tag as an entity model: its id, tag text, active flag, alert type,
 * default criticality, the audit pairs for create, update and delete, and a row version. Each
 * property setter compares the new value against its backing field and returns when they are
 * equal. Otherwise it stores the value and calls OnPropertyChanged with the value and the property
 * name. UniqueNumber maps the base-class key onto PatientAlertTagId, and the static FriendlyName
 * and EntityName give fixed names for the type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;
using TorsaNia.Shared;
using System.Security.Cryptography.X509Certificates;
namespace TorsaNia.UI.Code.Data
{
  /// <summary>
  /// Validation rules come only from the attributes: Tag, Active, AlertType and DefaultCriticality
  /// are required, Tag is capped at 50 characters and the three audit users at 60. The setters
  /// accept any value.
  /// </summary>
  public class PatientAlertTagModelBase : EntityModelBase
  {
    public PatientAlertTagModelBase() : base() { }

    /// <summary>
    /// Every field is nullable or a reference type, so a new tag starts with null for all values,
    /// Active included.
    /// </summary>
    private int? _patientAlertTagId;
    private string _tag;
    private bool? _active;
    private PatientAlertType? _alertType;
    private PatientAlertCriticality? _defaultCriticality;
    private string _createUser;
    private DateTime? _createDate;
    private string _updateUser;
    private DateTime? _updateDate;
    private string _deleteUser;
    private DateTime? _deleteDate;
    private string _rowVersion;
    
    /// <summary>
    /// PatientAlertTagId has no Required attribute, so a tag with a null id still passes
    /// validation; UniqueNumber reads and writes this value.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient Alert Tag ID", Description = @"", Hint = @"Unique ID of the Patient Alert Tag.", ParentTable = @"")]
    [DisplayName("Patient Alert Tag ID")]
    public virtual int? PatientAlertTagId
    {
      get { return _patientAlertTagId; }
      set
      {
        if (value == _patientAlertTagId)
          return;

        _patientAlertTagId = value;
        OnPropertyChanged(value, "PatientAlertTagId");
      }
    }
    
    /// <summary>
    /// Tag must pass two checks. Required rejects null, an empty string and whitespace only, and
    /// MaxLength(50) rejects 51 or more characters, so "ABC" passes and a 51-character string
    /// fails.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Tag", Description = @"", Hint = @"Institution defined Alert Type.", ParentTable = @"")]
    [DisplayName("Tag")]
    [MaxLength(50, ErrorMessage = "Tag exceeds maximum length of 50")]
    [Required(ErrorMessage = "Tag is required")]
    public virtual string Tag
    {
      get { return _tag; }
      set
      {
        if (value == _tag)
          return;

        _tag = value;
        OnPropertyChanged(value, "Tag");
      }
    }
    
    /// <summary>
    /// Active is a nullable bool: null means not set and fails Required, while false and true both
    /// pass.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Active", Description = @"", Hint = @"Indicates whether the Patient Alert Tag is active.", ParentTable = @"")]
    [DisplayName("Active")]
    [Required(ErrorMessage = "Active is required")]
    public virtual bool? Active
    {
      get { return _active; }
      set
      {
        // With nullable bools, null == false is false, so moving Active from null to false counts
        // as a change and raises a notification.
        if (value == _active)
          return;

        _active = value;
        OnPropertyChanged(value, "Active");
      }
    }
    
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Alert Type", Description = @"", Hint = @"Enum used to classify a Patient Alert Tag.  Values include: General, Clinical, Financial, Scheduling and Counseling.", ParentTable = @"")]
    [DisplayName("Alert Type")]
    [Required(ErrorMessage = "Alert Type is required")]
    public virtual PatientAlertType? AlertType
    {
      get { return _alertType; }
      set
      {
        if (value == _alertType)
          return;

        _alertType = value;
        OnPropertyChanged(value, "AlertType");
      }
    }
    
    /// <summary>
    /// DefaultCriticality is required, so validation reports an error while it is null. Any
    /// non-null value passes, including a number that is not a named member of the enum.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Default Criticality", Description = @"", Hint = @"Default Criticality for a Patient Alert Tag.  Values include:  Critical, Warning and Informational.", ParentTable = @"")]
    [DisplayName("Default Criticality")]
    [Required(ErrorMessage = "Default Criticality is required")]
    public virtual PatientAlertCriticality? DefaultCriticality
    {
      get { return _defaultCriticality; }
      set
      {
        if (value == _defaultCriticality)
          return;

        _defaultCriticality = value;
        OnPropertyChanged(value, "DefaultCriticality");
      }
    }
    
    /// <summary>
    /// CreateUser may be null; MaxLength(60) only fails for 61 or more characters.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create User", Description = @"", Hint = @"", ParentTable = @"")]
    [DisplayName("Create User")]
    [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
    public virtual string CreateUser
    {
      get { return _createUser; }
      set
      {
        if (value == _createUser)
          return;

        _createUser = value;
        OnPropertyChanged(value, "CreateUser");
      }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create Date", Description = @"", Hint = @"", ParentTable = @"")]
    [DisplayName("Create Date")]
    public virtual DateTime? CreateDate
    {
      get { return _createDate; }
      set
      {
        if (value == _createDate)
          return;

        _createDate = value;
        OnPropertyChanged(value, "CreateDate");
      }
    }
    
    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update User", Description = @"", Hint = @"", ParentTable = @"")]
    [DisplayName("Update User")]
    [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
    public virtual string UpdateUser
    {
      get { return _updateUser; }
      set
      {
        if (value == _updateUser)
          return;

        _updateUser = value;
        OnPropertyChanged(value, "UpdateUser");
      }
    }
    
    /// <summary>
    /// Dates compare by ticks and ignore Kind. Setting the same instant with another Kind leaves
    /// both UpdateDate and its Kind unchanged.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update Date", Description = @"", Hint = @"", ParentTable = @"")]
    [DisplayName("Update Date")]
    public virtual DateTime? UpdateDate
    {
      get { return _updateDate; }
      set
      {
        if (value == _updateDate)
          return;

        _updateDate = value;
        OnPropertyChanged(value, "UpdateDate");
      }
    }
    
    [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete User", Description = @"", Hint = @"", ParentTable = @"")]
    [DisplayName("Delete User")]
    [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
    public virtual string DeleteUser
    {
      get { return _deleteUser; }
      set
      {
        if (value == _deleteUser)
          return;

        _deleteUser = value;
        OnPropertyChanged(value, "DeleteUser");
      }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete Date", Description = @"", Hint = @"", ParentTable = @"")]
    [DisplayName("Delete Date")]
    public virtual DateTime? DeleteDate
    {
      get { return _deleteDate; }
      set
      {
        if (value == _deleteDate)
          return;

        _deleteDate = value;
        OnPropertyChanged(value, "DeleteDate");
      }
    }
    
    /// <summary>
    /// RowVersion overrides the base-class string property; a new text value is stored and
    /// announced, and an equal one is ignored.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"RowVersion", Description = @"", Hint = @"", ParentTable = @"")]
    [DisplayName("RowVersion")]
    public override string RowVersion
    {
      get { return _rowVersion; }
      set
      {
        if (value == _rowVersion)
          return;

        _rowVersion = value;
        OnPropertyChanged(value, "RowVersion");
      }
    }
    
    /// <summary>
    /// UniqueNumber has no field of its own: reading it returns PatientAlertTagId and setting it
    /// runs that setter. A change is therefore announced under "PatientAlertTagId", and an equal
    /// value raises nothing.
    /// </summary>
    public override int? UniqueNumber
    {
      get
      {
        return PatientAlertTagId;
      }
      set
      {
        PatientAlertTagId = value;
      }
    }

    /// <summary>
    /// Static, fixed names for the type, the same for every instance: FriendlyName contains a space
    /// and EntityName does not.
    /// </summary>
    public static string FriendlyName{get{return "Patient Alert Tag";}}
    public static string EntityName{get{return "PatientAlertTag";}}

  }

}
