using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace TorsaNia.UI.Code.Data {
	/// <summary>
	/// Base model for the local inventory medication code record. Each property keeps its value in
	/// a private field, skips equal assignments, and reports real changes through OnPropertyChanged
	/// with the new value and the property name. The PropertyDescription attribute carries label,
	/// hint, length and scale limits for forms; only properties that also carry MaxLength or
	/// Required attributes get those data annotation checks.
	/// </summary>
	public class LocalInventoryMedCodeModelBase : EntityModelBase {

		#region [Private Variables]

		/// <summary>
		/// All backing fields start as null (or default) on a new instance; no field is given a
		/// starting value here, including the ones marked required.
		/// </summary>
		private decimal? _packageSize;
		private decimal? _cost;
		private decimal? _onHand;
		private int? _reorderPoint;
		private int? _defaultDaysSupply;
		private int? _defaultRefills;
		private string _defaultSig;
		private decimal? _defaultQuantity;
		private string _code;
		private int? _medid;
		private string _pmid;
		private string _labeler;
		private bool? _customMedication;
		private string _codeFolderName;
		private int? _clinicalCodeId;
		private ClinicalCodeType? _codeType;
		private ClinicalCodeSource? _codeSource;
		private string _inputCode;
		private string _description;
		private string _shortDescription;
		private string _revenueCode;
		private string _bursarCode;
		private decimal? _fee;
		private decimal? _rvus;
		private bool? _showOnStatement;
		private int? _placeOfServiceId;
		private bool? _searchable;
		private bool? _active;
		private bool? _restricted;
		private bool? _billable;
		private string _units;
		private bool? _publishLabResults;
		private bool? _prn;
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		private string _rowVersion;

		#endregion [Private Variables]

		#region [Public Static Methods]

		/// <summary>
		/// The friendly name shown for this entity is "Clinical Code", while EntityName below is
		/// "LocalInventoryMedCode"; code that looks records up by entity name should use
		/// EntityName.
		/// </summary>
		public static string FriendlyName { get {return "Clinical Code";} }
		public static string EntityName { get {return "LocalInventoryMedCode";} }

		#endregion [Public Static Methods]

		#region [Public Methods]


		#region [Public Properties]


/// <summary>
/// Package Size
/// </summary>
/// <remarks>
/// Required:	False
/// MaxLength:	11
/// Scale:		3
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 11, 	Scale = 3, 	LogicalFieldType = LogicalFieldType.None,	Label = "Package Size", Description = "", Hint = "", ParentTable = "")]
[DisplayName("Package Size")]
		public virtual decimal? PackageSize {
			get {
				return _packageSize;
			}
			set {
				// Every setter in this class follows this rule: assigning the value already held
				// returns at once, so no change notice is raised and bound forms do not redraw or
				// mark the record dirty. For nullable values, null equals null, so clearing an
				// empty field is also silent.
				if (value == _packageSize) {
					return;
				}
				_packageSize = value;
				// The name passed here must match the property name exactly, since listeners match
				// on the string. Renaming a property without changing this literal leaves its
				// change notices carrying the old name.
				OnPropertyChanged(value, "PackageSize");
			}
		}

/// <summary>
/// Cost
/// </summary>
/// <remarks>
/// The cost of the Medication.
/// Required:	False
/// MaxLength:	11
/// Scale:		2
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 11, 	Scale = 2, 	LogicalFieldType = LogicalFieldType.Money,	Label = "Cost", Description = "", Hint = "The cost of the Medication.", ParentTable = "")]
[DisplayName("Cost")]
		public virtual decimal? Cost {
			// Cost and Fee are tagged as money with scale 2 and length 11, which allows at most
			// nine digits before the decimal point, for example 999999999.99. The setter does not
			// round, so a value such as 1.005 is stored as given until the form or store applies
			// the scale.
			get {
				return _cost;
			}
			set {
				if (value == _cost) {
					return;
				}
				_cost = value;
				OnPropertyChanged(value, "Cost");
			}
		}

