/*
 * Holds one inventory location record as nullable properties that report changes, on top of
 * EntityModelBase. Each setter compares the incoming value with its backing field and returns
 * early when they match. Otherwise it stores the value and calls the inherited OnPropertyChanged
 * with the new value and a literal property name. DataAnnotations attributes on Name and Active,
 * plus the PropertyDescription and DisplayName attributes, carry the labels, hints and limits used
 * when the model is validated or displayed. UniqueNumber forwards to InventoryLocationId, so both
 * read and write the same field.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Properties are virtual, so a derived class can override any of them; RowVersion and
    /// UniqueNumber override members of the base hierarchy.
    /// </summary>
    public class InventoryLocationModelBase : EntityModelBase
    {
        /// <summary>
        /// Every backing field is nullable or a reference, so a new instance starts with every
        /// value null, including the required Name and Active, until a caller sets it.
        /// </summary>
        private int? _inventoryLocationId;
        private string _name;
        private bool? _active;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Inventory Location Id", Description = "", Hint = "The unique number of the Inventory Location record.", ParentTable = "")]
        [DisplayName("Inventory Location Id")]
        public virtual int? InventoryLocationId
        {
            get { return _inventoryLocationId; }
            set
            {
                // Lifted equality on int? treats two nulls as equal and null against a number as
                // different. Assigning null to a field that is already null returns early, while
                // changing 5 to null notifies.
                if(value == _inventoryLocationId)
                {
                    return;
                }
                _inventoryLocationId = value;
                // The name is a string literal, so renaming the property without editing this text
                // leaves the notification reporting the old name.
                this.OnPropertyChanged(value, "InventoryLocationId"); 
            }
        }

        /// <summary>
        /// Required rejects null, empty and whitespace-only strings by default. MaxLength(60)
        /// rejects a 61-character name and lets null through to the Required check.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Inventory Location.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(60, ErrorMessage = "Name exceeds maximum length of 60")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // String == compares contents ordinally, so assigning an equal copy of the current
                // name returns early, while a change of case only, such as Main to main, counts as
                // a change.
                if (value == _name)
                {
                    return;
                }
                _name = value;
                this.OnPropertyChanged(value, "Name");
            }
        }

        /// <summary>
        /// Required on a bool? fails only when the value is null, so Active must be set explicitly
        /// to true or false before validation passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Inventory Location is active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get { return _active; }
            set
            {
                if(value == _active)
                {
                    return;
                }
                _active = value;
                this.OnPropertyChanged(value, "Active"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if(value == _createUser)
                {
                    return;
                }
                _createUser = value;
                this.OnPropertyChanged(value, "CreateUser"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so a value that differs from
                // the stored one only in Kind is treated as equal and is not stored.
                if(value == _createDate)
                {
                    return;
                }
                _createDate = value;
                this.OnPropertyChanged(value, "CreateDate"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if(value == _updateUser)
                {
                    return;
                }
                _updateUser = value;
                this.OnPropertyChanged(value, "UpdateUser"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if(value == _updateDate)
                {
                    return;
                }
                _updateDate = value;
                this.OnPropertyChanged(value, "UpdateDate"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if(value == _deleteUser)
                {
                    return;
                }
                _deleteUser = value;
                this.OnPropertyChanged(value, "DeleteUser"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if(value == _deleteDate)
                {
                    return;
                }
                _deleteDate = value;
                this.OnPropertyChanged(value, "DeleteDate"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if(value == _rowVersion)
                {
                    return;
                }
                _rowVersion = value;
                this.OnPropertyChanged(value, "RowVersion"); 
            }
        }


        /// <summary>
        /// Reads and writes go through InventoryLocationId. A write therefore raises its
        /// notification under the name InventoryLocationId, not UniqueNumber, and only when the
        /// value differs.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return this.InventoryLocationId; }
            set { this.InventoryLocationId = value; }
        }

        /// <summary>
        /// Both names are static and read from the type without an instance. FriendlyName keeps the
        /// spaces of a display label, and EntityName drops them.
        /// </summary>
        public static string FriendlyName { get { return "Inventory Location"; } }
        public static string EntityName { get { return "InventoryLocation"; } }
    }
}
