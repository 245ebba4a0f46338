/*
 * Models one order row for a whiteboard view: id, type discriminator, encounter, description,
 * collect date, interface id, remaining quantity, filled flag, whiteboard status and a local
 * inventory flag. Each setter stores a value and raises a change notification through the base
 * class only when it differs from the current one. Unlike the entity models, it derives from
 * ModelBase and has no row version or UniqueNumber alias. It carries no data annotation
 * attributes, so annotation validation has nothing here to reject.
 */
using System;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    public class WhiteboardOrderModelBase : ModelBase
    {
        #region Properties

        /// <summary>
        /// Nullable id: null means no id has been set, and setting null again raises nothing
        /// because lifted comparison treats two nulls as equal.
        /// </summary>
        private int? _id;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "ID", Description = "", Hint = "The unique identifier for the order.", ParentTable = "")]
        [DisplayName("ID")]
        public virtual int? Id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyChanged(value, "Id");
                }
            }
        }

        /// <summary>
        /// A plain string with no length or value check. Inequality compares text, so reassigning
        /// equal text does nothing.
        /// </summary>
        private string _typeDiscrim;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Type Discriminator", Description = "", Hint = "The type discriminator for the order.", ParentTable = "")]
        [DisplayName("Type Discriminator")]
        public virtual string TypeDiscrim
        {
            get { return _typeDiscrim; }
            set
            {
                if (_typeDiscrim != value)
                {
                    _typeDiscrim = value;
                    OnPropertyChanged(value, "TypeDiscrim");
                }
            }
        }

        private int? _encounterId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter ID", Description = "", Hint = "The ID of the encounter associated with the order.", ParentTable = "")]
        [DisplayName("Encounter ID")]
        public virtual int? EncounterId
        {
            get { return _encounterId; }
            set
            {
                if (_encounterId != value)
                {
                    _encounterId = value;
                    OnPropertyChanged(value, "EncounterId");
                }
            }
        }

        private string _description;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The description of the order.", ParentTable = "")]
        [DisplayName("Description")]
        public virtual string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged(value, "Description");
                }
            }
        }

        /// <summary>
        /// DateTime? comparison ignores Kind, so changing only the Kind of an equal instant leaves
        /// the setter silent.
        /// </summary>
        private DateTime? _collectDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Collect Date", Description = "", Hint = "The date the order was collected.", ParentTable = "")]
        [DisplayName("Collect Date")]
        public virtual DateTime? CollectDate
        {
            get { return _collectDate; }
            set
            {
                if (_collectDate != value)
                {
                    _collectDate = value;
                    OnPropertyChanged(value, "CollectDate");
                }
            }
        }

        private int? _interfaceId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Interface ID", Description = "", Hint = "The interface ID associated with the order.", ParentTable = "")]
        [DisplayName("Interface ID")]
        public virtual int? InterfaceId
        {
            get { return _interfaceId; }
            set
            {
                if (_interfaceId != value)
                {
                    _interfaceId = value;
                    OnPropertyChanged(value, "InterfaceId");
                }
            }
        }

        /// <summary>
        /// A nullable count with no range check; a negative number is stored and notified like any
        /// other value.
        /// </summary>
        private int? _quantityRemaining;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Quantity Remaining", Description = "", Hint = "The remaining quantity of the order.", ParentTable = "")]
        [DisplayName("Quantity Remaining")]
        public virtual int? QuantityRemaining
        {
            get { return _quantityRemaining; }
            set
            {
                if (_quantityRemaining != value)
                {
                    _quantityRemaining = value;
                    OnPropertyChanged(value, "QuantityRemaining");
                }
            }
        }

        /// <summary>
        /// Nullable, so it can also hold null besides true and false. The hint gives different
        /// rules for medications, procedures and immunizations, but nothing here computes or checks
        /// them; the value is only stored.
        /// </summary>
        private bool? _isFilled;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Filled", Description = "", Hint = "True if at least one med has been dispensed. For Procedures it is true if all units have been dispensed. For Immunizations it is true if it has been dispensed.", ParentTable = "")]
        [DisplayName("Is Filled")]
        public virtual bool? IsFilled
        {
            get { return _isFilled; }
            set
            {
                if (_isFilled != value)
                {
                    _isFilled = value;
                    OnPropertyChanged(value, "IsFilled");
                }
            }
        }

        /// <summary>
        /// The property has the same name as its enum type, and C# still resolves WhiteboardStatus?
        /// in the declaration to the type. Null means no status; moving from null to any status
        /// raises a notification.
        /// </summary>
        private WhiteboardStatus? _whiteboardStatus;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Whiteboard Status", Description = "", Hint = "The status of the whiteboard.", ParentTable = "")]
        [DisplayName("Whiteboard Status")]
        public virtual WhiteboardStatus? WhiteboardStatus
        {
            get { return _whiteboardStatus; }
            set
            {
                if (_whiteboardStatus != value)
                {
                    _whiteboardStatus = value;
                    OnPropertyChanged(value, "WhiteboardStatus");
                }
            }
        }

        /// <summary>
        /// The only non-nullable field in this class. It starts as false and cannot express an
        /// unknown value, so an order whose source was never set reads as not local.
        /// </summary>
        private bool _isLocalInventory;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Local Inventory", Description = "", Hint = "True if the order is in local inventory.", ParentTable = "")]
        [DisplayName("Is Local Inventory")]
        public virtual bool IsLocalInventory
        {
            get { return _isLocalInventory; }
            set
            {
                if (_isLocalInventory != value)
                {
                    _isLocalInventory = value;
                    OnPropertyChanged(value, "IsLocalInventory");
                }
            }
        }
        #endregion
    }
}
