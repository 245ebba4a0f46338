/*
 * Holds one local-inventory lot transaction as a bindable record. Each stored property keeps its
 * value in a private nullable field; on a real change the setter writes the field and calls the
 * inherited OnPropertyChanged with the new value and the property's name. Assigning an equal value
 * does nothing, so repeated writes cause no extra calls. DataAnnotations attributes make the
 * transaction date, quantity, lot id, description and type required and cap the length of the
 * description and the three user-name fields. PropertyDescription and DisplayName carry labels and
 * hints for other code to read, the inherited UniqueNumber is routed to the transaction id, and
 * two static names identify the entity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.ServiceModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Overrides RowVersion and UniqueNumber from EntityModelBase; the other properties are new and
    /// virtual, so a derived class that overrides a setter must keep the compare-then-notify steps
    /// or the inherited OnPropertyChanged is no longer called for that property.
    /// </summary>
    public class LITransactionModelBase : EntityModelBase
    {
        #region Declarations

        /// <summary>
        /// All backing fields start as null, so a fresh instance fails every Required check until
        /// the date, quantity, lot id, description and type are assigned; the medication fill,
        /// immunization, procedure and kit item fill ids may stay null.
        /// </summary>
        private int? _liTransactionId;
        private DateTime? _transactionDate;
        private decimal? _quantity;
        private int? _medicationFillId;
        private int? _liLotId;
        private string _description;
        private LITransactionType? _transactionType;
        private int? _immunizationId;
        private int? _procedureId;
        private int? _kitItemFillId;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        /// <summary>
        /// The row version is held as text and is only copied in and out here, never parsed.
        /// </summary>
        private string _rowVersion;
        #endregion

        #region Properties

        /// <summary>
        /// The unique number of a Transaction against a lot within Local Inventory.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "LI Transaction ID", Description = "", Hint = "The unique number of a Transaction against a lot within Local Inventory.", ParentTable = "")]
        [DisplayName("LI Transaction ID")]
        public virtual int? LiTransactionId
        {
            get { return _liTransactionId; }
            set
            {
                // This is a lifted comparison on int?: null against null counts as equal and skips
                // the notification, while null to 5 or 5 to null counts as a change.
                if (value != _liTransactionId)
                {
                    _liTransactionId = value;
                    // The field is written before the notification, so a handler that reads
                    // LiTransactionId during the call sees the new value.
                    OnPropertyChanged(value, nameof(LiTransactionId));
                }
            }
        }

        /// <summary>
        /// The date that the Transaction took place.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Transaction Date", Description = "", Hint = "The date that the Transaction took place.", ParentTable = "")]
        [DisplayName("Transaction Date")]
        [Required(ErrorMessage = "Transaction Date is required")]
        public virtual DateTime? TransactionDate
        {
            get { return _transactionDate; }
            set
            {
                // DateTime equality compares ticks only, so assigning the same clock time marked
                // Utc instead of Local is treated as no change and the old Kind is kept.
                if (value != _transactionDate)
                {
                    _transactionDate = value;
                    OnPropertyChanged(value, nameof(TransactionDate));
                }
            }
        }

        /// <summary>
        /// The number of units added or subtracted from Local Inventory Lot.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 11, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Quantity", Description = "", Hint = "The number of units added or subtracted from Local Inventory Lot.", ParentTable = "")]
        [DisplayName("Quantity")]
        [Required(ErrorMessage = "Quantity is required")]
        public virtual decimal? Quantity
        {
            // DataAnnotations validation checks only the Required attribute here; it rejects null
            // but accepts zero and negative values, and nothing in this class enforces the 11 and
            // 3 given to PropertyDescription.
            get { return _quantity; }
            set
            {
                // Decimal equality ignores trailing zeros: with 1.5 stored, assigning 1.500
                // compares equal, so the stored value keeps scale 1 and no notification is raised.
                if (value != _quantity)
                {
                    _quantity = value;
                    OnPropertyChanged(value, nameof(Quantity));
                }
            }
        }

        /// <summary>
        /// The unique number of the Medication Fill record that the Transaction is related to.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication Fill ID", Description = "", Hint = "The unique number of the Medication Fill record that the Transaction is related to.", ParentTable = "")]
        [DisplayName("Medication Fill ID")]
        public virtual int? MedicationFillId
        {
            get { return _medicationFillId; }
            set
            {
                if (value != _medicationFillId)
                {
                    _medicationFillId = value;
                    OnPropertyChanged(value, nameof(MedicationFillId));
                }
            }
        }

        /// <summary>
        /// The unique number of the Lot that the Transaction is related to.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot ID", Description = "", Hint = "The unique number of the Lot that the Transaction is related to.", ParentTable = "")]
        [DisplayName("Lot ID")]
        [Required(ErrorMessage = "Lot ID is required")]
        public virtual int? LiLotId
        {
            get { return _liLotId; }
            set
            {
                // Required on an int? rejects only null, so a lot id of 0 passes validation.
                if (value != _liLotId)
                {
                    _liLotId = value;
                    OnPropertyChanged(value, nameof(LiLotId));
                }
            }
        }

        /// <summary>
        /// The description of the Transaction.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The description of the Transaction.", ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(100, ErrorMessage = "Description exceeds maximum length of 100")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
        {
            // Required rejects null, empty and whitespace-only text by default, and MaxLength
            // rejects more than 100 characters, so a 101-character description fails while exactly
            // 100 passes.
            get { return _description; }
            set
            {
                // String != compares contents ordinally, so a case change such as "Dose" to "dose"
                // notifies, and null against an empty string also counts as a change.
                if (value != _description)
                {
                    _description = value;
                    OnPropertyChanged(value, nameof(Description));
                }
            }
        }

        /// <summary>
        /// The Type of the Local Inventory Transaction.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Transaction Type", Description = "", Hint = "The Type of the Local Inventory Transaction.", ParentTable = "")]
        [DisplayName("Transaction Type")]
        [Required(ErrorMessage = "Transaction Type is required")]
        public virtual LITransactionType? TransactionType
        {
            get { return _transactionType; }
            set
            {
                // Any value of the enum type is stored, including one cast from an undefined
                // number; only null fails the Required check.
                if (value != _transactionType)
                {
                    _transactionType = value;
                    OnPropertyChanged(value, nameof(TransactionType));
                }
            }
        }

        /// <summary>
        /// The unique number of the Immunization record that the Transaction is related to.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization ID", Description = "", Hint = "The unique number of the Immunization record that the Transaction is related to.", ParentTable = "")]
        [DisplayName("Immunization ID")]
        public virtual int? ImmunizationId
        {
            get { return _immunizationId; }
            set
            {
                // The medication fill, immunization, procedure and kit item fill ids are set
                // independently; this class neither requires exactly one of them nor clears the
                // others when one is set.
                if (value != _immunizationId)
                {
                    _immunizationId = value;
                    OnPropertyChanged(value, nameof(ImmunizationId));
                }
            }
        }

        /// <summary>
        /// The unique number of the Procedure record that the Transaction is related to.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Procedure ID", Description = "", Hint = "The unique number of the Procedure record that the Transaction is related to.", ParentTable = "")]
        [DisplayName("Procedure ID")]
        public virtual int? ProcedureId
        {
            get { return _procedureId; }
            set
            {
                if (value != _procedureId)
                {
                    _procedureId = value;
                    OnPropertyChanged(value, nameof(ProcedureId));
                }
            }
        }

        /// <summary>
        /// The unique number of the Kit Item Fill record that the Transaction is related to.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Item Fill Id", Description = "", Hint = "The unique number of the Kit Item Fill record that the Transaction is related to.", ParentTable = "")]
        [DisplayName("Kit Item Fill Id")]
        public virtual int? KitItemFillId
        {
            get { return _kitItemFillId; }
            set
            {
                if (value != _kitItemFillId)
                {
                    _kitItemFillId = value;
                    OnPropertyChanged(value, nameof(KitItemFillId));
                }
            }
        }

        /// <summary>
        /// This field stores the user who appended the record to the database.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                // MaxLength lets null pass, so an unset user name is valid; a 61-character name
                // fails validation but is still stored by this setter, because the setter does not
                // run validation.
                if (value != _createUser)
                {
                    _createUser = value;
                    OnPropertyChanged(value, nameof(CreateUser));
                }
            }
        }

        /// <summary>
        /// This field stores the date that the master append took place.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // The audit dates carry no Required or range attribute, so any DateTime, including
                // DateTime.MinValue, is accepted.
                if (value != _createDate)
                {
                    _createDate = value;
                    OnPropertyChanged(value, nameof(CreateDate));
                }
            }
        }

        /// <summary>
        /// This field stores the user who last updated a master record.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value != _updateUser)
                {
                    _updateUser = value;
                    OnPropertyChanged(value, nameof(UpdateUser));
                }
            }
        }

        /// <summary>
        /// This field stores the date that the last master update took place.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                // UpdateDate uses the same ticks-only comparison as TransactionDate, so a
                // difference only in Kind is not recorded.
                if (value != _updateDate)
                {
                    _updateDate = value;
                    OnPropertyChanged(value, nameof(UpdateDate));
                }
            }
        }

        /// <summary>
        /// This field stores the user that deleted the transaction.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value != _deleteUser)
                {
                    _deleteUser = value;
                    OnPropertyChanged(value, nameof(DeleteUser));
                }
            }
        }

        /// <summary>
        /// This field stores the date that the Transaction was deleted.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                // DeleteDate and DeleteUser are separate properties; setting one does not set or
                // clear the other.
                if (value != _deleteDate)
                {
                    _deleteDate = value;
                    OnPropertyChanged(value, nameof(DeleteDate));
                }
            }
        }

        /// <summary>
        /// This field prevents data integrity issues and should not be used in the UI layer.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // The row version is compared by content; because this overrides the base
                // property, code holding the object as EntityModelBase reads and writes this same
                // field.
                if (value != _rowVersion)
                {
                    _rowVersion = value;
                    OnPropertyChanged(value, nameof(RowVersion));
                }
            }
        }

        #endregion

        #region Base Overrides

        /// <summary>
        /// Maps the base class's generic identifier onto the transaction id, so shared code can
        /// read or assign it without knowing this type.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return LiTransactionId; }
            // Writing goes through the LiTransactionId setter, so the notification carries the
            // name LiTransactionId rather than UniqueNumber, and an equal value raises none.
            set { LiTransactionId = value; }
        }

        /// <summary>
        /// These names are static, so they are read from the type rather than from an instance and
        /// cannot be overridden; a derived class can only hide them with its own static member.
        /// </summary>
        public static string FriendlyName => "Transaction";
        public static string EntityName => "LITransaction";
        #endregion
    }
}
