/*
 * Carries the inputs of a denial as change-notifying properties over ModelBase: an optional
 * renewal id, an optional reason and a short note. Each setter skips a value equal to the stored
 * one; otherwise it stores the value and then calls OnPropertyChanged with it. The note also
 * carries a 70-character data-annotation limit, which only a validator checks.
 */
namespace TorsaNia.UI.Code.Data {
    ///  <summary>
    ///  No summary available for entity Deny
    ///  </summary>
    public class DenyModelBase : ModelBase {
        private int? _dradaraRenewalId;
        private DradaraDenialReasonVTwo? _denialReasonVTwo;
        private string _denialNote;

        ///  <summary>
        ///  No summary available for property Deny.DradaraRenewalId
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dradara Renewal Id", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Dradara Renewal Id")]
        public virtual int? DradaraRenewalId {
            get {
                return _dradaraRenewalId;
            }
            set {
                // Lifted == on int? treats null against null as equal and skips it. Null against 0
                // is not equal, so clearing an id of 0 to null still stores and notifies.
                if (value == _dradaraRenewalId)
                    return;

                _dradaraRenewalId = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  No summary available for property Deny.DenialReasonVTwo
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Reason")]
        public virtual DradaraDenialReasonVTwo? DenialReasonVTwo {
            get {
                return _denialReasonVTwo;
            }
            set {
                // The nullable enum compares the same way. A numeric value cast to the enum that
                // names no member is stored and notified like any other.
                if (value == _denialReasonVTwo)
                    return;

                _denialReasonVTwo = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  Denial Note.
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 70, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Denial Note", Description = "Denial Note.", Hint = "Denial Note.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Denial Note")]
        [System.ComponentModel.DataAnnotations.MaxLength(70, ErrorMessage = "Denial Note exceeds maximum length of 70")]
        public virtual string DenialNote {
            get {
                return _denialNote;
            }
            set {
                // The setter does not check length: a 71-character note is stored and notified,
                // and only DataAnnotations validation reports it. A null note passes the MaxLength
                // check.
                if (value == _denialNote)
                    return;

                _denialNote = value;
                OnPropertyChanged(value);
            }
        }
        
    }
}
