/*
 * Holds one medication row for display as virtual properties over ModelBase. The row covers the
 * order and patient identifiers, drug name, order, start and stop dates, prescriber, instructions,
 * quantities, refill count and several enum classifications. Every setter follows one pattern:
 * return early when the new value equals the backing field, otherwise write the field and call the
 * inherited OnPropertyChanged with the new value. Four properties carry DataAnnotations Required:
 * MedicationId, PatientId, OrderDate and Quantity. Because their types are nullable, they can hold
 * null in the model but fail validation while null. No property reads or changes another, so they
 * can be filled in any order.
 */
namespace TorsaNia.UI.Code.Data {
    ///  <summary>
    ///  No summary available for entity Medication
    ///  </summary>
    public class MedicationViewModelBase : ModelBase {
        private int? _medicationId;
        private int? _patientId;
        private string _description;
        private System.DateTime? _orderDate;
        private string _prescribingProvider;
        private string _sig;
        private decimal? _quantity;
        private System.DateTime? _startDate;
        private System.DateTime? _stopDate;
        /// <summary>
        /// Unlike most fields here this bool is not nullable, so an unset row reads as false rather
        /// than unknown.
        /// </summary>
        private bool _isCurrent;
        private MedicationType? _medicationType;
        /// <summary>
        /// Not nullable either, so before assignment it holds the enum's zero value, which cannot
        /// be told apart from an explicit assignment of that member.
        /// </summary>
        private MedicationEntityType _entityType;
        private OutsideMedicationType? _outsideMedicationType;
        private MedicationStatus? _medStatus;
        private decimal? _refillsRemaining;
        private decimal? _quantityRemaining;

