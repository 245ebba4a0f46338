/*
 * Describes one logical lock for display: its id, a lock type enum and name, the key of the item
 * it covers, who acquired it and when. It derives from ModelBase rather than EntityModelBase, so
 * it has no UniqueNumber or RowVersion override and no validation attributes; every field is
 * optional. Setters follow the same skip-if-unchanged pattern before calling OnPropertyChanged.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System;

namespace TorsaNia.UI.Code.Data
{
    public class LockViewModelBase : ModelBase
    {
        private int? _logicalLockId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lock Id", Description = "", Hint = "Primary Key of the lock.", ParentTable = "")]
        [DisplayName("Lock Id")]
        public virtual int? LogicalLockId { get => _logicalLockId; set { if (value == _logicalLockId) return; _logicalLockId = value; OnPropertyChanged(value); } }

        /// <summary>
        /// Nullable enum, so it can be unset; equality is checked on the underlying enum value.
        /// </summary>
        private LockType? _lockType;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lock Type", Description = "", Hint = "Lock Type", ParentTable = "")]
        [DisplayName("Lock Type")]
        public virtual LockType? LockType { get => _lockType; set { if (value == _lockType) return; _lockType = value; OnPropertyChanged(value); } }

        private string _lockName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lock Type", Description = "", Hint = "Lock Type", ParentTable = "")]
        [DisplayName("Lock Type")]
        public virtual string LockName { get => _lockName; set { if (value == _lockName) return; _lockName = value; OnPropertyChanged(value); } }

        /// <summary>
        /// A single int key, so a lock identifies its items by one number only.
        /// </summary>
        private int? _identifyingKey;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Identifying Key", Description = "", Hint = "The primary key of the item(s) that the lock refers to.", ParentTable = "")]
        [DisplayName("Identifying Key")]
        public virtual int? IdentifyingKey { get => _identifyingKey; set { if (value == _identifyingKey) return; _identifyingKey = value; OnPropertyChanged(value); } }

        /// <summary>
        /// Holds the lock owner's name; its label and hint in the metadata, not its name, describe
        /// that role.
        /// </summary>
        private string _create_User;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lock Owner", Description = "", Hint = "The user that acquired the lock.", ParentTable = "")]
        [DisplayName("Lock Owner")]
        public virtual string Create_User { get => _create_User; set { if (value == _create_User) return; _create_User = value; OnPropertyChanged(value); } }

        /// <summary>
        /// Non-nullable, so it starts at DateTime.MinValue. Assigning MinValue to a new instance
        /// raises no change, and this is the only field here tagged LogicalFieldType.DateTime.
        /// </summary>
        private DateTime _create_Date;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date Acquired", Description = "", Hint = "The Date the lock was acquired.", ParentTable = "")]
        [DisplayName("Date Acquired")]
        public virtual DateTime Create_Date { get => _create_Date; set { if (value == _create_Date) return; _create_Date = value; OnPropertyChanged(value); } }
	}
}
