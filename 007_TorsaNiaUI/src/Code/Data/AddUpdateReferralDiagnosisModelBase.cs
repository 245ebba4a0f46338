/*
 * Holds the two values needed to add or update a referral diagnosis, a diagnostic code ID and a
 * sequence, as nullable integers on a ModelBase. Each setter returns early on an equal value and
 * otherwise stores it and passes it to OnPropertyChanged. Both properties carry Required, so a
 * null value fails DataAnnotations validation.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data;

public class AddUpdateReferralDiagnosisModelBase : ModelBase
{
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
            // Nullable comparison treats null == null as equal, so clearing an already empty value
            // returns early without calling OnPropertyChanged, while going from 3 to null counts
            // as a change.
            if (value == _diagnosticCodeId)
            {
                return;
            }
            
            _diagnosticCodeId = value;
            OnPropertyChanged(value);
        }
    }

    private int? _sequence;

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
}
