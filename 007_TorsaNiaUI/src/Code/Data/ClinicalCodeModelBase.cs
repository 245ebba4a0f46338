using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

using TorsaNia.UI.Code.Data;

#pragma warning disable 1591

namespace TorsaNia.UI.Code.Data {
    /// <summary>
    /// Data model for Clinical Code
    /// </summary>
    public class ClinicalCodeModelBase : EntityModelBase
    {
		#region Model Properties

        /// <summary>
        /// Every setter in this model returns early when the new value equals the stored one, so
        /// OnPropertyChanged fires only on a real change. Assigning the same value again raises
        /// nothing, so listeners must not rely on a re-assignment to trigger a refresh.
        /// </summary>
        private string _code;
		/// <summary>
		/// Gets or sets the Code value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 40, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Code", 
		Description = "", 
		Hint = "The Clinical Code that can be used for reporting and billing.", 
		ParentTable = "")]
		[DisplayName("Code")]
		[MaxLength(40, ErrorMessage = "Code exceeds maximum length of 40")]
		public virtual string Code
		{
			get
			{
				return _code;
			}
			set
			{
			    // String comparison here is ordinal and case-sensitive, so changing only the
			    // letter case counts as a change. Null and an empty string are treated as
			    // different values.
			    if (value == _code) return;
				_code = value;
				OnPropertyChanged(value, "Code");
			}
		}
        /// <summary>
        /// MaxLength of -1 in the description marks no length limit, and no MaxLength validation
        /// attribute is applied, so any length passes model validation.
        /// </summary>
        private string _codeFolderName;
		/// <summary>
		/// Gets or sets the Folder value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = -1, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Folder", 
		Description = "", 
		Hint = "", 
		ParentTable = "")]
		[DisplayName("Folder")]
		public virtual string CodeFolderName
		{
			get
			{
				return _codeFolderName;
			}
			set
			{
			    if (value == _codeFolderName) return;
				_codeFolderName = value;
				OnPropertyChanged(value, "CodeFolderName");
			}
		}
        /// <summary>
        /// This nullable ID is the key that UniqueNumber reads and writes. A null value is allowed
        /// and can stand for a record that has no number yet.
        /// </summary>
        private int? _clinicalCodeId;
		/// <summary>
		/// Gets or sets the Clinical Code ID value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 9, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Clinical Code ID", 
		Description = "", 
		Hint = "The unique number of the Clinical Code.", 
		ParentTable = "")]
		[DisplayName("Clinical Code ID")]
		public virtual int? ClinicalCodeId
		{
			get
			{
				return _clinicalCodeId;
			}
			set
			{
			    // Nullable int equality treats null as equal only to null, so a change from null
			    // to 0 or from 0 to null still raises a notification.
			    if (value == _clinicalCodeId) return;
				_clinicalCodeId = value;
				OnPropertyChanged(value, "ClinicalCodeId");
			}
		}
        /// <summary>
        /// The enum is nullable so that an unset type can be detected. The Required attribute then
        /// rejects null during validation, even though the property itself accepts it.
        /// </summary>
        private ClinicalCodeType? _codeType;
		/// <summary>
		/// Gets or sets the Code Type value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = true, 
		MaxLength = 9, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Code Type", 
		Description = "", 
		Hint = "The Clinical Code Type and options include Procedures, Immunizations, Laboratory, Radiology and Custom codes.", 
		ParentTable = "")]
		[DisplayName("Code Type")]
		[Required(ErrorMessage = "Code Type is required")]
		public virtual ClinicalCodeType? CodeType
		{
			get
			{
				return _codeType;
			}
			set
			{
			    if (value == _codeType) return;
				_codeType = value;
				OnPropertyChanged(value, "CodeType");
			}
		}
        private ClinicalCodeSource? _codeSource;
		/// <summary>
		/// Gets or sets the Code Source value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = true, 
		MaxLength = 9, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Code Source", 
		Description = "", 
		Hint = "The Source of the Clinical Code and options include CPT, HCPCS or Other.", 
		ParentTable = "")]
		[DisplayName("Code Source")]
		[Required(ErrorMessage = "Code Source is required")]
		public virtual ClinicalCodeSource? CodeSource
		{
			get
			{
				return _codeSource;
			}
			set
			{
			    if (value == _codeSource) return;
				_codeSource = value;
				OnPropertyChanged(value, "CodeSource");
			}
		}
        /// <summary>
        /// The hint requires the input code to differ for each entry when the same Clinical Code is
        /// entered more than once. The model itself does not check for duplicates.
        /// </summary>
        private string _inputCode;
		/// <summary>
		/// Gets or sets the Input Code value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 40, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Input Code", 
		Description = "", 
		Hint = "If a Clinical Code needs to be entered more than once then the input code must be different for each entry in order to support reporting and billing.", 
		ParentTable = "")]
		[DisplayName("Input Code")]
		[MaxLength(40, ErrorMessage = "Input Code exceeds maximum length of 40")]
		public virtual string InputCode
		{
			get
			{
				return _inputCode;
			}
			set
			{
			    if (value == _inputCode) return;
				_inputCode = value;
				OnPropertyChanged(value, "InputCode");
			}
		}
        /// <summary>
        /// Both Required and MaxLength(2000) apply here. With DataAnnotations defaults a null,
        /// empty or whitespace-only description fails validation.
        /// </summary>
        private string _description;
		/// <summary>
		/// Gets or sets the Description value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = true, 
		MaxLength = 2000, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Description", 
		Description = "", 
		Hint = "The description associated with the Clinical Code.", 
		ParentTable = "")]
		[DisplayName("Description")]
		[MaxLength(2000, ErrorMessage = "Description exceeds maximum length of 2000")]
		[Required(ErrorMessage = "Description is required")]
		public virtual string Description
		{
			get
			{
				return _description;
			}
			set
			{
			    if (value == _description) return;
				_description = value;
				OnPropertyChanged(value, "Description");
			}
		}
        private string _shortDescription;
		/// <summary>
		/// Gets or sets the Short Description value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 255, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Short Description", 
		Description = "", 
		Hint = "A short description associated with the Clinical Code.", 
		ParentTable = "")]
		[DisplayName("Short Description")]
		[MaxLength(255, ErrorMessage = "Short Description exceeds maximum length of 255")]
		public virtual string ShortDescription
		{
			get
			{
				return _shortDescription;
			}
			set
			{
			    if (value == _shortDescription) return;
				_shortDescription = value;
				OnPropertyChanged(value, "ShortDescription");
			}
		}
        private string _revenueCode;
		/// <summary>
		/// Gets or sets the Revenue Code value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 20, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Revenue Code", 
		Description = "", 
		Hint = "The Revenue Code associated with the Clinical Code, usually used in financial reporting.", 
		ParentTable = "")]
		[DisplayName("Revenue Code")]
		[MaxLength(20, ErrorMessage = "Revenue Code exceeds maximum length of 20")]
		public virtual string RevenueCode
		{
			get
			{
				return _revenueCode;
			}
			set
			{
			    if (value == _revenueCode) return;
				_revenueCode = value;
				OnPropertyChanged(value, "RevenueCode");
			}
		}
        private string _bursarCode;
		/// <summary>
		/// Gets or sets the Bursar Code value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 20, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Bursar Code", 
		Description = "", 
		Hint = "The Bursar Code used for a Clinical Code. This can be utilized for the Bursar Export file.", 
		ParentTable = "")]
		[DisplayName("Bursar Code")]
		[MaxLength(20, ErrorMessage = "Bursar Code exceeds maximum length of 20")]
		public virtual string BursarCode
		{
			get
			{
				return _bursarCode;
			}
			set
			{
			    if (value == _bursarCode) return;
				_bursarCode = value;
				OnPropertyChanged(value, "BursarCode");
			}
		}
        /// <summary>
        /// Money with length 11 and scale 2 allows up to 9 integer digits and 2 decimals, for
        /// example 123456789.99. The decimal type itself does not round or restrict scale, so those
        /// limits come only from the description.
        /// </summary>
        private decimal? _fee;
		/// <summary>
		/// Gets or sets the Fee value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 11, 
		Scale = 2, 
		LogicalFieldType = LogicalFieldType.Money, 
		Label = "Fee", 
		Description = "", 
		Hint = "The default fee associated with the Clinical Code.", 
		ParentTable = "")]
		[DisplayName("Fee")]
		public virtual decimal? Fee
		{
			get
			{
				return _fee;
			}
			set
			{
			    // Decimal equality ignores trailing zeros, so setting 5.0 when 5.00 is stored
			    // raises no notification.
			    if (value == _fee) return;
				_fee = value;
				OnPropertyChanged(value, "Fee");
			}
		}
        /// <summary>
        /// Length 5 with scale 2 allows values up to 999.99. Nothing in this setter enforces that
        /// range.
        /// </summary>
        private decimal? _rvus;
		/// <summary>
		/// Gets or sets the RVUs value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 5, 
		Scale = 2, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "RVUs", 
		Description = "", 
		Hint = "Relative Value Unit (RVU) associated with the Clinical Code.", 
		ParentTable = "")]
		[DisplayName("RVUs")]
		public virtual decimal? Rvus
		{
			get
			{
				return _rvus;
			}
			set
			{
			    if (value == _rvus) return;
				_rvus = value;
				OnPropertyChanged(value, "Rvus");
			}
		}
        /// <summary>
        /// These flags are nullable bools so the UI can show an unset state. Required makes
        /// validation reject null, so false and null are not equivalent.
        /// </summary>
        private bool? _showOnStatement;
		/// <summary>
		/// Gets or sets the Show on Statement value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = true, 
		MaxLength = 1, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Show on Statement", 
		Description = "", 
		Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", 
		ParentTable = "")]
		[DisplayName("Show on Statement")]
		[Required(ErrorMessage = "Show on Statement is required")]
		public virtual bool? ShowOnStatement
		{
			get
			{
				return _showOnStatement;
			}
			set
			{
			    if (value == _showOnStatement) return;
				_showOnStatement = value;
				OnPropertyChanged(value, "ShowOnStatement");
			}
		}
        private int? _placeOfServiceId;
		/// <summary>
		/// Gets or sets the Place of Service ID value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 9, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Place of Service ID", 
		Description = "", 
		Hint = "The default Place of Service for a Clinical Code. This is used when generating Claims.", 
		ParentTable = "")]
		[DisplayName("Place of Service ID")]
		public virtual int? PlaceOfServiceId
		{
			get
			{
				return _placeOfServiceId;
			}
			set
			{
			    if (value == _placeOfServiceId) return;
				_placeOfServiceId = value;
				OnPropertyChanged(value, "PlaceOfServiceId");
			}
		}
        private bool? _searchable;
		/// <summary>
		/// Gets or sets the Searchable value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = true, 
		MaxLength = 1, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Searchable", 
		Description = "", 
		Hint = "Indicates if the Clinical Code is Searchable when using the Code Search tool.", 
		ParentTable = "")]
		[DisplayName("Searchable")]
		[Required(ErrorMessage = "Searchable is required")]
		public virtual bool? Searchable
		{
			get
			{
				return _searchable;
			}
			set
			{
			    if (value == _searchable) return;
				_searchable = value;
				OnPropertyChanged(value, "Searchable");
			}
		}
        private bool? _active;
		/// <summary>
		/// Gets or sets the Active value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = true, 
		MaxLength = 1, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Active", 
		Description = "", 
		Hint = "Indicates if the Clinical Code remains active.", 
		ParentTable = "")]
		[DisplayName("Active")]
		[Required(ErrorMessage = "Active is required")]
		public virtual bool? Active
		{
			get
			{
				return _active;
			}
			set
			{
			    if (value == _active) return;
				_active = value;
				OnPropertyChanged(value, "Active");
			}
		}
        private bool? _restricted;
		/// <summary>
		/// Gets or sets the Restricted value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = true, 
		MaxLength = 1, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Restricted", 
		Description = "", 
		Hint = "Indicates if the Clinical Code should automatically be marked as restricted when applied to an Encounter.", 
		ParentTable = "")]
		[DisplayName("Restricted")]
		[Required(ErrorMessage = "Restricted is required")]
		public virtual bool? Restricted
		{
			get
			{
				return _restricted;
			}
			set
			{
			    if (value == _restricted) return;
				_restricted = value;
				OnPropertyChanged(value, "Restricted");
			}
		}
        private bool? _billable;
		/// <summary>
		/// Gets or sets the Billable value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = true, 
		MaxLength = 1, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Billable", 
		Description = "", 
		Hint = "Indicates if the Clinical Code should be included in the billing process.", 
		ParentTable = "")]
		[DisplayName("Billable")]
		[Required(ErrorMessage = "Billable is required")]
		public virtual bool? Billable
		{
			get
			{
				return _billable;
			}
			set
			{
			    if (value == _billable) return;
				_billable = value;
				OnPropertyChanged(value, "Billable");
			}
		}
        /// <summary>
        /// Units is free text of up to 30 characters rather than a number, so no numeric parsing or
        /// range applies.
        /// </summary>
        private string _units;
		/// <summary>
		/// Gets or sets the Units value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 30, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Units", 
		Description = "", 
		Hint = "The Units associated with the Dose for the Immunization.  Used to reflect the actual quantity of the substance administered.", 
		ParentTable = "")]
		[DisplayName("Units")]
		[MaxLength(30, ErrorMessage = "Units exceeds maximum length of 30")]
		public virtual string Units
		{
			get
			{
				return _units;
			}
			set
			{
			    if (value == _units) return;
				_units = value;
				OnPropertyChanged(value, "Units");
			}
		}
        /// <summary>
        /// The label and display name begin with a space. That text is shown as it stands wherever
        /// the display name is used.
        /// </summary>
        private bool? _publishLabResults;
		/// <summary>
		/// Gets or sets the  Publish Results to Portal value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 1, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = " Publish Results to Portal", 
		Description = "", 
		Hint = "When true, Results can be automatically published to the Portal.  Requires I-Link.", 
		ParentTable = "")]
		[DisplayName(" Publish Results to Portal")]
		public virtual bool? PublishLabResults
		{
			get
			{
				return _publishLabResults;
			}
			set
			{
			    if (value == _publishLabResults) return;
				_publishLabResults = value;
				OnPropertyChanged(value, "PublishLabResults");
			}
		}
        private bool? _prn;
		/// <summary>
		/// Gets or sets the PRN value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 1, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "PRN", 
		Description = "", 
		Hint = "Indiciates if the Medication is PRN.", 
		ParentTable = "")]
		[DisplayName("PRN")]
		public virtual bool? Prn
		{
			get
			{
				return _prn;
			}
			set
			{
			    if (value == _prn) return;
				_prn = value;
				OnPropertyChanged(value, "Prn");
			}
		}
        private string _createUser;
		/// <summary>
		/// Gets or sets the Create User value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 60, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Create User", 
		Description = "", 
		Hint = "", 
		ParentTable = "")]
		[DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get
			{
				return _createUser;
			}
			set
			{
			    if (value == _createUser) return;
				_createUser = value;
				OnPropertyChanged(value, "CreateUser");
			}
		}
        /// <summary>
        /// Date equality compares ticks only and ignores DateTimeKind. A local and a UTC value with
        /// the same ticks count as equal and raise no notification.
        /// </summary>
        private DateTime? _createDate;
		/// <summary>
		/// Gets or sets the Create Date value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 0, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Create Date", 
		Description = "", 
		Hint = "", 
		ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get
			{
				return _createDate;
			}
			set
			{
			    if (value == _createDate) return;
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
			}
		}
        private string _updateUser;
		/// <summary>
		/// Gets or sets the Update User value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 60, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Update User", 
		Description = "", 
		Hint = "", 
		ParentTable = "")]
		[DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get
			{
				return _updateUser;
			}
			set
			{
			    if (value == _updateUser) return;
				_updateUser = value;
				OnPropertyChanged(value, "UpdateUser");
			}
		}
        private DateTime? _updateDate;
		/// <summary>
		/// Gets or sets the Update Date value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 0, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Update Date", 
		Description = "", 
		Hint = "", 
		ParentTable = "")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get
			{
				return _updateDate;
			}
			set
			{
			    if (value == _updateDate) return;
				_updateDate = value;
				OnPropertyChanged(value, "UpdateDate");
			}
		}
        private string _deleteUser;
		/// <summary>
		/// Gets or sets the Delete User value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 60, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Delete User", 
		Description = "", 
		Hint = "", 
		ParentTable = "")]
		[DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get
			{
				return _deleteUser;
			}
			set
			{
			    if (value == _deleteUser) return;
				_deleteUser = value;
				OnPropertyChanged(value, "DeleteUser");
			}
		}
        private DateTime? _deleteDate;
		/// <summary>
		/// Gets or sets the Delete Date value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 0, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "Delete Date", 
		Description = "", 
		Hint = "", 
		ParentTable = "")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get
			{
				return _deleteDate;
			}
			set
			{
			    if (value == _deleteDate) return;
				_deleteDate = value;
				OnPropertyChanged(value, "DeleteDate");
			}
		}
        /// <summary>
        /// This overrides the base RowVersion and keeps it in its own field. Anything the base
        /// class does with RowVersion applies to this stored value.
        /// </summary>
        private string _rowVersion;
		/// <summary>
		/// Gets or sets the RowVersion value for this Clinical Code.
		/// </summary>
		[PropertyDescription(
		Required = false, 
		MaxLength = 0, 
		Scale = 0, 
		LogicalFieldType = LogicalFieldType.None, 
		Label = "RowVersion", 
		Description = "", 
		Hint = "", 
		ParentTable = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{
			get
			{
				return _rowVersion;
			}
			set
			{
			    if (value == _rowVersion) return;
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
			}
		}

		#endregion Model Properties

        #region Model Key
		
		/// <summary>
		/// UniqueNumber is an alias with no storage of its own. Setting it goes through the
		/// ClinicalCodeId setter, so the notification is raised under the name ClinicalCodeId, not
		/// UniqueNumber.
		/// </summary>
		public override int? UniqueNumber
		{
			get { return this.ClinicalCodeId; } 
			set { this.ClinicalCodeId = value; }
		}

		#endregion Model Key
		
		#region Model Constants

		/// <summary>
		/// Gets the Friendly Name for this Model.
		/// </summary>
		public static string FriendlyName 
		{
			// This returns a fixed display name. It is static, so it is not part of any instance
			// and does not raise change notifications.
			get { return "Clinical Code"; }
		}
		
		/// <summary>
		/// Gets the Entity Name for this Model.
		/// </summary>
	    public static string EntityName
		{
			// The entity name contains no space, unlike FriendlyName. Code that looks things up by
			// this name depends on the exact spelling.
			get { return "ClinicalCode"; }
		}  		
		#endregion Model Constants

    }
}
#pragma warning restore 1591