        ///  <summary>
        ///  The unique number of the Medication Order.
        ///  </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication ID", Description = "The unique number of the Medication Order.", Hint = "The unique number of the Medication Order.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Medication ID")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Medication ID is required")]
        public virtual int? MedicationId {
            get {
                return _medicationId;
            }
            set {
                // Required on an int? only rejects null. An id of 0 or a negative id is a value
                // and passes the Required check.
                if (value == _medicationId)
                    return;

                _medicationId = value;
                // The field is written before notifying, so a handler reading MedicationId back
                // during the call gets the new id.
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  The unique number of the Patient that the Medication is associated with.
        ///  </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient ID", Description = "The unique number of the Patient that the Medication is associated with.", Hint = "The unique number of the Patient that the Medication is associated with.", ParentTable = "PATIENT")]
        [System.ComponentModel.DisplayName("Patient ID")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient ID is required")]
        public virtual int? PatientId {
            get {
                return _patientId;
            }
            set {
                // The setter does not look the id up against any patient; any int, including one
                // that matches no record, is stored and notified.
                if (value == _patientId)
                    return;

                _patientId = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  The name of the prescribed drug.
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "The name of the prescribed drug.", Hint = "The name of the prescribed drug.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Name")]
        public virtual string Description {
            get {
                return _description;
            }
            set {
                // String equality is by content, so reassigning the same drug name from a fresh
                // string instance raises nothing.
                if (value == _description)
                    return;

                _description = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  The date that the Medication was ordered.
        ///  </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Order Date", Description = "The date that the Medication was ordered.", Hint = "The date that the Medication was ordered.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Order Date")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Order Date is required")]
        public virtual System.DateTime? OrderDate {
            get {
                return _orderDate;
            }
            set {
                // DateTime equality compares ticks only and ignores Kind. Assigning a Utc value
                // over a Local one with identical ticks returns here, and the stored value keeps
                // its old Kind. Null against null is also equal and skipped.
                if (value == _orderDate)
                    return;

                _orderDate = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  The provider who prescibed the medication.
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Prescribing Provider", Description = "The provider who prescibed the medication.", Hint = "The provider who prescibed the medication.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Prescribing Provider")]
        public virtual string PrescribingProvider {
            get {
                return _prescribingProvider;
            }
            set {
                // No DataAnnotations length attribute is applied here, so a provider name of any
                // length is stored and passes validation.
                if (value == _prescribingProvider)
                    return;

                _prescribingProvider = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  The instructions for the patient.
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sig", Description = "The instructions for the patient.", Hint = "The instructions for the patient.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Sig")]
        public virtual string Sig {
            get {
                return _sig;
            }
            set {
                // The instruction text is stored exactly as given, with no trimming or length
                // check, and equal text raises nothing.
                if (value == _sig)
                    return;

                _sig = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  The quantity for the Medication ordered.
        ///  </summary>
        [PropertyDescription(Required = true, MaxLength = 8, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Quantity", Description = "The quantity for the Medication ordered.", Hint = "The quantity for the Medication ordered.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Quantity")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Quantity is required")]
        public virtual decimal? Quantity {
            get {
                return _quantity;
            }
            set {
                // Decimal equality ignores scale. With 2.5 stored, assigning 2.50m compares equal
                // and returns, so the field keeps scale 1 and a bound view still shows 2.5.
                // Required rejects only null, so a quantity of 0 passes.
                if (value == _quantity)
                    return;

                _quantity = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  The date the patient started taking the medication.
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Start Date", Description = "The date the patient started taking the medication.", Hint = "The date the patient started taking the medication.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Start Date")]
        public virtual System.DateTime? StartDate {
            get {
                return _startDate;
            }
            set {
                // The setter does not compare against StopDate; a start date later than the stop
                // date is stored and notified as given.
                if (value == _startDate)
                    return;

                _startDate = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  The date the patient stopped taking the medication.
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Stop Date", Description = "The date the patient stopped taking the medication.", Hint = "The date the patient stopped taking the medication.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Stop Date")]
        public virtual System.DateTime? StopDate {
            get {
                return _stopDate;
            }
            set {
                // Clearing the stop date to null is a change only when a date was stored; null
                // over null returns here.
                if (value == _stopDate)
                    return;

                _stopDate = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  When true the medication is current
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Current", Description = "", Hint = "When true the medication is current", ParentTable = "")]
        [System.ComponentModel.DisplayName("Is Current")]
        public virtual bool IsCurrent {
            get {
                return _isCurrent;
            }
            set {
                // IsCurrent is set independently of StopDate and MedStatus; nothing here keeps
                // them consistent.
                if (value == _isCurrent)
                    return;

                _isCurrent = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  No summary available for property Medication.MedicationType
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication Type", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Medication Type")]
        public virtual MedicationType? MedicationType {
            get {
                return _medicationType;
            }
            set {
                // The property name matches its enum type name. The nullable enum compares by
                // underlying value, and null means no type has been assigned.
                if (value == _medicationType)
                    return;

                _medicationType = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  No summary available for property Medication.EntityType
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication Entity Type", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Medication Entity Type")]
        public virtual MedicationEntityType EntityType {
            get {
                return _entityType;
            }
            set {
                // Because the type is not nullable, EntityType cannot be cleared; the closest to
                // unset is the enum's zero member, which is also its starting value.
                if (value == _entityType)
                    return;

                _entityType = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  No summary available for property Medication.OutsideMedicationType
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outside Medication Type", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Outside Medication Type")]
        public virtual OutsideMedicationType? OutsideMedicationType {
            get {
                return _outsideMedicationType;
            }
            set {
                // Null and any member are unequal, so moving between no outside type and a defined
                // one always stores and notifies.
                if (value == _outsideMedicationType)
                    return;

                _outsideMedicationType = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  No summary available for property Medication.MedStatus
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication Status", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Medication Status")]
        public virtual MedicationStatus? MedStatus {
            get {
                return _medStatus;
            }
            set {
                // The nullable status follows the same rule: null over null is skipped, and any
                // change between null and a member notifies.
                if (value == _medStatus)
                    return;

                _medStatus = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  No summary available for property Medication.RefillsRemaining
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Refills Remaining", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Refills Remaining")]
        public virtual decimal? RefillsRemaining {
            get {
                return _refillsRemaining;
            }
            set {
                // The count is a decimal with no range check, so a fractional or negative value
                // such as 1.5 or -1 is stored as given. As with Quantity, 1 and 1.0 compare equal
                // and the second assignment is skipped.
                if (value == _refillsRemaining)
                    return;

                _refillsRemaining = value;
                OnPropertyChanged(value);
            }
        }

        ///  <summary>
        ///  No summary available for property Medication.QuantityRemaining
        ///  </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Quantity Remaining", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Quantity Remaining")]
        public virtual decimal? QuantityRemaining {
            get {
                return _quantityRemaining;
            }
            set {
                // QuantityRemaining is not derived from Quantity or refills. It is whatever the
                // caller assigns, so it can exceed Quantity without any check here.
                if (value == _quantityRemaining)
                    return;

                _quantityRemaining = value;
                OnPropertyChanged(value);
            }
        }
        
    }
}
