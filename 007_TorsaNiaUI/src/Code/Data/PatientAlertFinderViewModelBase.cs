/*
 * Holds a flat set of patient alert values, together with a phone number, a tag string and an
 * email address, for binding in the UI. Every property follows one pattern: a private backing
 * field, a getter that returns it, and a setter that passes a new value and the property's name to
 * OnPropertyChanged from ModelBase. The setter skips both the store and the call when the value is
 * unchanged. The attributes carry labels, hints and DataAnnotations rules that a validator or form
 * builder can read. The setters themselves accept any value, including ones those rules reject.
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
  /// Derives from ModelBase rather than EntityModelBase, so, unlike the entity classes beside it,
  /// it has no RowVersion or UniqueNumber override and no static FriendlyName or EntityName.
  /// </summary>
  public class PatientAlertFinderViewModelBase : ModelBase
  {
    public PatientAlertFinderViewModelBase() : base() { }

    /// <summary>
    /// Backing fields start as null, except _isCalculated, which starts as false; a property read
    /// before any set returns these defaults.
    /// </summary>
    private string _patientPhone;
    private int? _patientAlertId;
    private int? _patientId;
    private PatientAlertType? _alertType;
    private string _alert;
    private int? _patientAlertTagId;
    private DateTime? _startDate;
    private DateTime? _endDate;
    private PatientAlertCriticality? _criticality;
    private bool _isCalculated;
    private string _tag;
    private string _emailAddress;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Phone", Description = @"", Hint = @"Primary Phone Number.", ParentTable = @"")]
    [DisplayName("Phone")]
    public virtual string PatientPhone
    {
      get { return _patientPhone; }
      set
      {
        // The early return on an equal value means OnPropertyChanged runs only on a real change,
        // so assigning the same phone string twice notifies once. String == compares content, so a
        // different instance with the same characters also counts as unchanged.
        if (value == _patientPhone)
          return;

        _patientPhone = value;
        OnPropertyChanged(value, "PatientPhone");
      }
    }
    
    /// <summary>
    /// Because of the Required attribute, DataAnnotations validation reports an error while
    /// PatientAlertId is null. A value of 0 passes, since Required only checks a nullable int for
    /// null.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient Alert ID", Description = @"Unique Number for the Patient Alert.", Hint = @"Unique Number for the Patient Alert.", ParentTable = @"")]
    [DisplayName("Patient Alert ID")]
    [Required(ErrorMessage = "Patient Alert ID is required")]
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
    /// Same Required rule as PatientAlertId: null fails validation and any number passes. The
    /// MaxLength of 9 in PropertyDescription is not a DataAnnotations check, and the setter does
    /// not enforce it.
    /// </summary>
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient ID", Description = @"DraviVel unique number for the Patient.", Hint = @"DraviVel unique number for the Patient.", ParentTable = @"")]
    [DisplayName("Patient ID")]
    [Required(ErrorMessage = "Patient ID is required")]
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
    
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Alert Type", Description = @"Type of Alert  - predefined list including Scheduling, Billing, Patient, Invoice. ", Hint = @"Type of Alert  - predefined list.", ParentTable = @"")]
    [DisplayName("Alert Type")]
    [Required(ErrorMessage = "Alert Type is required")]
    public virtual PatientAlertType? AlertType
    {
      get { return _alertType; }
      set
      {
        // Comparison of nullable enums is lifted: null equals null, so clearing an already empty
        // AlertType raises no notification, while null against any member counts as a change.
        if (value == _alertType)
          return;

        _alertType = value;
        OnPropertyChanged(value, "AlertType");
      }
    }
    
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Alert", Description = @"Alert Detail.", Hint = @"Alert Detail.", ParentTable = @"")]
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
    
    [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Alert Tag", Description = @"The Institution defined Patient Alert Tag.", Hint = @"The Institution defined Patient Alert Tag.", ParentTable = @"")]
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
    
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Start Date", Description = @"Date at which the alert is in effect.", Hint = @"Date at which the alert is in effect.", ParentTable = @"")]
    [DisplayName("Start Date")]
    public virtual DateTime? StartDate
    {
      get { return _startDate; }
      set
      {
        // DateTime equality compares ticks only. A value for the same instant but with a different
        // Kind is therefore treated as unchanged and is not stored.
        if (value == _startDate)
          return;

        _startDate = value;
        OnPropertyChanged(value, "StartDate");
      }
    }
    
    [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Stop Date", Description = @"Date at which the alert expires.", Hint = @"Date at which the alert expires.", ParentTable = @"")]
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
    
    [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Criticality", Description = @"An Enum that denotes the critical nature of the Alert.  Values include Critical, Warning and Informational.", Hint = @"An Enum that denotes the critical nature of the Alert.  Values include Critical, Warning and Informational.", ParentTable = @"")]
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
    /// IsCalculated is a plain bool, so it can never be null. On a new instance, setting it to
    /// false does nothing, and the first notification comes from setting it to true.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"IsCalculated", Description = @"", Hint = @"", ParentTable = @"")]
    [DisplayName("IsCalculated")]
    public virtual bool IsCalculated
    {
      get { return _isCalculated; }
      set
      {
        if (value == _isCalculated)
          return;

        _isCalculated = value;
        OnPropertyChanged(value, "IsCalculated");
      }
    }
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Tag", Description = @"", Hint = @"", ParentTable = @"")]
    [DisplayName("Tag")]
    public virtual string Tag
    {
      get { return _tag; }
      set
      {
        // Tag is free text with no DataAnnotations MaxLength attribute, so no length limit applies
        // to it in this class.
        if (value == _tag)
          return;

        _tag = value;
        OnPropertyChanged(value, "Tag");
      }
    }
    
    /// <summary>
    /// No DataAnnotations rule is attached to EmailAddress, so neither its format nor its length is
    /// checked when this model is validated.
    /// </summary>
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Email", Description = @"", Hint = @"", ParentTable = @"")]
    [DisplayName("Email")]
    public virtual string EmailAddress
    {
      get { return _emailAddress; }
      set
      {
        if (value == _emailAddress)
          return;

        _emailAddress = value;
        OnPropertyChanged(value, "EmailAddress");
      }
    }
  }

}
