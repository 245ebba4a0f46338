/*
 * Represents one Injury Site record as a change-aware model on EntityModelBase. It holds its own
 * nullable key, a required InjuryId reference, a required name, a required active flag, create,
 * update and delete audit pairs, and a row version. Each setter compares the incoming value with
 * the stored one and returns early when they match. Otherwise it stores the value and calls the
 * inherited OnPropertyChanged. Required and MaxLength rules are declared as attributes for a
 * validator and never block assignment. UniqueNumber is tied to InjurySiteId, not to InjuryId.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class InjurySiteModelBase : EntityModelBase
    {
        #region Fields
        
        /// <summary>
        /// Key backing field, shared by InjurySiteId and UniqueNumber.
        /// </summary>
        private System.Int32? _injurySiteId;
        
        /// <summary>
        /// Holds the Injury ID this site is attached to. It stays null until assigned, even though
        /// validation requires a value.
        /// </summary>
        private System.Int32? _injuryId;
        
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
        /// No [Required] attribute, so a site with a null key passes DataAnnotations validation.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Injury Site ID", Description="", Hint="The unique number of the Injury Site record.", ParentTable="")]
        [DisplayName("Injury Site ID")]
        public virtual System.Int32? InjurySiteId
        {
            get { return this._injurySiteId; }
            set
            {
                // Null replacing null returns without any notification.
                if (value == null && this._injurySiteId == null) { return; }
                // Traced case: stored 12 and new 12 returns here. Stored 12 and new 15 fails the
                // comparison, so the field becomes 15 and the change is reported.
                if (this._injurySiteId != null && this._injurySiteId.Equals(value)) { return; }
                this._injurySiteId = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// Marked required by both PropertyDescription and [Required], so a null InjuryId fails
        /// validation. The setter still accepts null, so the model can hold null between
        /// assignments.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Injury ID", Description="", Hint="The Injury type that the Injury Site is related to.", ParentTable="")]
        [DisplayName("Injury ID")]
        [Required(ErrorMessage = "Injury ID is required")]
        public virtual System.Int32? InjuryId
        {
            get { return this._injuryId; }
            set
            {
                if (value == null && this._injuryId == null) { return; }
                // Changing the linked Injury ID is reported like any other property. Nothing here
                // checks that the new ID refers to an existing injury.
                if (this._injuryId != null && this._injuryId.Equals(value)) { return; }
                this._injuryId = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// Name fails [Required] when it is null, empty or whitespace only, and it fails MaxLength
        /// above 80 characters. The setter enforces neither rule.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=80, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Name", Description="", Hint="The name of the Injury Site.", ParentTable="")]
        [DisplayName("Name")]
        [MaxLength(80, ErrorMessage = "Name exceeds maximum length of 80")]
        [Required(ErrorMessage = "Name is required")]
        public virtual System.String Name
        {
            get { return this._name; }
            set
            {
                if (value == null && this._name == null) { return; }
                // Ordinal, case-sensitive comparison, so "Knee" to "knee" is a change and is
                // reported.
                if (this._name != null && this._name.Equals(value)) { return; }
                this._name = value;
                this.OnPropertyChanged(value);
            }
        }
        
        /// <summary>
        /// [Required] rejects only null, so false passes validation.
        /// </summary>
        [PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="Indicates if the Injury Site is active.", ParentTable="")]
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
        /// User audit field with a 60-character MaxLength that applies only during validation. Null
        /// is valid here.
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
        /// Timestamp with no DataAnnotations rules. Equal ticks count as unchanged.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create Date", Description="", Hint="", ParentTable="")]
        [DisplayName("Create Date")]
        public virtual System.DateTime? CreateDate
        {
            get { return this._createDate; }
            set
            {
                if (value == null && this._createDate == null) { return; }
                // Reassigning the same DateTime returns early and raises nothing.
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
        /// Delete audit pair. Setting it changes only these fields; Active is left as it is.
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
        /// Overrides the base RowVersion with a local field, compared with ordinal string equality.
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
            // The key is InjurySiteId, so UniqueNumber never returns InjuryId. Setting it runs the
            // InjurySiteId guard and notification.
            get { return InjurySiteId; }
            set { InjurySiteId = value; }
        }

        #endregion
        
        #region Static Properties
        
        /// <summary>
        /// Static text read from the type and not overridable. FriendlyName contains a space and
        /// EntityName does not.
        /// </summary>
        public static string FriendlyName { get { return "Injury Site"; } }

        public static string EntityName { get { return "InjurySite"; } }

        #endregion
    }
}
