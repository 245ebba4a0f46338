/*
 * Holds the editable fields of a PPD add or update request as bindable properties for validation
 * and change notification. Each setter does the same thing. It ignores a value equal to the stored
 * one, writes the backing field, and then calls OnPropertyChanged from ModelBase with the new
 * value and the property's name. The DataAnnotations attributes supply display names and, for five
 * properties, Required checks that a validator can apply. No property reads or changes another, so
 * callers may set them in any order.
 */
namespace TorsaNia.UI.Code.Data
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// Represents the Add_Update immunization ppd request model.
	/// </summary>
	public class AddUpdatePpdModelBase : ModelBase
	{
		#region Members

		/// <summary>
		/// The constructor sets nothing, so every nullable field starts as null. A fresh instance
		/// fails the Required checks on EncounterNoteId, EncounterNoteRowVersion, TestDate,
		/// PatientId and ImmTbInfoType until a caller fills them.
		/// </summary>
		private int? _encounterNoteId;
		private string _encounterNoteRowVersion;
		private string _rowVersion;
		private System.DateTime? _testDate;
		private System.DateTime? _testTime;
		/// <summary>
		/// The type allows fractional values, and nothing in this class limits their range or
		/// precision.
		/// </summary>
		private decimal? _induration;
		private System.DateTime? _resultDate;
		private System.DateTime? _resultTime;
		private PPDResult? _ppdResult;
		private int? _readBy;
		private string _readByName;
		private int? _stepNumber;
		private int? _immTbInfoId;
		private int? _patientId;
		private ImmTbInfoType? _immTbInfoType;
		private System.DateTime? _inhStartDate;
		private string _note;
		private string _reason;
		private string _dose;
		private string _units;
		private string _route;
		private string _site;
		private string _manufacturer;
		private string _lot;
		private System.DateTime? _expirationDate;
		/// <summary>
		/// These two flags are plain bools, so they are never null and start as false. They carry
		/// no Required attribute, because a bool always has a value.
		/// </summary>
		private bool _isNew;
		private bool _isResult;

		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the AddUpdatePpdModelBase class.
		/// </summary>
		public AddUpdatePpdModelBase()
		{
			// Do Nothing
		}
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Gets or sets the encounterNoteId.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Note Id")]
		[Required(ErrorMessage = "Encounter Note Id is required")]
		public virtual int? EncounterNoteId
		{
			// The property is virtual. An override whose setter does not call the base setter
			// skips both the unchanged-value check and the notification.
			get
			{
				return _encounterNoteId;
			}
			set
			{
				// The comparison uses lifted nullable equality, so null equals null. Assigning
				// null to a property that is already null returns here and raises nothing.
				if (value == _encounterNoteId) 
					return;
				
				// The field is written before the notification, so a handler that reads
				// EncounterNoteId during OnPropertyChanged sees the new value.
				_encounterNoteId = value;
				OnPropertyChanged(value, nameof(EncounterNoteId));
			}
		}
		
		/// <summary>
		/// Gets or sets the encounterNoteRowVersion.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "ChartNote Row Version", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("ChartNote Row Version")]
		[Required(ErrorMessage = "ChartNote Row Version is required")]
		public virtual string EncounterNoteRowVersion
		{
			get
			{
				return _encounterNoteRowVersion;
			}
			set
			{
				// String == compares by ordinal value and is case-sensitive. Changing "abc" to
				// "ABC" raises a notification. Null and "" count as different, so switching
				// between them also notifies. RequiredAttribute rejects both by default.
				if (value == _encounterNoteRowVersion) 
					return;
				
				_encounterNoteRowVersion = value;
				OnPropertyChanged(value, nameof(EncounterNoteRowVersion));
			}
		}
		
		/// <summary>
		/// Gets or sets the rowVersion.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Row Version")]
		public virtual string RowVersion
		{
			get
			{
				return _rowVersion;
			}
			set
			{
				if (value == _rowVersion) 
					return;
				
				_rowVersion = value;
				OnPropertyChanged(value, nameof(RowVersion));
			}
		}
		
		/// <summary>
		/// Gets or sets the testDate.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Test Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Test Date")]
		[Required(ErrorMessage = "Test Date is required")]
		public virtual System.DateTime? TestDate
		{
			get
			{
				return _testDate;
			}
			set
			{
				// DateTime equality compares only Ticks and ignores Kind. A Utc value with the
				// same ticks as a stored Local value is treated as unchanged and skipped, so the
				// stored value keeps its old Kind.
				if (value == _testDate) 
					return;
				
				_testDate = value;
				OnPropertyChanged(value, nameof(TestDate));
			}
		}
		
		/// <summary>
		/// Gets or sets the testTime.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Test Time", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Test Time")]
		public virtual System.DateTime? TestTime
		{
			get
			{
				return _testTime;
			}
			set
			{
				// TestTime is a full DateTime and the comparison uses all of it. The same clock
				// time on a different date is a change and raises a notification.
				if (value == _testTime) 
					return;
				
				_testTime = value;
				OnPropertyChanged(value, nameof(TestTime));
			}
		}
		
		/// <summary>
		/// Gets or sets the induration.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Induration", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Induration")]
		public virtual decimal? Induration
		{
			get
			{
				return _induration;
			}
			set
			{
				// Decimal equality is numeric. If 2.5m is stored, setting 2.50m returns here, and
				// the stored value keeps its original scale of one digit.
				if (value == _induration) 
					return;
				
				_induration = value;
				OnPropertyChanged(value, nameof(Induration));
			}
		}
		
		/// <summary>
		/// Gets or sets the resultDate.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Result Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Result Date")]
		public virtual System.DateTime? ResultDate
		{
			get
			{
				return _resultDate;
			}
			set
			{
				if (value == _resultDate) 
					return;
				
				_resultDate = value;
				OnPropertyChanged(value, nameof(ResultDate));
			}
		}
		
		/// <summary>
		/// Gets or sets the resultTime.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Result Time", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Result Time")]
		public virtual System.DateTime? ResultTime
		{
			get
			{
				return _resultTime;
			}
			set
			{
				if (value == _resultTime) 
					return;
				
				_resultTime = value;
				OnPropertyChanged(value, nameof(ResultTime));
			}
		}
		
		/// <summary>
		/// Gets or sets the ppdResult.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "PPD Result", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("PPD Result")]
		public virtual PPDResult? PpdResult
		{
			get
			{
				return _ppdResult;
			}
			set
			{
				// Nullable enum equality compares the underlying values. A change between null and
				// any member, including the zero-valued one, is always reported.
				if (value == _ppdResult) 
					return;
				
				_ppdResult = value;
				OnPropertyChanged(value, nameof(PpdResult));
			}
		}
		
		/// <summary>
		/// Gets or sets the readBy.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Read By ID", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Read By ID")]
		public virtual int? ReadBy
		{
			get
			{
				return _readBy;
			}
			set
			{
				// ReadBy and ReadByName are independent. Setting one neither clears nor looks up
				// the other, so the caller must keep the two consistent.
				if (value == _readBy) 
					return;
				
				_readBy = value;
				OnPropertyChanged(value, nameof(ReadBy));
			}
		}
		
		/// <summary>
		/// Gets or sets the readByName.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Read By", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Read By")]
		public virtual string ReadByName
		{
			get
			{
				return _readByName;
			}
			set
			{
				// Reference and content equality give the same result here, because string ==
				// compares contents. Assigning an equal string built separately still returns
				// without notifying.
				if (value == _readByName) 
					return;
				
				_readByName = value;
				OnPropertyChanged(value, nameof(ReadByName));
			}
		}
		
		/// <summary>
		/// Gets or sets the stepNumber.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Step Number", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Step Number")]
		public virtual int? StepNumber
		{
			get
			{
				return _stepNumber;
			}
			set
			{
				if (value == _stepNumber) 
					return;
				
				_stepNumber = value;
				OnPropertyChanged(value, nameof(StepNumber));
			}
		}
		
		/// <summary>
		/// Gets or sets the immTbInfoId.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Imm TB Info ID", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Imm TB Info ID")]
		public virtual int? ImmTbInfoId
		{
			get
			{
				return _immTbInfoId;
			}
			set
			{
				// In this model ImmTbInfoId has no Required attribute, so a null id passes
				// validation. DeletePpdModelBase does require it.
				if (value == _immTbInfoId) 
					return;
				
				_immTbInfoId = value;
				OnPropertyChanged(value, nameof(ImmTbInfoId));
			}
		}
		
		/// <summary>
		/// Gets or sets the patientId.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient")]
		[Required(ErrorMessage = "Patient is required")]
		public virtual int? PatientId
		{
			get
			{
				return _patientId;
			}
			set
			{
				// PatientId is Required, so null fails validation. Zero or a negative id is not
				// null and passes, because nothing here checks the range.
				if (value == _patientId) 
					return;
				
				_patientId = value;
				OnPropertyChanged(value, nameof(PatientId));
			}
		}
		
		/// <summary>
		/// Gets or sets the immTbInfoType.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "TB Information Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("TB Information Type")]
		[Required(ErrorMessage = "TB Information Type is required")]
		public virtual ImmTbInfoType? ImmTbInfoType
		{
			get
			{
				return _immTbInfoType;
			}
			set
			{
				// This property has the same name as its enum type. Inside nameof, either meaning
				// gives the string "ImmTbInfoType", so the notification carries the property name.
				if (value == _immTbInfoType) 
					return;
				
				_immTbInfoType = value;
				OnPropertyChanged(value, nameof(ImmTbInfoType));
			}
		}
		
		/// <summary>
		/// Gets or sets the inhStartDate.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Start Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Start Date")]
		public virtual System.DateTime? InhStartDate
		{
			get
			{
				return _inhStartDate;
			}
			set
			{
				// InhStartDate has no check against TestDate or ResultDate. Any order of these
				// dates is accepted.
				if (value == _inhStartDate) 
					return;
				
				_inhStartDate = value;
				OnPropertyChanged(value, nameof(InhStartDate));
			}
		}
		
		/// <summary>
		/// Gets or sets the note.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Note")]
		public virtual string Note
		{
			get
			{
				return _note;
			}
			set
			{
				// Note and the other free-text properties have no length check in this class,
				// because none carries a StringLength or MaxLength DataAnnotation.
				if (value == _note) 
					return;
				
				_note = value;
				OnPropertyChanged(value, nameof(Note));
			}
		}
		
		/// <summary>
		/// Gets or sets the reason.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Reason")]
		public virtual string Reason
		{
			get
			{
				return _reason;
			}
			set
			{
				if (value == _reason) 
					return;
				
				_reason = value;
				OnPropertyChanged(value, nameof(Reason));
			}
		}
		
		/// <summary>
		/// Gets or sets the dose.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dose", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Dose")]
		public virtual string Dose
		{
			get
			{
				return _dose;
			}
			set
			{
				if (value == _dose) 
					return;
				
				_dose = value;
				OnPropertyChanged(value, nameof(Dose));
			}
		}
		
		/// <summary>
		/// Gets or sets the units.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Units")]
		public virtual string Units
		{
			get
			{
				return _units;
			}
			set
			{
				if (value == _units) 
					return;
				
				_units = value;
				OnPropertyChanged(value, nameof(Units));
			}
		}
		
		/// <summary>
		/// Gets or sets the route.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Route", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Route")]
		public virtual string Route
		{
			get
			{
				return _route;
			}
			set
			{
				if (value == _route) 
					return;
				
				_route = value;
				OnPropertyChanged(value, nameof(Route));
			}
		}
		
		/// <summary>
		/// Gets or sets the site.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Site")]
		public virtual string Site
		{
			get
			{
				return _site;
			}
			set
			{
				if (value == _site) 
					return;
				
				_site = value;
				OnPropertyChanged(value, nameof(Site));
			}
		}
		
		/// <summary>
		/// Gets or sets the manufacturer.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Manufacturer", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Manufacturer")]
		public virtual string Manufacturer
		{
			get
			{
				return _manufacturer;
			}
			set
			{
				// Manufacturer, Lot and ExpirationDate are stored independently. Nothing compares
				// ExpirationDate with TestDate.
				if (value == _manufacturer) 
					return;
				
				_manufacturer = value;
				OnPropertyChanged(value, nameof(Manufacturer));
			}
		}
		
		/// <summary>
		/// Gets or sets the lot.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Lot")]
		public virtual string Lot
		{
			get
			{
				return _lot;
			}
			set
			{
				if (value == _lot) 
					return;
				
				_lot = value;
				OnPropertyChanged(value, nameof(Lot));
			}
		}
		
		/// <summary>
		/// Gets or sets the expirationDate.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Expiration Date")]
		public virtual System.DateTime? ExpirationDate
		{
			get
			{
				return _expirationDate;
			}
			set
			{
				// The same Ticks-only comparison applies here. A value that differs only in Kind
				// is dropped.
				if (value == _expirationDate) 
					return;
				
				_expirationDate = value;
				OnPropertyChanged(value, nameof(ExpirationDate));
			}
		}
		
		/// <summary>
		/// Gets or sets the isNew.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is New", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Is New")]
		public virtual bool IsNew
		{
			get
			{
				return _isNew;
			}
			set
			{
				// On a new instance, setting IsNew to false returns here without a notification,
				// because false is already the default.
				if (value == _isNew) 
					return;
				
				_isNew = value;
				OnPropertyChanged(value, nameof(IsNew));
			}
		}
		
		/// <summary>
		/// Gets or sets the isResult.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Result", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Is Result")]
		public virtual bool IsResult
		{
			get
			{
				return _isResult;
			}
			set
			{
				// IsResult is not tied to PpdResult, ResultDate or Induration. Setting it true
				// neither requires nor fills those properties.
				if (value == _isResult) 
					return;
				
				_isResult = value;
				OnPropertyChanged(value, nameof(IsResult));
			}
		}

		#endregion
	}
}
