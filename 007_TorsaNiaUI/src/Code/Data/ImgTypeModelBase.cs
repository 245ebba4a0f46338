/*
 * Holds one image type record in nullable private fields exposed through properties that raise a
 * change notice only on a real change. Each setter compares the new value with the field, stores
 * it when they differ, and then calls OnPropertyChanged with the value and the property name. The
 * attributes mark which fields are required and how long strings may be, but enforcement is left
 * to whatever validates the instance. UniqueNumber aliases ImgTypeId, and RowVersion overrides the
 * base member, so shared code can work with the record through EntityModelBase.
 */
namespace TorsaNia.UI.Code.Data
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Code;

    public class ImgTypeModelBase : EntityModelBase
    {
        /// <summary>
        /// Fields start as null. Name and Active, both marked Required, fail validation until they
        /// are assigned.
        /// </summary>
        private int? _imgTypeId;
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
           Label = "Image Type ID", Description = "", Hint = "Image Type unique number.",
           ParentTable = "")]
        [DisplayName("Image Type ID")]
        public virtual int? ImgTypeId
        {
            get
            {
                return this._imgTypeId;
            }
            set
            {

                // With lifted int? equality, null equals only null. Repeating the same ID or null
                // does nothing, while any move between a number and null is treated as a change.
                if (value == this._imgTypeId)
                    return;

                this._imgTypeId = value;
                // The store happens before the call, so a listener reading ImgTypeId sees the new
                // number. The literal name stays "ImgTypeId" even if the property is renamed.
                OnPropertyChanged(value, "ImgTypeId");
            }
        }

        /// <summary>
        /// Name is limited to 60 characters. A 61-character name fails MaxLength, and Required, by
        /// its default, also fails on null, empty or whitespace-only text.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Name", Description = "", Hint = "The Image Type Name.",
           ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(60, ErrorMessage = "Name exceeds maximum length of 60")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get
            {
                return this._name;
            }
            set
            {

                // The comparison is ordinal and case-sensitive, so "Photo" replacing "photo"
                // raises a notice.
                if (value == this._name)
                    return;

                this._name = value;
                OnPropertyChanged(value, "Name");
            }
        }

        /// <summary>
        /// Required on a bool? passes for both true and false and fails only for null.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Active", Description = "", Hint = "Indicates if the Image Type is active.",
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
        /// The user audit fields have MaxLength(60) and no Required, so null is valid and anything
        /// over 60 characters fails.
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

                // Two DateTime values with equal ticks compare equal whatever their Kind, so
                // changing only the Kind stores nothing and raises no notice.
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
        /// RowVersion overrides the base member and keeps the same guard-then-notify order as the
        /// other properties.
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
        /// Reading returns ImgTypeId, and writing goes through its setter, so a change is reported
        /// as "ImgTypeId".
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.ImgTypeId;
            }
            set
            {
                this.ImgTypeId = value;
            }
        }

        /// <summary>
        /// Both names are static values read through the type. EntityName matches the class name
        /// without ModelBase, while FriendlyName is the spaced form.
        /// </summary>
        public static string FriendlyName => "Image Type";

        public static string EntityName => "ImgType";
    }
}
