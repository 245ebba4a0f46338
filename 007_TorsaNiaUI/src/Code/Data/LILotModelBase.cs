/*
 * Holds one inventory lot as an editable entity: its id, its clinical code, starting and remaining
 * unit counts, receipt and expiry dates, supplier, lot numbers, cost, location, active flag, and
 * create, update and delete audit stamps. Each of these properties follows one pattern: a private
 * nullable field, a virtual getter, and a setter that returns early on an equal value and
 * otherwise stores the value and calls OnPropertyChanged with it. DataAnnotations attributes drive
 * validation, and the PropertyDescription attribute carries label, hint and size data alongside
 * them. UniqueNumber, RowVersion and the static FriendlyName and EntityName connect the lot to the
 * members it inherits from EntityModelBase.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
namespace TorsaNia.UI.Code.Data
{
    public class LILotModelBase : EntityModelBase
    {
        /// <summary>
        /// The alternate lot number is optional: null passes validation, and MaxLength(100) rejects
        /// only strings longer than 100 characters, such as one of 101.
        /// </summary>
        private string _alternateLotNumber;
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Alternate Lot Number", Description = "", Hint = "The Alternate Medication Lot number.", ParentTable = "")]
        [DisplayName("Alternate Lot Number")]
        [MaxLength(100, ErrorMessage = "Alternate Lot Number exceeds maximum length of 100")]
        public virtual string AlternateLotNumber
        {
            get    { return this._alternateLotNumber; }
            set
            {
                // String == compares contents ordinally, so assigning an equal but separate string
                // instance raises no change, while a case change such as "abc" to "ABC" does.
                if (value == this._alternateLotNumber)
                    return;

                this._alternateLotNumber = value;
                OnPropertyChanged(value);
            }
        }

        private decimal? _startingUnits;
        /// <summary>
        /// Starting and remaining units are independent fields. Nothing in this class ties
        /// RemainingUnits to StartingUnits or keeps it at or below StartingUnits.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 11, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Starting Units", Description = "", Hint = "The starting number of units when a Lot is initially entered.", ParentTable = "")]
        [DisplayName("Starting Units")]
        [Required(ErrorMessage = "Starting Units is required")]
        public virtual decimal? StartingUnits
        {
            get    { return this._startingUnits; }
            set
            {
                // Decimal equality ignores scale, so assigning 10.000 over 10 is skipped and the
                // stored value keeps its earlier scale.
                if (value == this._startingUnits)
                    return;

                this._startingUnits = value;
                OnPropertyChanged(value);
            }
        }

        private int? _liLotId;
        /// <summary>
        /// LiLotId is not Required, so a lot whose id is still null validates. UniqueNumber reads
        /// and writes through this property.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "LI Lot ID", Description = "", Hint = "The unique number of the Lot.", ParentTable = "")]
        [DisplayName("LI Lot ID")]
        public virtual int? LiLotId
        {
            get    { return this._liLotId; }
            set
            {
                if (value == this._liLotId)
                    return;

                this._liLotId = value;
                OnPropertyChanged(value);
            }
        }

        private int? _clinicalCodeId;
        /// <summary>
        /// Required only rejects null here; with no range attribute, any int, including 0 or a
        /// negative id, passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code", Description = "", Hint = "The Clinical Code that the Lot is associated with.", ParentTable = "")]
        [DisplayName("Clinical Code")]
        [Required(ErrorMessage = "Clinical Code is required")]
        public virtual int? ClinicalCodeId
        {
            get    { return this._clinicalCodeId; }
            set
            {
                // Setting the same code id twice in a row raises one notification, not two.
                if (value == this._clinicalCodeId)
                    return;

                this._clinicalCodeId = value;
                OnPropertyChanged(value);
            }
        }

        private decimal? _remainingUnits;
        /// <summary>
        /// RemainingUnits carries the same PropertyDescription sizes as StartingUnits. No attribute
        /// on it rejects a negative value such as -1.5.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 11, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Remaining Units", Description = "", Hint = "The number of units remaining for a Lot.", ParentTable = "")]
        [DisplayName("Remaining Units")]
        [Required(ErrorMessage = "Remaining Units is required")]
        public virtual decimal? RemainingUnits
        {
            get    { return this._remainingUnits; }
            set
            {
                // Only a changed count is stored and announced, so decrementing by 0 leaves the
                // lot untouched.
                if (value == this._remainingUnits)
                    return;

                this._remainingUnits = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _dateReceived;
        /// <summary>
        /// DateReceived is tagged LogicalFieldType.DateOnly, while ExpirationDate below uses None.
        /// The setter does not truncate the time part, so a value with a time of day is stored as
        /// given.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Received", Description = "", Hint = "The date that the Lot was received.", ParentTable = "")]
        [DisplayName("Received")]
        [Required(ErrorMessage = "Received is required")]
        public virtual DateTime? DateReceived
        {
            get    { return this._dateReceived; }
            set
            {
                // DateTime == compares ticks and ignores Kind, so the same clock time in Utc and
                // in Local counts as equal and is not stored.
                if (value == this._dateReceived)
                    return;

                this._dateReceived = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _expirationDate;
        /// <summary>
        /// No attribute compares ExpirationDate with DateReceived, so an expiry earlier than the
        /// receipt date still validates.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expires", Description = "", Hint = "The Expiration date for the the Lot.", ParentTable = "")]
        [DisplayName("Expires")]
        [Required(ErrorMessage = "Expires is required")]
        public virtual DateTime? ExpirationDate
        {
            get    { return this._expirationDate; }
            set
            {
                // Both null means equal, so clearing an already-empty expiry raises nothing.
                if (value == this._expirationDate)
                    return;

                this._expirationDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _supplier;
        /// <summary>
        /// Required on a string rejects null, "" and whitespace-only text such as "  ", because
        /// RequiredAttribute disallows empty strings by default.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Supplier", Description = "", Hint = "The Supplier for the Lot.", ParentTable = "")]
        [DisplayName("Supplier")]
        [MaxLength(100, ErrorMessage = "Supplier exceeds maximum length of 100")]
        [Required(ErrorMessage = "Supplier is required")]
        public virtual string Supplier
        {
            get    { return this._supplier; }
            set
            {
                if (value == this._supplier)
                    return;

                this._supplier = value;
                OnPropertyChanged(value);
            }
        }

        private string _lotNumber;
        /// <summary>
        /// Both checks apply: "" fails Required, and a 101-character value fails MaxLength(100).
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot Number", Description = "", Hint = "The Lot number.", ParentTable = "")]
        [DisplayName("Lot Number")]
        [MaxLength(100, ErrorMessage = "Lot Number exceeds maximum length of 100")]
        [Required(ErrorMessage = "Lot Number is required")]
        public virtual string LotNumber
        {
            get    { return this._lotNumber; }
            set
            {
                if (value == this._lotNumber)
                    return;

                this._lotNumber = value;
                OnPropertyChanged(value);
            }
        }

        private int? _immFundingSourceId;
        /// <summary>
        /// The funding source is optional and has no range attribute, so null or any int passes
        /// validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Imm Funding Source Id", Description = "", Hint = "The default Immunization Funding Source for the Immunization Lot.", ParentTable = "")]
        [DisplayName("Imm Funding Source Id")]
        public virtual int? ImmFundingSourceId
        {
            get    { return this._immFundingSourceId; }
            set
            {
                if (value == this._immFundingSourceId)
                    return;

                this._immFundingSourceId = value;
                OnPropertyChanged(value);
            }
        }

        private string _note;
        /// <summary>
        /// Note has no MaxLength attribute, so text of any length passes validation here.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Lot.", ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get    { return this._note; }
            set
            {
                if (value == this._note)
                    return;

                this._note = value;
                OnPropertyChanged(value);
            }
        }

        private string _barcode;
        /// <summary>
        /// Barcode is optional: null and "" both pass validation, and only strings longer than 100
        /// characters fail.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Barcode", Description = "", Hint = "A Barcode related to the Lot.", ParentTable = "")]
        [DisplayName("Barcode")]
        [MaxLength(100, ErrorMessage = "Barcode exceeds maximum length of 100")]
        public virtual string Barcode
        {
            get    { return this._barcode; }
            set
            {
                if (value == this._barcode)
                    return;

                this._barcode = value;
                OnPropertyChanged(value);
            }
        }

        private decimal? _cost;
        /// <summary>
        /// Cost is tagged LogicalFieldType.Money with Scale 2, but the setter stores the decimal as
        /// given, so 1.999 is kept unrounded.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 11, Scale = 2, LogicalFieldType = LogicalFieldType.Money, Label = "Cost", Description = "", Hint = "The Cost of the Lot.", ParentTable = "")]
        [DisplayName("Cost")]
        public virtual decimal? Cost
        {
            get    { return this._cost; }
            set
            {
                if (value == this._cost)
                    return;

                this._cost = value;
                OnPropertyChanged(value);
            }
        }

        private bool? _active;
        /// <summary>
        /// Active is a nullable bool marked Required, so it must be set explicitly to true or
        /// false; null fails validation.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Lot is active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get    { return this._active; }
            set
            {
                if (value == this._active)
                    return;

                this._active = value;
                OnPropertyChanged(value);
            }
        }

        private int? _inventoryLocationId;
        /// <summary>
        /// The location is optional: a lot with a null InventoryLocationId validates.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Location", Description = "", Hint = "The Location of the Lot.", ParentTable = "")]
        [DisplayName("Location")]
        public virtual int? InventoryLocationId
        {
            get    { return this._inventoryLocationId; }
            set
            {
                // Moving a lot to the location it already has is skipped without notification.
                if (value == this._inventoryLocationId)
                    return;

                this._inventoryLocationId = value;
                OnPropertyChanged(value);
            }
        }

        private string _createUser;
        /// <summary>
        /// The audit stamps are all optional. The only validation on them is MaxLength(60) on the
        /// three user names, and nothing in this class fills them in.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get    { return this._createUser; }
            set
            {
                if (value == this._createUser)
                    return;

                this._createUser = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _createDate;
        /// <summary>
        /// The create, update and delete dates carry no validation attributes, so any DateTime or
        /// null is accepted.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get    { return this._createDate; }
            set
            {
                // As with the other dates, equality ignores Kind, so a value that differs only in
                // Kind is dropped.
                if (value == this._createDate)
                    return;

                this._createDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _updateUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get    { return this._updateUser; }
            set
            {
                if (value == this._updateUser)
                    return;

                this._updateUser = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _updateDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get    { return this._updateDate; }
            set
            {
                if (value == this._updateDate)
                    return;

                this._updateDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _deleteUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get    { return this._deleteUser; }
            set
            {
                if (value == this._deleteUser)
                    return;

                this._deleteUser = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _deleteDate;
        /// <summary>
        /// A null DeleteDate passes validation like any other value. Nothing in this class links it
        /// to DeleteUser.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get    { return this._deleteDate; }
            set
            {
                if (value == this._deleteDate)
                    return;

                this._deleteDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _rowVersion;
        /// <summary>
        /// RowVersion overrides the base member with its own backing field, so reads and writes
        /// through an EntityModelBase reference land on this field.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get    { return this._rowVersion; }
            set
            {
                // An identical version string is not re-stored or announced.
                if (value == this._rowVersion)
                    return;

                this._rowVersion = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// UniqueNumber holds no state of its own and forwards to LiLotId. For example,
        /// UniqueNumber = 42 runs the LiLotId setter with its equality check and notification, and
        /// LiLotId then reads 42.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return this.LiLotId; }
            set { this.LiLotId = value; }
        }

        /// <summary>
        /// Static, so it is read through the type: LILotModelBase.FriendlyName always returns
        /// "Lot".
        /// </summary>
        public static string FriendlyName
        {  
            get { return "Lot"; } 
        }

        /// <summary>
        /// Being static, EntityName cannot be overridden; a subclass can only hide it. Code that
        /// reads it through LILotModelBase always gets "LILot".
        /// </summary>
        public static string EntityName
        {
            get { return "LILot"; }
        }
    }
}
