/*
 * Represents one patient alert record as an entity model: alert type, optional tag, patient,
 * detail text, date range, criticality, and create, update and delete audit pairs of user and
 * date. Each property stores into its own backing field and calls OnPropertyChanged with the new
 * value and its name, but only when the value differs. RowVersion and UniqueNumber override
 * members of EntityModelBase, and UniqueNumber is mapped onto PatientAlertId, so code working
 * against the base type reads and writes the alert's key. The static FriendlyName and EntityName
 * give fixed names for the type.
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
  /// The DataAnnotations attributes mark AlertType, PatientId and Criticality as required and cap
  /// the three audit user names at 60 characters. These rules only apply when a validator runs, not
  /// in the setters.
  /// </summary>
  public class PatientAlertModelBase : EntityModelBase
  {
    public PatientAlertModelBase() : base() { }

    /// <summary>
    /// All backing fields start as null, so a new instance has no key, no patient and no audit
    /// values until they are assigned.
    /// </summary>
    private PatientAlertType? _alertType;
    private int? _patientAlertTagId;
    private int? _patientAlertId;
    private int? _patientId;
    private string _alert;
    private DateTime? _startDate;
    private DateTime? _endDate;
    private PatientAlertCriticality? _criticality;
    private string _createUser;
    private DateTime? _createDate;
    private string _updateUser;
    private DateTime? _updateDate;
    private string _deleteUser;
    private DateTime? _deleteDate;
    private string _rowVersion;
    
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Alert Type", Description = @"", Hint = @"Type of Alert  - predefined list.", ParentTable = @"")]
    [DisplayName("Alert Type")]
    [Required(ErrorMessage = "Alert Type is required")]
    public virtual PatientAlertType? AlertType
    {
      get { return _alertType; }
      set
      {
        // The early return keeps OnPropertyChanged to actual changes. With nullable enums, null ==
        // null is true, so clearing an already empty AlertType stays silent.
        if (value == _alertType)
          return;

        _alertType = value;
        OnPropertyChanged(value, "AlertType");
      }
    }
    
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Alert Tag", Description = @"", Hint = @"The Institution defined Patient Alert Tag.", ParentTable = @"")]
    [DisplayName("Alert Tag")]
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
    /// Unlike the finder view model, PatientAlertId here carries no Required attribute, so a new
    /// alert with a null key passes validation; UniqueNumber reads and writes this same value.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient Alert ID", Description = @"", Hint = @"Unique Number for the Patient Alert.", ParentTable = @"")]
    [DisplayName("Patient Alert ID")]
    public virtual int? PatientAlertId
    {
      get { return _patientAlertId; }
      set
      {
        if (value == _patientAlertId)
          return;

        _patientAlertId = value;
        OnPropertyChanged(value, "PatientAlertId");
      }
    }
    
    /// <summary>
    /// PatientId is required: validation fails while it is null, but any int, 0 included, passes.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient", Description = @"", Hint = @"The Patient that the Alert is associated with.", ParentTable = @"")]
    [DisplayName("Patient")]
    [Required(ErrorMessage = "Patient is required")]
    public virtual int? PatientId
    {
      get { return _patientId; }
      set
      {
        if (value == _patientId)
          return;

        _patientId = value;
        OnPropertyChanged(value, "PatientId");
      }
    }
    
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Alert", Description = @"", Hint = @"Alert Detail.", ParentTable = @"")]
    [DisplayName("Alert")]
    public virtual string Alert
    {
      get { return _alert; }
      set
      {
        if (value == _alert)
          return;

        _alert = value;
        OnPropertyChanged(value, "Alert");
      }
    }
    
    /// <summary>
    /// LogicalFieldType.DateOnly is only metadata here. The setter stores the full DateTime, time
    /// part included, and compares by ticks, so 09:00 and 10:00 on the same day count as different
    /// values.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = @"Start Date", Description = @"", Hint = @"Date that the alert is in effect.", ParentTable = @"")]
    [DisplayName("Start Date")]
    public virtual DateTime? StartDate
    {
      get { return _startDate; }
      set
      {
        if (value == _startDate)
          return;

        _startDate = value;
        OnPropertyChanged(value, "StartDate");
      }
    }
    
    /// <summary>
    /// Nothing in this class checks EndDate against StartDate; an EndDate before StartDate is
    /// stored like any other value.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = @"Stop Date", Description = @"", Hint = @"Date that the alert expires.", ParentTable = @"")]
    [DisplayName("Stop Date")]
    public virtual DateTime? EndDate
    {
      get { return _endDate; }
      set
      {
        if (value == _endDate)
          return;

        _endDate = value;
        OnPropertyChanged(value, "EndDate");
      }
    }
    
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Criticality", Description = @"", Hint = @"The Criticality of the Alert.  Values include Critical, Warning and Informational.", ParentTable = @"")]
    [DisplayName("Criticality")]
    [Required(ErrorMessage = "Criticality is required")]
    public virtual PatientAlertCriticality? Criticality
    {
      get { return _criticality; }
      set
      {
        if (value == _criticality)
          return;

        _criticality = value;
        OnPropertyChanged(value, "Criticality");
      }
    }
    
    /// <summary>
    /// MaxLength(60) fails validation for a string of 61 or more characters and passes null, so an
    /// unset CreateUser is valid.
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
    
    /// <summary>
    /// DeleteUser and DeleteDate are independent values with no rule linking them; setting one does
    /// not set the other.
    /// </summary>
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
    /// RowVersion overrides a string property of EntityModelBase and is held as text. Its setter
    /// behaves like the others and notifies only when the text changes.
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
    /// UniqueNumber keeps no field of its own; both accessors go through PatientAlertId. Setting
    /// UniqueNumber to 42 runs the PatientAlertId setter, so the notification is raised under the
    /// name "PatientAlertId", not "UniqueNumber", and only if 42 differs from the current id.
    /// </summary>
    public override int? UniqueNumber
    {
      get
      {
        return PatientAlertId;
      }
      set
      {
        PatientAlertId = value;
      }
    }

    /// <summary>
    /// FriendlyName and EntityName are static and fixed, so they are read from the type and are the
    /// same for every instance. FriendlyName contains a space and EntityName does not.
    /// </summary>
    public static string FriendlyName{get{return "Patient Alert";}}
    public static string EntityName{get{return "PatientAlert";}}

  }

}