/// <summary>
/// On Hand
/// </summary>
/// <remarks>
/// The number of remaining Medication units on Hand.
/// Required:	False
/// MaxLength:	11
/// Scale:		3
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 11, 	Scale = 3, 	LogicalFieldType = LogicalFieldType.None,	Label = "On Hand", Description = "", Hint = "The number of remaining Medication units on Hand.", ParentTable = "")]
[DisplayName("On Hand")]
		public virtual decimal? OnHand {
			// Scale 3 with length 11 allows fractional units on hand, for example 12.500, and up
			// to eight whole digits. PackageSize uses the same limits.
			get {
				return _onHand;
			}
			set {
				if (value == _onHand) {
					return;
				}
				_onHand = value;
				OnPropertyChanged(value, "OnHand");
			}
		}

/// <summary>
/// Reorder Point
/// </summary>
/// <remarks>
/// The point at which a Medication should be reordered.
/// Required:	False
/// MaxLength:	9
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 9, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Reorder Point", Description = "", Hint = "The point at which a Medication should be reordered.", ParentTable = "")]
[DisplayName("Reorder Point")]
		public virtual int? ReorderPoint {
			// Stored as a whole number while OnHand is a decimal with three places, so a
			// comparison between the two has to widen this to decimal.
			get {
				return _reorderPoint;
			}
			set {
				if (value == _reorderPoint) {
					return;
				}
				_reorderPoint = value;
				OnPropertyChanged(value, "ReorderPoint");
			}
		}

/// <summary>
/// Default Days Supply
/// </summary>
/// <remarks>
/// The default days supply when dispensed via barcode scanner.
/// Required:	False
/// MaxLength:	9
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 9, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Default Days Supply", Description = "", Hint = "The default days supply when dispensed via barcode scanner.", ParentTable = "")]
[DisplayName("Default Days Supply")]
		public virtual int? DefaultDaysSupply {
			get {
				return _defaultDaysSupply;
			}
			set {
				if (value == _defaultDaysSupply) {
					return;
				}
				_defaultDaysSupply = value;
				OnPropertyChanged(value, "DefaultDaysSupply");
			}
		}

/// <summary>
/// Default Refills
/// </summary>
/// <remarks>
/// The default refills when dispensed via barcode scanner.
/// Required:	False
/// MaxLength:	9
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 9, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Default Refills", Description = "", Hint = "The default refills when dispensed via barcode scanner.", ParentTable = "")]
[DisplayName("Default Refills")]
		public virtual int? DefaultRefills {
			get {
				return _defaultRefills;
			}
			set {
				if (value == _defaultRefills) {
					return;
				}
				_defaultRefills = value;
				OnPropertyChanged(value, "DefaultRefills");
			}
		}

/// <summary>
/// Default Sig
/// </summary>
/// <remarks>
/// The default sig when dispensed via barcode scanner.
/// Required:	False
/// MaxLength:	-1
/// </remarks>
[PropertyDescription(Required = false, MaxLength = -1, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Default Sig", Description = "", Hint = "The default sig when dispensed via barcode scanner.", ParentTable = "")]
[DisplayName("Default Sig")]
		public virtual string DefaultSig {
			// MaxLength -1 in PropertyDescription marks no length limit, and there is no MaxLength
			// data annotation on this property. CodeFolderName is the same.
			get {
				return _defaultSig;
			}
			set {
				// Strings compare by value here, so assigning an equal string from a different
				// source raises no notice. An empty string and null are not equal, so switching
				// between them does raise one.
				if (value == _defaultSig) {
					return;
				}
				_defaultSig = value;
				OnPropertyChanged(value, "DefaultSig");
			}
		}

/// <summary>
/// Default Quantity
/// </summary>
/// <remarks>
/// The default quantity when dispensed.
/// Required:	False
/// MaxLength:	8
/// Scale:		3
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 8, 	Scale = 3, 	LogicalFieldType = LogicalFieldType.None,	Label = "Default Quantity", Description = "", Hint = "The default quantity when dispensed.", ParentTable = "")]
[DisplayName("Default Quantity")]
		public virtual decimal? DefaultQuantity {
			// Length 8 with scale 3 allows at most five whole digits, for example 99999.999.
			get {
				return _defaultQuantity;
			}
			set {
				if (value == _defaultQuantity) {
					return;
				}
				_defaultQuantity = value;
				OnPropertyChanged(value, "DefaultQuantity");
			}
		}

