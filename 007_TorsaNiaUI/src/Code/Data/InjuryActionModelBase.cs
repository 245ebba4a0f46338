/*
 * Holds one Injury Action record as a mutable model on top of EntityModelBase: an integer key, a
 * required name, a required active flag, user and date pairs for create, update and delete, and a
 * row version string. Every property uses the same setter pattern. A write is dropped when the new
 * value equals the stored one; otherwise the value is stored and the inherited OnPropertyChanged
 * is called with it. The DataAnnotations attributes describe limits for a validator to check, but
 * the setters accept any value, including null. UniqueNumber forwards to InjuryActionId, so
 * base-class code can reach the key without knowing its name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class InjuryActionModelBase : EntityModelBase
    {
        #region Fields
        
        /// <summary>
        /// Backing field for the record key, read and written both through InjuryActionId and
        /// through UniqueNumber; null until something assigns it.
        /// </summary>
        private System.Int32? _injuryActionId;
        
        private System.String _name;
        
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
        /// Has no [Required] attribute, unlike Name and Active, so a null key passes
        /// DataAnnotations validation.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Injury Action ID", Description="", Hint="The unique number of the Injury Action record.", ParentTable="")]
        [DisplayName("Injury Action ID")]
        public virtual System.Int32? InjuryActionId
        {
            get { return this._injuryActionId; }
            set
            {
                // Null replacing null is not a change, so the setter returns before
                // OnPropertyChanged and a no-op write raises nothing.
                if (value == null && this._injuryActionId == null) { return; }
                // Nullable Equals compares against the boxed new value. If stored 7 is set to 7,
                // it returns here. If stored 7 is set to null, 7.Equals(null) is false, so the key
                // is cleared and the change is reported.
                if (this._injuryActionId != null && this._injuryActionId.Equals(value)) { return; }
                this._injuryActionId = value;
                // Called only after the field holds the new value, so anything OnPropertyChanged
                // reads from this instance already sees the updated key.
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// Name is the only string here marked [Required]. By default DataAnnotations treats null,
        /// empty and whitespace-only text as missing, and MaxLength rejects an 81-character name
        /// with the message shown. Neither check runs inside the setter.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=80, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Name", Description="", Hint="The name of the Injury Action.", ParentTable="")]
        [DisplayName("Name")]
        [MaxLength(80, ErrorMessage = "Name exceeds maximum length of 80")]
        [Required(ErrorMessage = "Name is required")]
        public virtual System.String Name
        {
            get { return this._name; }
            set
            {
                if (value == null && this._name == null) { return; }
                // string.Equals is ordinal and case-sensitive, so changing "Sprain" to "sprain"
                // counts as a change and is reported.
                if (this._name != null && this._name.Equals(value)) { return; }
                this._name = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// [Required] on a Boolean? fails only for null, so false is an accepted value.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="Indicates if the Injury Action is active.", ParentTable="")]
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
        /// Nothing in this class fills the create, update and delete fields. Whatever records them
        /// assigns them through these setters like any other value, and the 60-character MaxLength
        /// is only enforced when validation runs.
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
        
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create Date", Description="", Hint="", ParentTable="")]
        [DisplayName("Create Date")]
        public virtual System.DateTime? CreateDate
        {
            get { return this._createDate; }
            set
            {
                if (value == null && this._createDate == null) { return; }
                // DateTime.Equals compares ticks, so assigning the same instant again is ignored.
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
        /// Overrides the base RowVersion with a field of its own, so reading RowVersion through an
        /// EntityModelBase reference returns this class's _rowVersion.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="RowVersion", Description="", Hint="", ParentTable="")]
        [DisplayName("RowVersion")]
        public override System.String RowVersion 
        {
            get { return this._rowVersion; }
            set
            {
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
            // Both accessors go through InjuryActionId. Setting UniqueNumber to the current key
            // returns early, and a new key produces the same notification as setting
            // InjuryActionId directly.
            get { return InjuryActionId; }
            set { InjuryActionId = value; }
        }

        #endregion
        
        #region Static Properties
        
        /// <summary>
        /// Static, so it is read from the type rather than from an instance and cannot be
        /// overridden. This form contains a space, while EntityName below does not.
        /// </summary>
        public static string FriendlyName { get { return "Injury Action"; } }

        public static string EntityName { get { return "InjuryAction"; } }

        #endregion
    }
}
