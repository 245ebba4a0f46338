/*
 * Holds one Injury Side record as a mutable model derived from EntityModelBase. Alongside the
 * nullable integer key, name, active flag, create, update and delete audit pairs and row version,
 * it carries a free-text code string and a nullable typed code. Every property shares one setter
 * shape: an unchanged value is dropped, and any other value is stored and passed to the inherited
 * OnPropertyChanged. The attributes on each property declare labels and limits for validation, but
 * nothing in the setters enforces them. UniqueNumber reads and writes InjurySideId, so code
 * working with EntityModelBase can handle this record's key generically.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Reference list of injury sides. This type carries a typed Dranelix code and also a separate
    /// full code string. Both are stored independently, and neither setter updates the other.
    /// </summary>
    public class InjurySideModelBase : EntityModelBase
    {
        #region Fields
        
        /// <summary>
        /// Free-text backing field. No DataAnnotations MaxLength is applied to it, so a string of
        /// any length passes validation.
        /// </summary>
        private System.String _fullDranelixInjurySideCode;
        
        private System.Int32? _injurySideId;
        
        private System.String _name;
        
        /// <summary>
        /// Nullable value-type backing field for the typed code; null until assigned.
        /// </summary>
        private DranelixInjurySideCode? _dranelixCode;
        
        private System.Boolean? _active;
        
        private System.String _createUser;
        
        private System.DateTime? _createDate;
        
        private System.String _updateUser;
        
        private System.DateTime? _updateDate;
        
        private System.String _deleteUser;
        
        private System.DateTime? _deleteDate;
        
        private System.String _rowVersion;
        
        #endregion
        
        #region Properties


        /// <summary>
        /// Uses the same DisplayName and Label as DranelixCode, so any screen that labels fields by
        /// DisplayName shows two fields with identical captions.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Dranelix Code", Description="", Hint="The Dranelix Code for the injury side of the body.", ParentTable="")]
        [DisplayName("Dranelix Code")]
        public virtual System.String FullDranelixInjurySideCode
        {
            get { return this._fullDranelixInjurySideCode; }
            set
            {
                // When both are null the write is a no-op and nothing is reported.
                if (value == null && this._fullDranelixInjurySideCode == null) { return; }
                // The comparison is ordinal and case-sensitive. Replacing a stored code with the
                // same letters in different case counts as a change and is reported.
                if (this._fullDranelixInjurySideCode != null && this._fullDranelixInjurySideCode.Equals(value)) { return; }
                this._fullDranelixInjurySideCode = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// Record key with no [Required] attribute, so a null InjurySideId passes validation.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Injury Side ID", Description="", Hint="The unique number of the Injury Side record.", ParentTable="")]
        [DisplayName("Injury Side ID")]
        public virtual System.Int32? InjurySideId
        {
            get { return this._injurySideId; }
            set
            {
                if (value == null && this._injurySideId == null) { return; }
                // Traced case: stored 2 and new 2 returns here. Stored 2 and new null is reported,
                // because 2.Equals(null) is false.
                if (this._injurySideId != null && this._injurySideId.Equals(value)) { return; }
                this._injurySideId = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// A null, empty or whitespace-only Name fails [Required], and 81 or more characters fail
        /// MaxLength. Both checks happen only when validation runs, not on assignment.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=80, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Name", Description="", Hint="The Name of the Injury Side.", ParentTable="")]
        [DisplayName("Name")]
        [MaxLength(80, ErrorMessage = "Name exceeds maximum length of 80")]
        [Required(ErrorMessage = "Name is required")]
        public virtual System.String Name
        {
            get { return this._name; }
            set
            {
                if (value == null && this._name == null) { return; }
                if (this._name != null && this._name.Equals(value)) { return; }
                this._name = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// Optional typed code with no [Required] attribute, so null is valid.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Dranelix Code", Description="", Hint="The Dranelix side code for an injury.", ParentTable="")]
        [DisplayName("Dranelix Code")]
        public virtual DranelixInjurySideCode? DranelixCode
        {
            get { return this._dranelixCode; }
            set
            {
                if (value == null && this._dranelixCode == null) { return; }
                // Nullable<T>.Equals on the boxed new value. The same code returns early, while a
                // different code or null on a stored value reaches the assignment and is reported.
                if (this._dranelixCode != null && this._dranelixCode.Equals(value)) { return; }
                this._dranelixCode = value;
                // Passes the typed value rather than a name or string form.
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// Nullable flag marked [Required], so only null fails validation and false is accepted.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="Indicates if the Injury Side record is active.", ParentTable="")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual System.Boolean? Active
        {
            get { return this._active; }
            set
            {
                if (value == null && this._active == null) { return; }
                if (this._active != null && this._active.Equals(value)) { return; }
                this._active = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// User audit field capped at 60 characters by MaxLength during validation. The setter
        /// stores longer values, and null passes MaxLength.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create User", Description="", Hint="", ParentTable="")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual System.String CreateUser
        {
            get { return this._createUser; }
            set
            {
                if (value == null && this._createUser == null) { return; }
                if (this._createUser != null && this._createUser.Equals(value)) { return; }
                this._createUser = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// Timestamp without DataAnnotations limits. DateTime.Equals compares ticks, so the same
        /// instant assigned again is ignored.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create Date", Description="", Hint="", ParentTable="")]
        [DisplayName("Create Date")]
        public virtual System.DateTime? CreateDate
        {
            get { return this._createDate; }
            set
            {
                if (value == null && this._createDate == null) { return; }
                if (this._createDate != null && this._createDate.Equals(value)) { return; }
                this._createDate = value;
                this.OnPropertyChanged(value);
            }
        }
        
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Update User", Description="", Hint="", ParentTable="")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual System.String UpdateUser
        {
            get { return this._updateUser; }
            set
            {
                if (value == null && this._updateUser == null) { return; }
                if (this._updateUser != null && this._updateUser.Equals(value)) { return; }
                this._updateUser = value;
                this.OnPropertyChanged(value);
            }
        }
        
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Update Date", Description="", Hint="", ParentTable="")]
        [DisplayName("Update Date")]
        public virtual System.DateTime? UpdateDate
        {
            get { return this._updateDate; }
            set
            {
                if (value == null && this._updateDate == null) { return; }
                if (this._updateDate != null && this._updateDate.Equals(value)) { return; }
                this._updateDate = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// Delete audit pair. Setting it does not touch Active or any other property in this class.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Delete User", Description="", Hint="", ParentTable="")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual System.String DeleteUser
        {
            get { return this._deleteUser; }
            set
            {
                if (value == null && this._deleteUser == null) { return; }
                if (this._deleteUser != null && this._deleteUser.Equals(value)) { return; }
                this._deleteUser = value;
                this.OnPropertyChanged(value);
            }
        }
        
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Delete Date", Description="", Hint="", ParentTable="")]
        [DisplayName("Delete Date")]
        public virtual System.DateTime? DeleteDate
        {
            get { return this._deleteDate; }
            set
            {
                if (value == null && this._deleteDate == null) { return; }
                if (this._deleteDate != null && this._deleteDate.Equals(value)) { return; }
                this._deleteDate = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// Overrides the base RowVersion with a local field. Reads through an EntityModelBase
        /// reference return this value.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="RowVersion", Description="", Hint="", ParentTable="")]
        [DisplayName("RowVersion")]
        public override System.String RowVersion 
        {
            get { return this._rowVersion; }
            set
            {
                // Prevents a notification when a null version is assigned over a null version.
                if (value == null && this._rowVersion == null) { return; }
                if (this._rowVersion != null && this._rowVersion.Equals(value)) { return; }
                this._rowVersion = value;
                this.OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The main unique number for the instance of the model
        /// </summary>
        public override System.Int32? UniqueNumber
        {
            // Only InjurySideId backs the key; neither of the two code properties takes part.
            // Setting UniqueNumber runs the InjurySideId setter, so its guard and notification
            // apply.
            get { return InjurySideId; }
            set { InjurySideId = value; }
        }

        #endregion
        
        #region Static Properties
        
        /// <summary>
        /// Static, so callers read it from the type and it cannot be overridden. It differs from
        /// EntityName only by the space.
        /// </summary>
        public static string FriendlyName { get { return "Injury Side"; } }

        public static string EntityName { get { return "InjurySide"; } }

        #endregion
    }
}
