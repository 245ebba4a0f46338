/*
 * Models one access record that links a user or a resource to a division, with schedulable, web
 * schedulable and active flags, create, update and delete audit fields, and a row version string.
 * Every setter follows one pattern: compare with the stored value, store it, then raise a change
 * notification through the base class under the property's name, so assigning an equal value does
 * nothing. UniqueNumber has no storage of its own and simply forwards to DivisionAccessId. Two
 * static strings give a display name and an entity name for the type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class DivisionAccessModelBase : EntityModelBase
    {
        #region Properties

        /// <summary>
        /// Nullable key that is also read and written through UniqueNumber below, so a change made
        /// through either property raises the notification named DivisionAccessId.
        /// </summary>
        private int? _divisionAccessId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Access ID",
            Description = "", Hint = "Division Access ID.", ParentTable = "")]
        [DisplayName("Division Access ID")]
        public virtual int? DivisionAccessId
        {
            get { return _divisionAccessId; }
            set
            {
                // Comparison of int? is lifted: null equals null and differs from every number, so
                // setting null on a key that is already null raises nothing, while going from null
                // to 0 does.
                if (_divisionAccessId != value)
                {
                    _divisionAccessId = value;
                    OnPropertyChanged(value, "DivisionAccessId");
                }
            }
        }

        /// <summary>
        /// Optional. The hint describes it as the user side of the access, with DravivelResourceId
        /// as the resource side.
        /// </summary>
        private int? _dravivelUserId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DraviVel User ID",
            Description = "", Hint = "The DraviVel User ID of the User who has access to a particular Division.", ParentTable = "")]
        [DisplayName("DraviVel User ID")]
        public virtual int? DravivelUserId
        {
            get { return _dravivelUserId; }
            set
            {
                if (_dravivelUserId != value)
                {
                    _dravivelUserId = value;
                    OnPropertyChanged(value, "DravivelUserId");
                }
            }
        }

        /// <summary>
        /// Nothing in this class requires that this or DravivelUserId is set, and nothing stops
        /// both being set; the two properties are stored independently.
        /// </summary>
        private int? _dravivelResourceId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DraviVel Resource ID",
            Description = "", Hint = "The DraviVel Resource ID of the Resource who has access to a particular Division.", ParentTable = "")]
        [DisplayName("DraviVel Resource ID")]
        public virtual int? DravivelResourceId
        {
            get { return _dravivelResourceId; }
            set
            {
                if (_dravivelResourceId != value)
                {
                    _dravivelResourceId = value;
                    OnPropertyChanged(value, "DravivelResourceId");
                }
            }
        }

        /// <summary>
        /// Required is marked twice: once in PropertyDescription for the project's own metadata,
        /// and once by RequiredAttribute, which fails validation while the value is null. Because
        /// the type is int?, an unset division shows up as missing; a plain int would hold 0 and
        /// pass.
        /// </summary>
        private int? _divisionId;
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division ID",
            Description = "", Hint = "The Division ID that the User or Resource has access to.", ParentTable = "")]
        [DisplayName("Division ID")]
        [Required(ErrorMessage = "Division ID is required")]
        public virtual int? DivisionId
        {
            get { return _divisionId; }
            set
            {
                if (_divisionId != value)
                {
                    _divisionId = value;
                    OnPropertyChanged(value, "DivisionId");
                }
            }
        }

        /// <summary>
        /// RequiredAttribute on a bool? fails only on null, so an unset flag is caught while an
        /// explicit false is a valid answer and passes.
        /// </summary>
        private bool? _schedulable;
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Schedulable Indicator",
            Description = "", Hint = "Indicates if the User or Resource is Schedulable in a particular Division.", ParentTable = "")]
        [DisplayName("Schedulable Indicator")]
        [Required(ErrorMessage = "Schedulable Indicator is required")]
        public virtual bool? Schedulable
        {
            get { return _schedulable; }
            set
            {
                if (_schedulable != value)
                {
                    _schedulable = value;
                    OnPropertyChanged(value, "Schedulable");
                }
            }
        }

        /// <summary>
        /// Same rule as Schedulable: null fails validation, and both true and false pass.
        /// </summary>
        private bool? _webSchedulable;
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Schedulable in Web Portal",
            Description = "", Hint = "Allows the provider to be scheduable in the web portal for this division.", ParentTable = "")]
        [DisplayName("Schedulable in Web Portal")]
        [Required(ErrorMessage = "Schedulable in Web Portal is required")]
        public virtual bool? WebSchedulable
        {
            get { return _webSchedulable; }
            set
            {
                if (_webSchedulable != value)
                {
                    _webSchedulable = value;
                    OnPropertyChanged(value, "WebSchedulable");
                }
            }
        }

        /// <summary>
        /// Active is also checked only for null; false passes validation like true.
        /// </summary>
        private bool? _active;
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active",
            Description = "", Hint = "Indicates if the Division Access Id is active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get { return _active; }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    OnPropertyChanged(value, "Active");
                }
            }
        }

        /// <summary>
        /// The 60-character limit is enforced by MaxLengthAttribute during validation, not by the
        /// setter, so a 61-character name is stored and notified and is only reported when the
        /// model is validated. Null passes MaxLengthAttribute.
        /// </summary>
        private string _createUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                // String inequality compares contents, so assigning an equal string that is a
                // different instance raises no notification.
                if (_createUser != value)
                {
                    _createUser = value;
                    OnPropertyChanged(value, "CreateUser");
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks and ignores Kind, so assigning the same ticks with a
        /// different Kind counts as no change and raises nothing.
        /// </summary>
        private DateTime? _createDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                if (_createDate != value)
                {
                    _createDate = value;
                    OnPropertyChanged(value, "CreateDate");
                }
            }
        }

        private string _updateUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (_updateUser != value)
                {
                    _updateUser = value;
                    OnPropertyChanged(value, "UpdateUser");
                }
            }
        }

        private DateTime? _updateDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (_updateDate != value)
                {
                    _updateDate = value;
                    OnPropertyChanged(value, "UpdateDate");
                }
            }
        }

        private string _deleteUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (_deleteUser != value)
                {
                    _deleteUser = value;
                    OnPropertyChanged(value, "DeleteUser");
                }
            }
        }

        private DateTime? _deleteDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if (_deleteDate != value)
                {
                    _deleteDate = value;
                    OnPropertyChanged(value, "DeleteDate");
                }
            }
        }

        /// <summary>
        /// Overrides the base property and keeps the value in this class's own field, notified
        /// under the name RowVersion like the other properties; no length rule is applied to it.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if (_rowVersion != value)
                {
                    _rowVersion = value;
                    OnPropertyChanged(value, "RowVersion");
                }
            }
        }

        /// <summary>
        /// Getting returns DivisionAccessId and setting runs DivisionAccessId's setter. For
        /// example, setting UniqueNumber to 5 on a record whose key is 3 stores 5 and raises a
        /// notification named DivisionAccessId, not UniqueNumber.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return this.DivisionAccessId; }
            set { this.DivisionAccessId = value; }
        }
        #endregion

        /// <summary>
        /// Static, so it is read through the type name and overrides nothing in the base class; a
        /// subclass member with the same name would hide it, not replace it.
        /// </summary>
        public static string FriendlyName
        {
            get
            {
                return "User and Resource Div Access";
            }
        }

        /// <summary>
        /// Returns the bare entity name, which differs from the spaced display text of
        /// FriendlyName; it is static in the same way.
        /// </summary>
        public static string EntityName
        {
            get
            {
                return "DivisionAccess";
            }
        }
    }
}