/// <summary>
/// Code
/// </summary>
/// <remarks>
/// The Clinical Code that can be used for reporting and billing.
/// Required:	True
/// MaxLength:	40
/// </remarks>
[PropertyDescription(Required = true, MaxLength = 40, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Code", Description = "", Hint = "The Clinical Code that can be used for reporting and billing.", ParentTable = "")]
[DisplayName("Code")]
[MaxLength(40, ErrorMessage = "Code exceeds maximum length of 40")]
[Required(ErrorMessage = "Code is required")]
		public virtual string Code {
			get {
				return _code;
			}
			set {
				// Code is required and limited to 40 characters by data annotations, but the
				// setter itself accepts any string, including null or longer text; the limits only
				// apply when the model is validated.
				if (value == _code) {
					return;
				}
				_code = value;
				OnPropertyChanged(value, "Code");
			}
		}

/// <summary>
/// MEDID
/// </summary>
/// <remarks>
/// Required:	False
/// MaxLength:	9
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 9, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "MEDID", Description = "", Hint = "", ParentTable = "")]
[DisplayName("MEDID")]
		public virtual int? Medid {
			get {
				return _medid;
			}
			set {
				if (value == _medid) {
					return;
				}
				_medid = value;
				OnPropertyChanged(value, "Medid");
			}
		}

/// <summary>
/// PMID
/// </summary>
/// <remarks>
/// Required:	False
/// MaxLength:	20
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 20, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "PMID", Description = "", Hint = "", ParentTable = "")]
[DisplayName("PMID")]
[MaxLength(20, ErrorMessage = "PMID exceeds maximum length of 20")]
		public virtual string Pmid {
			get {
				return _pmid;
			}
			set {
				if (value == _pmid) {
					return;
				}
				_pmid = value;
				OnPropertyChanged(value, "Pmid");
			}
		}

/// <summary>
/// Manufacturer
/// </summary>
/// <remarks>
/// The Manufacturer of the Medication.
/// Required:	False
/// MaxLength:	50
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 50, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Manufacturer", Description = "", Hint = "The Manufacturer of the Medication.", ParentTable = "")]
[DisplayName("Manufacturer")]
[MaxLength(50, ErrorMessage = "Manufacturer exceeds maximum length of 50")]
		public virtual string Labeler {
			// The property is named Labeler but its label and error text say "Manufacturer";
			// validation messages and form captions will show the latter.
			get {
				return _labeler;
			}
			set {
				if (value == _labeler) {
					return;
				}
				_labeler = value;
				OnPropertyChanged(value, "Labeler");
			}
		}

/// <summary>
/// Custom Medication
/// </summary>
/// <remarks>
/// Required:	True
/// MaxLength:	1
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = true, MaxLength = 1, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Custom Medication", Description = "", Hint = "", ParentTable = "")]
[DisplayName("Custom Medication")]
[Required(ErrorMessage = "Custom Medication is required")]
		public virtual bool? CustomMedication {
			// Declared as a nullable bool yet marked required, so validation rejects null while
			// false passes. The same holds for ShowOnStatement, Searchable, Active, Restricted and
			// Billable.
			get {
				return _customMedication;
			}
			set {
				if (value == _customMedication) {
					return;
				}
				_customMedication = value;
				OnPropertyChanged(value, "CustomMedication");
			}
		}

