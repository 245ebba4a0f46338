/*
 * Holds one sport status record with the same pattern as the sport and season models, but without
 * any Dranelix code. Each setter ignores a value equal to the stored one, and otherwise stores it
 * and calls the inherited OnPropertyChanged with the value and the property name. Required and
 * MaxLength rules live only in attributes and take effect when a validator reads them.
 * UniqueNumber maps the base-class key onto SportStatusId.
 */
namespace TorsaNia.UI.Code.Data
{

    public class SportStatusModelBase : EntityModelBase
    {
        /// <summary>
        /// Fields start null, so a freshly created status has no id and fails the Required rules on
        /// Name and Active until both are set.
        /// </summary>
        private int? _sportStatusId;
        private string _name;
        private bool? _active;
        private string _createUser;
        private System.DateTime? _createDate;
        private string _updateUser;
        private System.DateTime? _updateDate;
        private string _deleteUser;
        private System.DateTime? _deleteDate;
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Status ID", Description = "", Hint = "The unique number of the Sport Status record.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Sport Status ID")]
        public virtual int? SportStatusId
        {
            get
            {
                return this._sportStatusId;
            }

            set
            {
                // For int? two nulls are equal and null against 0 is not. Assigning 0 to an unset
                // id therefore notifies, while assigning the current id again does nothing.
                if (value == this._sportStatusId)
                {
                    return;
                }

                this._sportStatusId = value;
                this.OnPropertyChanged(value, nameof(this.SportStatusId));
            }
        }

        /// <summary>
        /// Required rejects null, "" and whitespace-only names by default, while MaxLength(80)
        /// accepts null. A null name fails only the first rule, and an 81-character name fails only
        /// the second.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Sport Status.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Name")]
        [System.ComponentModel.DataAnnotations.MaxLength(80, ErrorMessage = "Name exceeds maximum length of 80")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]

        public virtual string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                if (value == this._name)
                {
                    return;
                }

                this._name = value;
                this.OnPropertyChanged(value, nameof(this.Name));
            }
        }

        /// <summary>
        /// Required on bool? rejects only null, so false passes and marks a status as inactive.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Sport Status active.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Active")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Active is required")]

        public virtual bool? Active
        {
            get
            {
                return this._active;
            }

            set
            {
                if (value == this._active)
                {
                    return;
                }

                this._active = value;
                this.OnPropertyChanged(value, nameof(this.Active));
            }
        }

        /// <summary>
        /// The setter stores any length; a name over 60 characters is reported only when validation
        /// runs against the MaxLength attribute.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]

        public virtual string CreateUser
        {
            get
            {
                return this._createUser;
            }

            set
            {
                if (value == this._createUser)
                {
                    return;
                }

                this._createUser = value;
                this.OnPropertyChanged(value, nameof(this.CreateUser));
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual System.DateTime? CreateDate
        {
            get
            {
                return this._createDate;
            }

            set
            {
                // DateTime == ignores DateTimeKind. A new value with the same ticks but another
                // Kind is skipped, and the stored Kind remains.
                if (value == this._createDate)
                {
                    return;
                }

                this._createDate = value;
                this.OnPropertyChanged(value, nameof(this.CreateDate));
            }
        }

        /// <summary>
        /// Name of the user that last modified the record.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]

        public virtual string UpdateUser
        {
            get
            {
                return this._updateUser;
            }

            set
            {
                if (value == this._updateUser)
                {
                    return;
                }

                this._updateUser = value;
                this.OnPropertyChanged(value, nameof(this.UpdateUser));
            }
        }

        /// <summary>
        /// Date and time at which the record was last modified.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual System.DateTime? UpdateDate
        {
            get
            {
                return this._updateDate;
            }

            set
            {
                if (value == this._updateDate)
                {
                    return;
                }

                this._updateDate = value;
                this.OnPropertyChanged(value, nameof(this.UpdateDate));
            }
        }

        /// <summary>
        /// Nothing here ties DeleteUser to DeleteDate, so either can be filled or cleared without
        /// the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]

        public virtual string DeleteUser
        {
            get
            {
                return this._deleteUser;
            }

            set
            {
                if (value == this._deleteUser)
                {
                    return;
                }

                this._deleteUser = value;
                this.OnPropertyChanged(value, nameof(this.DeleteUser));
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual System.DateTime? DeleteDate
        {
            get
            {
                return this._deleteDate;
            }

            set
            {
                if (value == this._deleteDate)
                {
                    return;
                }

                this._deleteDate = value;
                this.OnPropertyChanged(value, nameof(this.DeleteDate));
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return this._rowVersion;
            }

            set
            {
                if (value == this._rowVersion)
                {
                    return;
                }

                this._rowVersion = value;
                this.OnPropertyChanged(value, nameof(this.RowVersion));
            }
        }

        /// <summary>
        /// Passes straight through to SportStatusId, so a write here uses that property's equality
        /// check and notifies under the name SportStatusId.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.SportStatusId;
            }

            set
            {
                this.SportStatusId = value;
            }
        }        
        
        public static string FriendlyName
        {
            get
            {
                return "Sport Status";
            }
        }

        
        /// <summary>
        /// "SportStatus" without a space, while FriendlyName above is "Sport Status"; the two
        /// strings are not interchangeable.
        /// </summary>
        public static string EntityName
        {
            get
            {
                return "SportStatus";
            }
        }


    }
}
