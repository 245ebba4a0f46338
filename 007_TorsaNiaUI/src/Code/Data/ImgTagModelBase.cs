/*
 * Holds one image tag record: an ID, a name, the number of an image type, two flags and audit
 * fields, each kept in a nullable private field. Every setter follows one pattern. It compares the
 * incoming value with the stored one, returns early when they are equal, and otherwise stores the
 * value before passing it and the property name to OnPropertyChanged from EntityModelBase.
 * Validation and display attributes sit on the properties for external readers and are not
 * enforced on assignment. UniqueNumber and RowVersion override the base class, so generic code can
 * reach the tag's ID and row version without knowing this type.
 */
namespace TorsaNia.UI.Code.Data
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Code;

    public class ImgTagModelBase : EntityModelBase
    {
        /// <summary>
        /// All fields start as null. Until each is assigned, the Required properties below (Name,
        /// ImgTypeId, Active, PublishedToPortal) fail validation.
        /// </summary>
        private int? _imgTagId;
        private string _name;
        private int? _imgTypeId;
        private bool? _active;
        private bool? _publishedToPortal;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Image Tag ID", Description = "", Hint = "Image Tag unique number.",
           ParentTable = "")]
        [DisplayName("Image Tag ID")]
        public virtual int? ImgTagId
        {
            get
            {
                return this._imgTagId;
            }
            set
            {

                // Lifted equality on int? makes null equal only to null. Setting 7 twice raises
                // one notice, and clearing 7 to null raises another.
                if (value == this._imgTagId)
                    return;

                this._imgTagId = value;
                // The value is stored before the notice, so a handler reading ImgTagId gets the
                // new number. The name is a literal string that does not follow a rename of the
                // property.
                OnPropertyChanged(value, "ImgTagId");
            }
        }

        /// <summary>
        /// Here Name allows 60 characters, not 40. A 61-character name fails MaxLength, and
        /// Required also rejects an empty or whitespace-only name, but only when the attributes are
        /// validated; the setter accepts anything.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Name", Description = "", Hint = "The name of the Image Tag. An Image Tag can be applied when Indexing an Image and assists with ensuring consistency when Indexing Images.",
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

                if (value == this._name)
                    return;

                this._name = value;
                OnPropertyChanged(value, "Name");
            }
        }

        /// <summary>
        /// Required only rejects null on an int?, so 0 or a negative number passes validation.
        /// Nothing here checks that the number exists as an image type.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Image Type", Description = "", Hint = "Image Type associated with the Image Tag.",
           ParentTable = "")]
        [DisplayName("Image Type")]
        [Required(ErrorMessage = "Image Type is required")]
        public virtual int? ImgTypeId
        {
            get
            {
                return this._imgTypeId;
            }
            set
            {

                if (value == this._imgTypeId)
                    return;

                this._imgTypeId = value;
                OnPropertyChanged(value, "ImgTypeId");
            }
        }

        /// <summary>
        /// Required on bool? fails only when the value is null, so false is a valid, explicit
        /// choice.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Active", Description = "", Hint = "Indicates if the Image Tag is active.",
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
        /// This flag is required like Active. An instance where it was never assigned fails
        /// validation even though false would pass.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None,
           Label = "Published To Portal", Description = "", Hint = "The default Publish to Portal status for Images with the Image Tag.",
           ParentTable = "")]
        [DisplayName("Published To Portal")]
        [Required(ErrorMessage = "Published To Portal is required")]
        public virtual bool? PublishedToPortal
        {
            get
            {
                return this._publishedToPortal;
            }
            set
            {

                // Nullable bool comparison treats null, true and false as three distinct values. A
                // move from null to false counts as a change and raises a notice.
                if (value == this._publishedToPortal)
                    return;

                this._publishedToPortal = value;
                OnPropertyChanged(value, "PublishedToPortal");
            }
        }

        /// <summary>
        /// The user audit fields accept null and fail validation above 60 characters, since they
        /// carry MaxLength but no Required.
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

                // DateTime? equality compares ticks and ignores DateTimeKind. A local and a UTC
                // value with identical ticks are taken as equal, so the second assignment is
                // dropped without a notice.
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
        /// This overrides the base member, so a caller holding an EntityModelBase reads and writes
        /// this field under the same guard.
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
        /// This holds no value of its own; it reads and writes ImgTagId. Assigning the ID it
        /// already holds is a no-op, and a real change is reported as "ImgTagId".
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.ImgTagId;
            }
            set
            {
                this.ImgTagId = value;
            }
        }

        /// <summary>
        /// Both are static and cannot be overridden. EntityName drops the ModelBase suffix from the
        /// class name, while FriendlyName gives the spaced display form.
        /// </summary>
        public static string FriendlyName => "Image Tag";

        public static string EntityName => "ImgTag";
    }
}