/// <summary>
/// Folder
/// </summary>
/// <remarks>
/// Required:	False
/// MaxLength:	-1
/// </remarks>
[PropertyDescription(Required = false, MaxLength = -1, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Folder", Description = "", Hint = "", ParentTable = "")]
[DisplayName("Folder")]
		public virtual string CodeFolderName {
			get {
				return _codeFolderName;
			}
			set {
				if (value == _codeFolderName) {
					return;
				}
				_codeFolderName = value;
				OnPropertyChanged(value, "CodeFolderName");
			}
		}

/// <summary>
/// Clinical Code ID
/// </summary>
/// <remarks>
/// The unique number of the Clinical Code.
/// Required:	False
/// MaxLength:	9
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 9, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Clinical Code ID", Description = "", Hint = "The unique number of the Clinical Code.", ParentTable = "")]
[DisplayName("Clinical Code ID")]
		public virtual int? ClinicalCodeId {
			get {
				return _clinicalCodeId;
			}
			set {
				if (value == _clinicalCodeId) {
					return;
				}
				_clinicalCodeId = value;
				OnPropertyChanged(value, "ClinicalCodeId");
			}
		}

/// <summary>
/// Code Type
/// </summary>
/// <remarks>
/// The Clinical Code Type and options include Procedures, Immunizations, Laboratory, Radiology and Custom codes.
/// Required:	True
/// MaxLength:	9
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = true, MaxLength = 9, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Code Type", Description = "", Hint = "The Clinical Code Type and options include Procedures, Immunizations, Laboratory, Radiology and Custom codes.", ParentTable = "")]
[DisplayName("Code Type")]
[Required(ErrorMessage = "Code Type is required")]
		public virtual ClinicalCodeType? CodeType {
			// Nullable so a new record can hold "not chosen yet"; the Required attribute then
			// fails validation until a ClinicalCodeType value is set. CodeSource below works the
			// same way.
			get {
				return _codeType;
			}
			set {
				if (value == _codeType) {
					return;
				}
				_codeType = value;
				OnPropertyChanged(value, "CodeType");
			}
		}

/// <summary>
/// Code Source
/// </summary>
/// <remarks>
/// The Source of the Clinical Code and options include CPT, HCPCS or Other.
/// Required:	True
/// MaxLength:	9
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = true, MaxLength = 9, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Code Source", Description = "", Hint = "The Source of the Clinical Code and options include CPT, HCPCS or Other.", ParentTable = "")]
[DisplayName("Code Source")]
[Required(ErrorMessage = "Code Source is required")]
		public virtual ClinicalCodeSource? CodeSource {
			get {
				return _codeSource;
			}
			set {
				if (value == _codeSource) {
					return;
				}
				_codeSource = value;
				OnPropertyChanged(value, "CodeSource");
			}
		}

/// <summary>
/// Input Code
/// </summary>
/// <remarks>
/// If a Clinical Code needs to be entered more than once then the input code must be different for each entry in order to support reporting and billing.
/// Required:	False
/// MaxLength:	40
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 40, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Input Code", Description = "", Hint = "If a Clinical Code needs to be entered more than once then the input code must be different for each entry in order to support reporting and billing.", ParentTable = "")]
[DisplayName("Input Code")]
[MaxLength(40, ErrorMessage = "Input Code exceeds maximum length of 40")]
		public virtual string InputCode {
			// The hint states that when one Code is entered more than once, each entry needs a
			// different InputCode. That uniqueness is not checked in this class.
			get {
				return _inputCode;
			}
			set {
				if (value == _inputCode) {
					return;
				}
				_inputCode = value;
				OnPropertyChanged(value, "InputCode");
			}
		}

/// <summary>
/// Description
/// </summary>
/// <remarks>
/// The description associated with the Clinical Code.
/// Required:	True
/// MaxLength:	2000
/// </remarks>
[PropertyDescription(Required = true, MaxLength = 2000, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Description", Description = "", Hint = "The description associated with the Clinical Code.", ParentTable = "")]
[DisplayName("Description")]
[MaxLength(2000, ErrorMessage = "Description exceeds maximum length of 2000")]
[Required(ErrorMessage = "Description is required")]
		public virtual string Description {
			get {
				return _description;
			}
			set {
				if (value == _description) {
					return;
				}
				_description = value;
				OnPropertyChanged(value, "Description");
			}
		}

/// <summary>
/// Short Description
/// </summary>
/// <remarks>
/// A short description associated with the Clinical Code.
/// Required:	False
/// MaxLength:	255
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 255, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Short Description", Description = "", Hint = "A short description associated with the Clinical Code.", ParentTable = "")]
[DisplayName("Short Description")]
[MaxLength(255, ErrorMessage = "Short Description exceeds maximum length of 255")]
		public virtual string ShortDescription {
			get {
				return _shortDescription;
			}
			set {
				if (value == _shortDescription) {
					return;
				}
				_shortDescription = value;
				OnPropertyChanged(value, "ShortDescription");
			}
		}

/// <summary>
/// Revenue Code
/// </summary>
/// <remarks>
/// The Revenue Code associated with the Clinical Code, usually used in financial reporting.
/// Required:	False
/// MaxLength:	20
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 20, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Revenue Code", Description = "", Hint = "The Revenue Code associated with the Clinical Code, usually used in financial reporting.", ParentTable = "")]
[DisplayName("Revenue Code")]
[MaxLength(20, ErrorMessage = "Revenue Code exceeds maximum length of 20")]
		public virtual string RevenueCode {
			get {
				return _revenueCode;
			}
			set {
				if (value == _revenueCode) {
					return;
				}
				_revenueCode = value;
				OnPropertyChanged(value, "RevenueCode");
			}
		}

/// <summary>
/// Bursar Code
/// </summary>
/// <remarks>
/// The Bursar Code used for a Clinical Code. This can be utilized for the Bursar Export file.
/// Required:	False
/// MaxLength:	20
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 20, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Bursar Code", Description = "", Hint = "The Bursar Code used for a Clinical Code. This can be utilized for the Bursar Export file.", ParentTable = "")]
[DisplayName("Bursar Code")]
[MaxLength(20, ErrorMessage = "Bursar Code exceeds maximum length of 20")]
		public virtual string BursarCode {
			get {
				return _bursarCode;
			}
			set {
				if (value == _bursarCode) {
					return;
				}
				_bursarCode = value;
				OnPropertyChanged(value, "BursarCode");
			}
		}

/// <summary>
/// Fee
/// </summary>
/// <remarks>
/// The default fee associated with the Clinical Code.
/// Required:	False
/// MaxLength:	11
/// Scale:		2
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 11, 	Scale = 2, 	LogicalFieldType = LogicalFieldType.Money,	Label = "Fee", Description = "", Hint = "The default fee associated with the Clinical Code.", ParentTable = "")]
[DisplayName("Fee")]
		public virtual decimal? Fee {
			get {
				return _fee;
			}
			set {
				if (value == _fee) {
					return;
				}
				_fee = value;
				OnPropertyChanged(value, "Fee");
			}
		}

/// <summary>
/// RVUs
/// </summary>
/// <remarks>
/// Relative Value Unit (RVU) associated with the Clinical Code.
/// Required:	False
/// MaxLength:	5
/// Scale:		2
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 5, 	Scale = 2, 	LogicalFieldType = LogicalFieldType.None,	Label = "RVUs", Description = "", Hint = "Relative Value Unit (RVU) associated with the Clinical Code.", ParentTable = "")]
[DisplayName("RVUs")]
		public virtual decimal? Rvus {
			// Length 5 with scale 2 allows at most three whole digits, so the largest value is
			// 999.99.
			get {
				return _rvus;
			}
			set {
				if (value == _rvus) {
					return;
				}
				_rvus = value;
				OnPropertyChanged(value, "Rvus");
			}
		}

