/*
 * Holds a patient id and a display name, each with change notification. Each setter returns early
 * when the value equals the stored one; otherwise it stores the value and calls OnPropertyChanged
 * from ModelBase with the value and the property name.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;
using TorsaNia.Shared;
using System.Security.Cryptography.X509Certificates;
namespace TorsaNia.UI.Code.Data
{
  public class PatientRestrictedAccessCheckModelBase : ModelBase
  {
    public PatientRestrictedAccessCheckModelBase() : base() { }

    /// <summary>
    /// Neither property carries a DataAnnotations rule, so both may be null and any values pass
    /// validation.
    /// </summary>
    private int? _patientId;
    private string _displayName;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient Id", Description = @"", Hint = @"", ParentTable = @"")]
    [DisplayName("Patient Id")]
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
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Name of Patient", Description = @"", Hint = @"", ParentTable = @"")]
    [DisplayName("Name of Patient")]
    public virtual string DisplayName
    {
      get { return _displayName; }
      set
      {
        if (value == _displayName)
          return;

        _displayName = value;
        OnPropertyChanged(value, "DisplayName");
      }
    }
  }

}
