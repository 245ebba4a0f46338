#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Text.Json;
using Newtonsoft.Json;
using Telerik.Blazor.Components;

using TorsaNia.UI.Code.Data;



namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Holds all the fields for an <c>EncounterTag</c> , and employs a Dictionary for validation purposes.
    /// </summary>
    public class EncounterTagModelBase : EntityModelBase
    {
        #region Member Fields

        /// <summary>
        /// Every field is nullable, including Active. An unloaded tag therefore has no Active value
        /// at all rather than false.
        /// </summary>
        private System.Int32? _encounterTagId;
        private string _name;
        private string _description;
        private System.Boolean? _active;
        private string _createUser;
        private System.DateTime? _createDate;
        private string _updateUser;
        private System.DateTime? _updateDate;
        private string _deleteUser;
        private System.DateTime? _deleteDate;
        private string _rowVersion;

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the value for property <c>EncounterTagId</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Encounter Tag Id.
        /// <para>
        /// Label	Encounter Tag Id
        /// </para>
        /// <para>
        /// 
        /// Encounter Tag Id
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Tag Id", Description = "", Hint = "Encounter Tag Id", ParentTable = "")]
        [DisplayName("Encounter Tag Id")]
        public virtual System.Int32? EncounterTagId
        {
            get { return _encounterTagId; }
            set
            {
                // The equality guard ensures only an actual change of EncounterTagId reaches
                // OnPropertyChanged. Null and 0 compare as different.
                if (value == _encounterTagId) return;

                _encounterTagId = value;
                // The assignment comes first, so handlers see the updated id. The literal must
                // match the property name.
                OnPropertyChanged(value, "EncounterTagId");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>Name</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Name.
        /// <para>
        /// Label	Name
        /// </para>
        /// <para>
        /// 
        /// The name of the Encounter Tag.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Encounter Tag.", ParentTable = "")]
        [DisplayName("Name"), MaxLength(20, ErrorMessage = "Name exceeds maximum length of 20"), Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // Name is required and capped at 20 characters, far shorter than the 80 allowed
                // for an institution name. The setter does not enforce either rule.
                if (value == _name) return;

                _name = value;
                OnPropertyChanged(value, "Name");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>Description</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Description.
        /// <para>
        /// Label	Description
        /// </para>
        /// <para>
        /// 
        /// Additional Details regarding the Encounter Tag.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 500, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "Additional Details regarding the Encounter Tag.", ParentTable = "")]
        [DisplayName("Description"), MaxLength(500, ErrorMessage = "Description exceeds maximum length of 500")]
        public virtual string Description
        {
            get { return _description; }
            set
            {
                // Description is optional and allows up to 500 characters. Null and "" compare
                // unequal, so switching between them is reported as a change.
                if (value == _description) return;

                _description = value;
                OnPropertyChanged(value, "Description");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>Active</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Active.
        /// <para>
        /// Label	Active
        /// </para>
        /// <para>
        /// 
        /// Indicates if the Encounter Tag is active.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Encounter Tag is active.", ParentTable = "")]
        [DisplayName("Active"), Required(ErrorMessage = "Active is required")]
        public virtual System.Boolean? Active
        {
            get { return _active; }
            set
            {
                // For bool?, the lifted == treats null, false and true as three distinct values.
                // Going from null to false is a change and is reported.
                if (value == _active) return;

                // Active carries [Required]. On a bool?, only null fails that check; false passes.
                _active = value;
                OnPropertyChanged(value, "Active");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>CreateUser</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Create User.
        /// <para>
        /// Label	Create User
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User"), MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (value == _createUser) return;

                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>CreateDate</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Create Date.
        /// <para>
        /// Label	Create Date
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual System.DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime? equality ignores Kind and compares ticks alone. An equal-tick value of
                // a different Kind is skipped without notification.
                if (value == _createDate) return;

                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>UpdateUser</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Update User.
        /// <para>
        /// Label	Update User
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User"), MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value == _updateUser) return;

                _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>UpdateDate</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Update Date.
        /// <para>
        /// Label	Update Date
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual System.DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (value == _updateDate) return;

                _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>DeleteUser</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Delete User.
        /// <para>
        /// Label	Delete User
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User"), MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value == _deleteUser) return;

                _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>DeleteDate</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Delete Date.
        /// <para>
        /// Label	Delete Date
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual System.DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                // Clearing DeleteDate back to null counts as a change and is reported like any
                // other change.
                if (value == _deleteDate) return;

                _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>RowVersion</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for RowVersion.
        /// <para>
        /// Label	RowVersion
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // An unchanged RowVersion string raises nothing. Only a textually different
                // version is reported.
                if (value == _rowVersion) return;

                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// UniqueNumber passes straight through to EncounterTagId. Setting it notifies under
        /// "EncounterTagId", not under its own name.
        /// </summary>
        public override System.Int32? UniqueNumber
        {
            get
            {
                return EncounterTagId;
            }
            set { EncounterTagId = value; }
        }

        public static string FriendlyName
        {
            get { return "Encounter Tag"; }
        }

        public static string EntityName
        {
            // EntityName is the compact type name "EncounterTag". FriendlyName above holds the
            // spaced display form.
            get { return "EncounterTag"; }
        }

        #endregion
    }
}