/// <summary>
/// Show on Statement
/// </summary>
/// <remarks>
/// Indicates if the Clinical Code should be printed on the Patient Statement.
/// Required:	True
/// MaxLength:	1
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = true, MaxLength = 1, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Show on Statement", Description = "", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", ParentTable = "")]
[DisplayName("Show on Statement")]
[Required(ErrorMessage = "Show on Statement is required")]
		public virtual bool? ShowOnStatement {
			get {
				return _showOnStatement;
			}
			set {
				if (value == _showOnStatement) {
					return;
				}
				_showOnStatement = value;
				OnPropertyChanged(value, "ShowOnStatement");
			}
		}

/// <summary>
/// Place of Service ID
/// </summary>
/// <remarks>
/// The default Place of Service for a Clinical Code. This is used when generating Claims.
/// Required:	False
/// MaxLength:	9
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 9, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Place of Service ID", Description = "", Hint = "The default Place of Service for a Clinical Code. This is used when generating Claims.", ParentTable = "")]
[DisplayName("Place of Service ID")]
		public virtual int? PlaceOfServiceId {
			get {
				return _placeOfServiceId;
			}
			set {
				if (value == _placeOfServiceId) {
					return;
				}
				_placeOfServiceId = value;
				OnPropertyChanged(value, "PlaceOfServiceId");
			}
		}

