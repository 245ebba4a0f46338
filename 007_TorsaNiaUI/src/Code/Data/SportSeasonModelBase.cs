/*
 * Holds one sport season record in the same shape as the sport model. Private nullable fields sit
 * behind setters that skip equal values and otherwise store the value and pass it, with the
 * property name, to the inherited OnPropertyChanged. The season's own key is SportSeasonId, which
 * UniqueNumber exposes to EntityModelBase. Required and MaxLength rules sit only in attributes, so
 * a value that breaks them is still stored until a validator runs. The entity is named by two
 * static strings that differ only by a space.
 */
namespace TorsaNia.UI.Code.Data
{

    /// <summary>
    /// Model for one sport season record. Besides the enum DranelixCode it holds
    /// FullDranelixSportSeasonCode as a separate plain string; nothing in this class keeps the two
    /// in step, so setting one never updates the other.
    /// </summary>
    public class SportSeasonModelBase : EntityModelBase
    {
        /// <summary>
        /// Unlike the enum field below, this field has no fixed set of allowed values, so it can
        /// hold any string, including an empty one.
        /// </summary>
        private string _fullDranelixSportSeasonCode;
        private int? _sportSeasonId;
        private string _name;
        private DranelixSportSeasonCode? _dranelixCode;
        private bool? _active;
        private string _createUser;
        private System.DateTime? _createDate;
        private string _updateUser;
        private System.DateTime? _updateDate;
        private string _deleteUser;
        private System.DateTime? _deleteDate;
        private string _rowVersion;

        /// <summary>
        /// Both this string and DranelixCode carry the label "Dranelix Code", so a form built from
        /// the labels shows two fields with the same caption. MaxLength is -1 here and there is no
        /// MaxLength validation attribute, so no length limit is checked in this model.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Code", Description = "", Hint = "The Dranelix Code for the sport season.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Dranelix Code")]
        public virtual string FullDranelixSportSeasonCode
        {
            get
            {
                return this._fullDranelixSportSeasonCode;
            }

            set
            {
                // An empty string differs from null here. Clearing the code first to "" and then
                // to null therefore sends two notifications.
                if (value == this._fullDranelixSportSeasonCode)
                {
                    return;
                }

                this._fullDranelixSportSeasonCode = value;
                this.OnPropertyChanged(value, nameof(this.FullDranelixSportSeasonCode));
            }
        }

        /// <summary>
        /// Neither attribute set marks this as required, so a model with a null id passes
        /// validation, and UniqueNumber returns that same null.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport Season ID", Description = "", Hint = "The unique number of the Sport Season record.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Sport Season ID")]
        public virtual int? SportSeasonId
        {
            get
            {
                return this._sportSeasonId;
            }

            set
            {
                if (value == this._sportSeasonId)
                {
                    return;
                }

                this._sportSeasonId = value;
                this.OnPropertyChanged(value, nameof(this.SportSeasonId));
            }
        }

        /// <summary>
        /// An 81-character name fails MaxLength(80) and a name of only spaces fails Required. The
        /// setter still stores both; only a validator reports them.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Sport's Season.", ParentTable = "")]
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
        /// DranelixCode is a nullable enum kept apart from the full code string above; clearing it
        /// to null raises a change event like any other new value.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Code", Description = "", Hint = "Dranelix code for sport season.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Dranelix Code")]
        public virtual DranelixSportSeasonCode? DranelixCode
        {
            get
            {
                return this._dranelixCode;
            }

            set
            {
                // Lifted enum equality compares the underlying values. A value cast from an int
                // equal to the stored member's number counts as no change and sends no
                // notification.
                if (value == this._dranelixCode)
                {
                    return;
                }

                this._dranelixCode = value;
                this.OnPropertyChanged(value, nameof(this.DranelixCode));
            }
        }

        /// <summary>
        /// Required on bool? rejects only null, so false is a valid, explicit "inactive" value.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Season is active.", ParentTable = "")]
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
        /// The 60-character limit applies here and to the update and delete user fields alike, and
        /// it is enforced only at validation time.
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
                // DateTime equality looks only at ticks. A date with the same ticks but a
                // different Kind is dropped here, and the original Kind is kept.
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
        /// Delegates to SportSeasonId in both directions. A write through UniqueNumber runs
        /// SportSeasonId's equality check and notifies under the name SportSeasonId.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.SportSeasonId;
            }

            set
            {
                this.SportSeasonId = value;
            }
        }        
        
        /// <summary>
        /// FriendlyName has a space ("Sport Season") while EntityName below is joined
        /// ("SportSeason"). Code that keys lookups on one cannot take the other in its place.
        /// </summary>
        public static string FriendlyName
        {
            get
            {
                return "Sport Season";
            }
        }

        
        public static string EntityName
        {
            get
            {
                return "SportSeason";
            }
        }


    }
}
