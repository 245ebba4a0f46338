/*
 * Holds one sport record as a bindable model. Each property keeps a private backing field, and its
 * setter returns early when the new value equals the stored one; otherwise it stores the value and
 * passes it, with the property's name, to OnPropertyChanged inherited from EntityModelBase.
 * Attributes supply labels, hints and lengths through PropertyDescription and DisplayName, plus
 * DataAnnotations Required and MaxLength rules on some properties. The setters check none of these
 * rules, so they hold only when a validator reads the attributes. UniqueNumber routes the base
 * class's generic key to SportId, and two static strings name the entity.
 */
namespace TorsaNia.UI.Code.Data
{

    public class SportModelBase : EntityModelBase
    {
        /// <summary>
        /// Every backing field starts null, so a new model has no id, name or Active value and
        /// fails the Required checks on Name and Active until they are assigned.
        /// </summary>
        private bool? _dranelixFlag;
        private int? _sportId;
        private string _name;
        private DranelixSportCode? _dranelixCode;
        private bool? _active;
        private string _createUser;
        private System.DateTime? _createDate;
        private string _updateUser;
        private System.DateTime? _updateDate;
        private string _deleteUser;
        private System.DateTime? _deleteDate;
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Flag", Description = "", Hint = "Set to true when reporting sport to Dranelix.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Dranelix Flag")]
        public virtual bool? DranelixFlag
        {
            get
            {
                return this._dranelixFlag;
            }

            set
            {
                // For bool? the lifted == treats two nulls as equal and null against false as
                // different. Going from null to false therefore counts as a change and notifies,
                // while assigning the current value again does nothing.
                if (value == this._dranelixFlag)
                {
                    return;
                }

                this._dranelixFlag = value;
                this.OnPropertyChanged(value, nameof(this.DranelixFlag));
            }
        }

        /// <summary>
        /// MaxLength = 9 lives only in the PropertyDescription metadata; no annotation limits the
        /// digits, so the setter accepts any int value.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport ID", Description = "", Hint = "The unique number of the Sport Record.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Sport ID")]
        public virtual int? SportId
        {
            get
            {
                return this._sportId;
            }

            set
            {
                if (value == this._sportId)
                {
                    return;
                }

                this._sportId = value;
                this.OnPropertyChanged(value, nameof(this.SportId));
            }
        }

        /// <summary>
        /// The DataAnnotations Required rule rejects null, empty and whitespace-only strings by
        /// default. MaxLength(80) counts characters and lets null through, so a null Name fails
        /// only the Required rule.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Sport.", ParentTable = "")]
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
                // String == compares contents ordinally, so assigning an equal but distinct string
                // instance is ignored. Switching between null and an empty string counts as a
                // change and notifies.
                if (value == this._name)
                {
                    return;
                }

                this._name = value;
                this.OnPropertyChanged(value, nameof(this.Name));
            }
        }

        /// <summary>
        /// The hint asks for a code whenever DranelixFlag is true, but this setter checks nothing,
        /// so the pairing has to be enforced wherever the record is validated or saved.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Code", Description = "", Hint = "Dranelix code for sport.  Must contain a value if the Dranelix Flag is true.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Dranelix Code")]
        public virtual DranelixSportCode? DranelixCode
        {
            get
            {
                return this._dranelixCode;
            }

            set
            {
                if (value == this._dranelixCode)
                {
                    return;
                }

                this._dranelixCode = value;
                this.OnPropertyChanged(value, nameof(this.DranelixCode));
            }
        }

        /// <summary>
        /// Required on a bool? rejects only null. False passes, so an inactive sport is valid as
        /// long as the flag has been set explicitly.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Sport record is active.", ParentTable = "")]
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
        /// A 61-character user name is still stored by this setter; the MaxLength(60) rule rejects
        /// it only when validation is invoked.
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
                // DateTime == compares tick counts and ignores DateTimeKind. Assigning a value
                // with the same ticks but a different Kind is skipped, and the stored Kind stays
                // as it was.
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
        /// Nothing in this class links DeleteUser to DeleteDate, so either can be set or cleared
        /// without the other.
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
        /// Reads and writes go straight through SportId, so setting UniqueNumber reuses SportId's
        /// equality check, and the notification carries the name SportId rather than UniqueNumber.
        /// With no separate field, the two can never disagree.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.SportId;
            }

            set
            {
                this.SportId = value;
            }
        }        
        
        /// <summary>
        /// Static, so it is read through the type rather than through an EntityModelBase reference.
        /// For this model FriendlyName and EntityName are both "Sport", while the season and status
        /// models use a spaced form for one and a joined form for the other.
        /// </summary>
        public static string FriendlyName
        {
            get
            {
                return "Sport";
            }
        }

        
        public static string EntityName
        {
            get
            {
                return "Sport";
            }
        }


    }
}