/// <summary>
/// Searchable
/// </summary>
/// <remarks>
/// Indicates if the Clinical Code is Searchable when using the Code Search tool.
/// Required:	True
/// MaxLength:	1
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = true, MaxLength = 1, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Searchable", Description = "", Hint = "Indicates if the Clinical Code is Searchable when using the Code Search tool.", ParentTable = "")]
[DisplayName("Searchable")]
[Required(ErrorMessage = "Searchable is required")]
		public virtual bool? Searchable {
			get {
				return _searchable;
			}
			set {
				if (value == _searchable) {
					return;
				}
				_searchable = value;
				OnPropertyChanged(value, "Searchable");
			}
		}

/// <summary>
/// Active
/// </summary>
/// <remarks>
/// Indicates if the Clinical Code remains active.
/// Required:	True
/// MaxLength:	1
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = true, MaxLength = 1, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Active", Description = "", Hint = "Indicates if the Clinical Code remains active.", ParentTable = "")]
[DisplayName("Active")]
[Required(ErrorMessage = "Active is required")]
		public virtual bool? Active {
			get {
				return _active;
			}
			set {
				if (value == _active) {
					return;
				}
				_active = value;
				OnPropertyChanged(value, "Active");
			}
		}

/// <summary>
/// Restricted
/// </summary>
/// <remarks>
/// Indicates if the Clinical Code should automatically be marked as restricted when applied to an Encounter.
/// Required:	True
/// MaxLength:	1
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = true, MaxLength = 1, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Restricted", Description = "", Hint = "Indicates if the Clinical Code should automatically be marked as restricted when applied to an Encounter.", ParentTable = "")]
[DisplayName("Restricted")]
[Required(ErrorMessage = "Restricted is required")]
		public virtual bool? Restricted {
			get {
				return _restricted;
			}
			set {
				if (value == _restricted) {
					return;
				}
				_restricted = value;
				OnPropertyChanged(value, "Restricted");
			}
		}

/// <summary>
/// Billable
/// </summary>
/// <remarks>
/// Indicates if the Clinical Code should be included in the billing process.
/// Required:	True
/// MaxLength:	1
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = true, MaxLength = 1, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Billable", Description = "", Hint = "Indicates if the Clinical Code should be included in the billing process.", ParentTable = "")]
[DisplayName("Billable")]
[Required(ErrorMessage = "Billable is required")]
		public virtual bool? Billable {
			get {
				return _billable;
			}
			set {
				if (value == _billable) {
					return;
				}
				_billable = value;
				OnPropertyChanged(value, "Billable");
			}
		}

/// <summary>
/// Units
/// </summary>
/// <remarks>
/// The Units associated with the Dose for the Immunization.  Used to reflect the actual quantity of the substance administered.
/// Required:	False
/// MaxLength:	30
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 30, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Units", Description = "", Hint = "The Units associated with the Dose for the Immunization.  Used to reflect the actual quantity of the substance administered.", ParentTable = "")]
[DisplayName("Units")]
[MaxLength(30, ErrorMessage = "Units exceeds maximum length of 30")]
		public virtual string Units {
			get {
				return _units;
			}
			set {
				if (value == _units) {
					return;
				}
				_units = value;
				OnPropertyChanged(value, "Units");
			}
		}

/// <summary>
///  Publish Results to Portal
/// </summary>
/// <remarks>
/// When true, Results can be automatically published to the Portal.  Requires I-Link.
/// Required:	False
/// MaxLength:	1
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 1, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = " Publish Results to Portal", Description = "", Hint = "When true, Results can be automatically published to the Portal.  Requires I-Link.", ParentTable = "")]
[DisplayName(" Publish Results to Portal")]
		public virtual bool? PublishLabResults {
			// The label begins with a space, so captions built from it will show that space at the
			// start.
			get {
				return _publishLabResults;
			}
			set {
				if (value == _publishLabResults) {
					return;
				}
				_publishLabResults = value;
				OnPropertyChanged(value, "PublishLabResults");
			}
		}

