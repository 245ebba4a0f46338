/*
 * Holds one role record as a set of nullable properties, each kept in a private field and guarded
 * so that assigning an equal value does nothing. A changed value is stored first and then handed,
 * with the property's name as a string, to OnPropertyChanged from EntityModelBase. The
 * DataAnnotations and PropertyDescription attributes describe each property to whatever reads
 * them, but the setters never check them. RowVersion and UniqueNumber override base members, so
 * code that only knows EntityModelBase still reaches this role's row version and ID.
 */
namespace TorsaNia.UI.Code.Data
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Code;

    public class DravivelRoleModelBase : EntityModelBase
    {
        /// <summary>
        /// Every field starts as null, so a new instance reports null for all properties. The
        /// nullable types let an ID or flag that was never set be told apart from 0 or false.
        /// </summary>
        private int? _dravivelRoleId;
        private string _name;
        private bool? _active;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Dravivel Role ID", Description = "", Hint = "The DraviVel Role ID.",
           ParentTable = "")]
        [DisplayName("Dravivel Role ID")]
        public virtual int? DravivelRoleId
        {
            get
            {
                return this._dravivelRoleId;
            }
            set
            {

                // For int? the == operator is lifted: null equals null, and null never equals a
                // number. So changing 5 to null or null to 5 both raise a notice, while writing
                // null over null returns early.
                if (value == this._dravivelRoleId)
                    return;

                this._dravivelRoleId = value;
                // The field already holds the new value when OnPropertyChanged runs, so anything
                // read back through the getter sees the change. The name is a plain literal that
                // is not tied to the property, so renaming the property would keep sending
                // "DravivelRoleId".
                OnPropertyChanged(value, "DravivelRoleId");
            }
        }

        /// <summary>
        /// By default, the DataAnnotations Required attribute rejects null, empty and
        /// whitespace-only names. MaxLength(40) rejects a 41-character name but lets null through.
        /// Neither runs in the setter, only when the attributes are validated.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Name", Description = "", Hint = "The DraviVel Role Name.",
           ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(40, ErrorMessage = "Name exceeds maximum length of 40")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get
            {
                return this._name;
            }
            set
            {

                // String == compares the characters ordinally and case-sensitively. Writing
                // "Admin" over "admin" raises a notice, but a different string instance with the
                // same characters returns early.
                if (value == this._name)
                    return;

                this._name = value;
                OnPropertyChanged(value, "Name");
            }
        }

        /// <summary>
        /// Active has three states, and Required fails only for null. An instance whose Active was
        /// never assigned fails validation, while one set to false passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Active", Description = "", Hint = "Indicates if the Role is Active.",
           ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get
            {
                return this._active;
            }
            set
            {

                if (value == this._active)
                    return;

                this._active = value;
                OnPropertyChanged(value, "Active");
            }
        }

        /// <summary>
        /// The audit user fields carry MaxLength(60) but no Required, so null passes and a
        /// 61-character value fails validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Create User", Description = "", Hint = "",
           ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return this._createUser;
            }
            set
            {

                if (value == this._createUser)
                    return;

                this._createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Create Date", Description = "", Hint = "",
           ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return this._createDate;
            }
            set
            {

                // DateTime equality compares ticks only, so the same ticks with a different
                // DateTimeKind count as equal and are neither stored nor reported.
                if (value == this._createDate)
                    return;

                this._createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Update User", Description = "", Hint = "",
           ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return this._updateUser;
            }
            set
            {

                if (value == this._updateUser)
                    return;

                this._updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Update Date", Description = "", Hint = "",
           ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return this._updateDate;
            }
            set
            {

                if (value == this._updateDate)
                    return;

                this._updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Delete User", Description = "", Hint = "",
           ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return this._deleteUser;
            }
            set
            {

                if (value == this._deleteUser)
                    return;

                this._deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Delete Date", Description = "", Hint = "",
           ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return this._deleteDate;
            }
            set
            {

                if (value == this._deleteDate)
                    return;

                this._deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
        }

        /// <summary>
        /// Because this overrides the base property, code typed as EntityModelBase reads and writes
        /// this field through the same equality guard and notice.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return this._rowVersion;
            }
            set
            {

                if (value == this._rowVersion)
                    return;

                this._rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// UniqueNumber adds no storage of its own and only forwards to DravivelRoleId. Reading it
        /// gives the ID, and writing it goes through the ID setter. That means the same equality
        /// guard applies, and the change notice is raised under the name "DravivelRoleId", never
        /// under "UniqueNumber".
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.DravivelRoleId;
            }
            set
            {
                this.DravivelRoleId = value;
            }
        }

        /// <summary>
        /// These are static, so they are read through the type name and not through an instance,
        /// and a subclass cannot override them. FriendlyName spaces the words for display, while
        /// EntityName equals the class name without its ModelBase suffix.
        /// </summary>
        public static string FriendlyName => "Dravivel Role";

        public static string EntityName => "DravivelRole";
    }
}
