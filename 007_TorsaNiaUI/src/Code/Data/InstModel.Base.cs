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
    /// Holds all the fields for an <c>Inst</c> , and employs a Dictionary for validation purposes.
    /// </summary>
    public class InstModelBase : EntityModelBase
    {
        #region Member Fields

        /// <summary>
        /// Backing fields start as null, so a new model reports every field as unset until it is
        /// loaded or edited.
        /// </summary>
        private System.Int32? _instId;
        private string _name;
        private string _labelInstitution;
        private string _insitutionCode;
        private string _webAddress;
        private string _alias;
        private string _taxIdNumber;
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
        /// Gets or sets the value for property <c>InstId</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Inst Id.
        /// <para>
        /// Label	Inst Id
        /// </para>
        /// <para>
        /// 
        /// The unique number of the Inst record.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution ID", Description = "", Hint = "The Institution ID.", ParentTable = "")]
        [DisplayName("Institution ID")]
        public virtual System.Int32? InstId
        {
            get { return _instId; }
            set
            {
                // Returning early on an equal value means OnPropertyChanged fires only for real
                // changes. Reassigning the same id, or null over null, raises nothing. The lifted
                // == on int? treats null and 0 as different, so moving from null to 0 counts as a
                // change.
                if (value == _instId) return;

                // The field is assigned before the notification, so a handler that reads InstId
                // inside OnPropertyChanged already sees the new value.
                _instId = value;
                // The name passed here is a string literal and must match the property name
                // exactly. If the property is renamed, this literal has to change with it, or the
                // change is reported under the old name.
                OnPropertyChanged(value, "InstId");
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
        /// The name of the Institution.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Institution.", ParentTable = "")]
        [DisplayName("Name"), MaxLength(80, ErrorMessage = "Name exceeds maximum length of 80"), Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // String == compares content ordinally. Case differs, so "abc" to "ABC" is a
                // change. Null and "" also differ, so clearing a field to empty raises a change
                // even though both look blank.
                if (value == _name) return;

                // Name carries both [Required] and MaxLength(80). The setter itself accepts any
                // value, including null or longer text. Those rules only apply when the attributes
                // are evaluated by validation.
                _name = value;
                OnPropertyChanged(value, "Name");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>LabelInstitution</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Label Institution.
        /// <para>
        /// Label	Institution Label
        /// </para>
        /// <para>
        /// 
        /// The Label to appear on Institution set up screens and throughout product.  Alias
        /// for Institution.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution Label", Description = "", Hint = "The Label to appear on Institution set up screens and throughout product. Alias for Institution.", ParentTable = "")]
        [DisplayName("Institution Label"), MaxLength(80, ErrorMessage = "Institution Label exceeds maximum length of 80")]
        public virtual string LabelInstitution
        {
            get { return _labelInstitution; }
            set
            {
                // The same equality guard applies here. LabelInstitution is optional, so null is a
                // valid resting value and is only limited to 80 characters.
                if (value == _labelInstitution) return;

                _labelInstitution = value;
                OnPropertyChanged(value, "LabelInstitution");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>InsitutionCode</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Insitution Code.
        /// <para>
        /// Label	Institution Code
        /// </para>
        /// <para>
        /// 
        /// Institution Code that can be used for DraviVel Customization if requested.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution Code", Description = "", Hint = "Institution Code that can be used for DraviVel Customization if requested.", ParentTable = "")]
        [DisplayName("Institution Code"), MaxLength(20, ErrorMessage = "Institution Code exceeds maximum length of 20")]
        public virtual string InsitutionCode
        {
            get { return _insitutionCode; }
            set
            {
                // InsitutionCode keeps its spelling in the property name, the field and the
                // literal below. All three must stay identical for the change to be reported under
                // the property's real name.
                if (value == _insitutionCode) return;

                _insitutionCode = value;
                OnPropertyChanged(value, "InsitutionCode");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>WebAddress</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Web Address.
        /// <para>
        /// Label	Web Address
        /// </para>
        /// <para>
        /// 
        /// Web Address for the Institution.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.WebSite, Label = "Web Address", Description = "", Hint = "Web Address for the Institution.", ParentTable = "")]
        [DisplayName("Web Address"), MaxLength(200, ErrorMessage = "Web Address exceeds maximum length of 200")]
        public virtual string WebAddress
        {
            get { return _webAddress; }
            set
            {
                // WebAddress is the only field here tagged LogicalFieldType.WebSite. Only the
                // 200-character MaxLength is enforced by data annotations; no format check appears
                // in this model.
                if (value == _webAddress) return;

                _webAddress = value;
                OnPropertyChanged(value, "WebAddress");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>Alias</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Alias.
        /// <para>
        /// Label	Alias
        /// </para>
        /// <para>
        /// 
        /// An Alternative Name for the Institution.
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Alias", Description = "", Hint = "An Alternative Name for the Institution.", ParentTable = "")]
        [DisplayName("Alias"), MaxLength(200, ErrorMessage = "Alias exceeds maximum length of 200")]
        public virtual string Alias
        {
            get { return _alias; }
            set
            {
                if (value == _alias) return;

                _alias = value;
                OnPropertyChanged(value, "Alias");
            }
        }

        /// <summary>
        /// Gets or sets the value for property <c>TaxIdNumber</c> , and registers changes with the Validation Dictionary.
        /// <para>
        /// 
        /// Return the value for Tax Id Number.
        /// <para>
        /// Label	Tax Id Number
        /// </para>
        /// <para>
        /// 
        /// Tax Identification Number
        /// </para>
        /// </para>
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tax Id Number", Description = "", Hint = "Tax Identification Number", ParentTable = "")]
        [DisplayName("Tax Id Number"), MaxLength(20, ErrorMessage = "Tax Id Number exceeds maximum length of 20")]
        public virtual string TaxIdNumber
        {
            get { return _taxIdNumber; }
            set
            {
                // TaxIdNumber is stored as text, capped at 20 characters, so leading zeros and
                // separators are kept as entered.
                if (value == _taxIdNumber) return;

                _taxIdNumber = value;
                OnPropertyChanged(value, "TaxIdNumber");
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
                // The audit user fields (Create, Update and Delete) each cap at 60 characters. All
                // are optional at the model level.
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
                // DateTime? equality compares ticks only and ignores Kind. A value with the same
                // ticks but a different Kind counts as equal here, so it is dropped and nothing is
                // raised.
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
                // A null DeleteDate is a distinct state from any date. Setting it from a date back
                // to null counts as a change and is reported.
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
                // RowVersion overrides the base member but keeps the same guard-then-notify
                // pattern. An identical version string raises nothing.
                if (value == _rowVersion) return;

                // RowVersion is held as a string. Equality here is textual, so two encodings of
                // the same version compare as different.
                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// UniqueNumber is an alias over InstId with no storage of its own. Reads and writes pass
        /// straight through.
        /// </summary>
        public override System.Int32? UniqueNumber
        {
            get
            {
                return InstId;
            }
            // Writing through UniqueNumber runs the InstId setter. Any notification is therefore
            // raised under "InstId", never under "UniqueNumber", and an equal value raises
            // nothing.
            set { InstId = value; }
        }

        /// <summary>
        /// This is a static display name for the entity, fixed for every instance. It is separate
        /// from EntityName below.
        /// </summary>
        public static string FriendlyName
        {
            get { return "Institution"; }
        }

        /// <summary>
        /// EntityName is "Inst", not the display text. It must stay equal to the type name used in
        /// the summary of this class.
        /// </summary>
        public static string EntityName
        {
            get { return "Inst"; }
        }

        #endregion
    }
}