/// <summary>
/// PRN
/// </summary>
/// <remarks>
/// Indiciates if the Medication is PRN.
/// Required:	False
/// MaxLength:	1
/// Scale:		0
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 1, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "PRN", Description = "", Hint = "Indiciates if the Medication is PRN.", ParentTable = "")]
[DisplayName("PRN")]
		public virtual bool? Prn {
			get {
				return _prn;
			}
			set {
				if (value == _prn) {
					return;
				}
				_prn = value;
				OnPropertyChanged(value, "Prn");
			}
		}

/// <summary>
/// Create User
/// </summary>
/// <remarks>
/// Required:	False
/// MaxLength:	60
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 60, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Create User", Description = "", Hint = "", ParentTable = "")]
[DisplayName("Create User")]
[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser {
			// The audit users are limited to 60 characters by data annotations; nothing in this
			// class fills the audit fields, so they are expected to be set by the caller.
			get {
				return _createUser;
			}
			set {
				if (value == _createUser) {
					return;
				}
				_createUser = value;
				OnPropertyChanged(value, "CreateUser");
			}
		}

/// <summary>
/// Create Date
/// </summary>
/// <remarks>
/// Required:	False
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 0, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
[DisplayName("Create Date")]
		public virtual DateTime? CreateDate {
			// CreateDate, UpdateDate and DeleteDate have a length of 0 in PropertyDescription,
			// which here means no text length applies to the value.
			get {
				return _createDate;
			}
			set {
				if (value == _createDate) {
					return;
				}
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
			}
		}

/// <summary>
/// Update User
/// </summary>
/// <remarks>
/// Required:	False
/// MaxLength:	60
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 60, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Update User", Description = "", Hint = "", ParentTable = "")]
[DisplayName("Update User")]
[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser {
			get {
				return _updateUser;
			}
			set {
				if (value == _updateUser) {
					return;
				}
				_updateUser = value;
				OnPropertyChanged(value, "UpdateUser");
			}
		}

/// <summary>
/// Update Date
/// </summary>
/// <remarks>
/// Required:	False
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 0, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate {
			get {
				return _updateDate;
			}
			set {
				if (value == _updateDate) {
					return;
				}
				_updateDate = value;
				OnPropertyChanged(value, "UpdateDate");
			}
		}

/// <summary>
/// Delete User
/// </summary>
/// <remarks>
/// Required:	False
/// MaxLength:	60
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 60, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
[DisplayName("Delete User")]
[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser {
			get {
				return _deleteUser;
			}
			set {
				if (value == _deleteUser) {
					return;
				}
				_deleteUser = value;
				OnPropertyChanged(value, "DeleteUser");
			}
		}

/// <summary>
/// Delete Date
/// </summary>
/// <remarks>
/// Required:	False
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 0, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate {
			get {
				return _deleteDate;
			}
			set {
				if (value == _deleteDate) {
					return;
				}
				_deleteDate = value;
				OnPropertyChanged(value, "DeleteDate");
			}
		}

/// <summary>
/// RowVersion
/// </summary>
/// <remarks>
/// Required:	False
/// </remarks>
[PropertyDescription(Required = false, MaxLength = 0, 	Scale = 0, 	LogicalFieldType = LogicalFieldType.None,	Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
[DisplayName("RowVersion")]
		public override string RowVersion {
			// Overrides the base RowVersion with its own backing field; it still raises notices
			// under the name "RowVersion", like the other properties.
			get {
				return _rowVersion;
			}
			set {
				if (value == _rowVersion) {
					return;
				}
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
			}
		}

/// <summary>
/// Unique Number
/// </summary>
/// <remarks>
/// Maps to the Clinical Code ID.
/// </remarks>
		public override int? UniqueNumber {
			get {
				// Returns null while ClinicalCodeId is null, which is its state on a new instance
				// before any key is assigned.
				return ClinicalCodeId;
			}
			set {
				// UniqueNumber has no field of its own; setting it routes through ClinicalCodeId,
				// so the change check and the change notice are raised under the name
				// "ClinicalCodeId", never "UniqueNumber". A form bound to UniqueNumber is told of
				// a change only through that other name.
				ClinicalCodeId = value;
			}
		}


	#endregion [Public Properties]

	#endregion [Public Methods]
	}
}
