/*
 * Carries the arguments for looking up one patient's addresses: a required patient id and an
 * optional page and page size. Each property uses the same guarded setter, so OnPropertyChanged is
 * called only when the new value differs from the stored one.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data {
  public class PatientAddressSearchArgsModelBase : ModelBase {
    
    private int? _patientId;
    private int? _page;
    private int? _pageSize;
    
    [PropertyDescription(Required = true,MaxLength = 9,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Patient ID",Description = @"Dravivel ID number of the Patient.",Hint = @"Dravivel ID number of the Patient.",ParentTable = @"PATIENT")]
    [DisplayName("Patient ID")]
    [Required(ErrorMessage = "Patient ID is required")]
    public virtual int? PatientId {
      get => _patientId;
      set {
        if (value == _patientId) return;
        _patientId = value;
        OnPropertyChanged(value);
      }
    }

    /// <summary>
    /// Page and PageSize have no range or Required attributes, so null, 0 and negative numbers all
    /// pass validation; only a null PatientId fails it.
    /// </summary>
    [PropertyDescription(Required = false,MaxLength = 0,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Page",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("Page")]
    public virtual int? Page {
      get => _page;
      set {
        if (value == _page) return;
        _page = value;
        OnPropertyChanged(value);
      }
    }

    [PropertyDescription(Required = false,MaxLength = 0,Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Page Size",Description = @"",Hint = @"",ParentTable = @"")]
    [DisplayName("Page Size")]
    public virtual int? PageSize {
      get => _pageSize;
      set {
        if (value == _pageSize) return;
        _pageSize = value;
        OnPropertyChanged(value);
      }
    }
  }
}
