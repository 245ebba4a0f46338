/*
 * Represents one Injury Severity record as a change-tracking model derived from EntityModelBase.
 * It holds a nullable integer key, a required name, a required active flag, create, update and
 * delete audit pairs, and a row version. Each setter first filters out writes that would leave the
 * value unchanged, then stores the value and passes it to the inherited OnPropertyChanged.
 * Validation limits are declared through DataAnnotations and PropertyDescription attributes, not
 * checked in the setters. UniqueNumber maps onto InjurySeverityId, which gives
 * EntityModelBase-level code a uniform way to get or set the key.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class InjurySeverityModelBase : EntityModelBase
    {
        #region Fields
        
        /// <summary>
        /// Holds the key behind both InjurySeverityId and UniqueNumber; null on a freshly
        /// constructed model.
        /// </summary>
        private System.Int32? _injurySeverityId;
        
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
        /// No [Required] attribute is present, so a missing key is not a validation error for this
        /// model.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Injury Severity ID", Description="", Hint="The unique number of the Injury Severity record.", ParentTable="")]
        [DisplayName("Injury Severity ID")]
        public virtual System.Int32? InjurySeverityId
        {
            get { return this._injurySeverityId; }
            set
            {
                // Returns when both the stored and the new key are null; without this guard,
                // clearing an already empty key would still call OnPropertyChanged.
                if (value == null && this._injurySeverityId == null) { return; }
                // Traced cases: stored 3 and new 3 returns here. Stored 3 and new 4 fails the
                // comparison, so the field becomes 4 and the change is reported. Stored null and
                // new 4 skips this check and is also reported.
                if (this._injurySeverityId != null && this._injurySeverityId.Equals(value)) { return; }
                this._injurySeverityId = value;
                // Receives the new value, not the old one.
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// Checked only by validation: a null, empty or whitespace-only name fails [Required], and
        /// more than 80 characters fails MaxLength. The setter stores any string.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=80, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Name", Description="", Hint="The Name of the Injury Severity.", ParentTable="")]
        [DisplayName("Name")]
        [MaxLength(80, ErrorMessage = "Name exceeds maximum length of 80")]
        [Required(ErrorMessage = "Name is required")]
        public virtual System.String Name
        {
            get { return this._name; }
            set
            {
                if (value == null && this._name == null) { return; }
                // The comparison is ordinal, so differences in case or trailing spaces are treated
                // as a real change.
                if (this._name != null && this._name.Equals(value)) { return; }
                this._name = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// A null Active fails [Required], while true and false both pass.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="Indicates if the Injury Severity record is active.", ParentTable="")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual System.Boolean? Active
        {
            get { return this._active; }
            set
            {
                // Traced case: a stored null set to false passes both guards, because false is not
                // null and there is no stored value to compare. The field becomes false and the
                // change is reported.
                if (value == null && this._active == null) { return; }
                if (this._active != null && this._active.Equals(value)) { return; }
                this._active = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// Audit user name, limited to 60 characters by MaxLength at validation time. A null value
        /// passes MaxLength.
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
        /// Audit timestamp with no DataAnnotations limits, so any DateTime or null is accepted and
        /// valid.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create Date", Description="", Hint="", ParentTable="")]
        [DisplayName("Create Date")]
        public virtual System.DateTime? CreateDate
        {
            get { return this._createDate; }
            set
            {
                // Two nulls in a row produce no notification, so repeated clearing has no effect.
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
        /// Delete audit fields follow the same pattern as the create and update pairs. Nothing here
        /// links setting DeleteDate to DeleteUser or to Active.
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
        /// Replaces the base RowVersion with a locally stored string. Values are compared with
        /// ordinal string equality, so only a textually identical version is treated as unchanged.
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
            // Delegates to InjurySeverityId in both directions, so the equality guard and
            // OnPropertyChanged run exactly as when the ID property is set directly.
            get { return InjurySeverityId; }
            set { InjurySeverityId = value; }
        }

        #endregion
        
        #region Static Properties
        
        /// <summary>
        /// Static text read from the type. FriendlyName contains a space and EntityName does not,
        /// so the two are not interchangeable.
        /// </summary>
        public static string FriendlyName { get { return "Injury Severity"; } }

        public static string EntityName { get { return "InjurySeverity"; } }

        #endregion
    }
}
