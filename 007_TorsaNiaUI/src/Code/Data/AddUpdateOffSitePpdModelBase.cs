/*
 * Holds the fields of one TB information entry for add or update. These cover test and result
 * dates and times, induration, result, reader and step number, along with dose, units, route,
 * site, manufacturer, lot and expiration fields, and free text. Every property follows the same
 * pattern: a private backing field, a setter that returns early when the value is unchanged, and a
 * call to OnPropertyChanged with the new value after the field is written. PatientId, TestDate and
 * ImmTbInfoType are the properties with a Required data annotation, so data annotation validation
 * fails while any of them is null. All properties are virtual, so a derived class can override any
 * of them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{	
	/// <summary>
	/// Data entry class for the TBInformation resource
	/// </summary>
	public class AddUpdateOffSitePpdModelBase : ModelBase
	{
		#region members
		/// <summary>
		/// Stored and compared as text; this class never changes it on its own when other fields
		/// change.
		/// </summary>
		private string _rowVersion;			
		/// <summary>
		/// Test date and test time are separate DateTime? fields, and each setter updates only its
		/// own field, so nothing here combines them or keeps the date part of TestTime in line with
		/// TestDate.
		/// </summary>
		private DateTime? _testDate;					
		private DateTime? _testTime;					
		/// <summary>
		/// decimal? equality compares numeric value, so replacing 10.0 with 10.00 counts as no
		/// change even though the scale differs, and no notification is raised.
		/// </summary>
		private decimal? _induration;					
		/// <summary>
		/// Result date and time are likewise stored apart, and no setter checks that the result
		/// comes after the test.
		/// </summary>
		private DateTime? _resultDate;					
		private DateTime? _resultTime;					
		private PPDResult? _ppdResult;					
		/// <summary>
		/// _readBy holds the id and _readByName the display text. Neither setter updates the other,
		/// so a caller that changes one has to set the other itself to keep them matching.
		/// </summary>
		private int? _readBy;
		private string _readByName;				
		/// <summary>
		/// No range check is applied, so zero or a negative step number is stored like any other
		/// value.
		/// </summary>
		private int? _stepNumber;					
		private int? _immTbInfoId;
		private int? _patientId;
		/// <summary>
		/// Nullable so the form can start empty; the setter accepts null like any other value, and
		/// only the Required annotation on ImmTbInfoType rejects it.
		/// </summary>
		private ImmTbInfoType? _immTbInfoType;
		private DateTime? _inhStartDate;					
		/// <summary>
		/// The string fields from _note through _lot accept null, empty or any text; no setter
		/// trims, bounds or checks them.
		/// </summary>
		private string _note;				
		private string _reason;				
		private string _dose;				
		private string _units;				
		private string _route;				
		private string _site;				
		private string _manufacturer;				
		private string _lot;				
		/// <summary>
		/// Not compared with TestDate or any other date here, so an expiration date in the past is
		/// stored unchanged.
		/// </summary>
		private DateTime? _expirationDate;
		/// <summary>
		/// Plain bool, so a new instance starts with IsNew false, and it stays false until a caller
		/// sets it.
		/// </summary>
		private bool _isNew;					
		#endregion
						
		#region properties
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",			
			ParentTable = "", 
			Required = false,
			Label = "Row Version")]
		[DisplayName("Row Version")]
		public virtual string RowVersion
		{
			get => _rowVersion;
			set
			{
				// Ordinal content comparison: "abc" and "ABC" are not equal, so a change in case
				// alone raises notification.
				if (value == _rowVersion)
					return;
					
				_rowVersion = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = true,
			Label = "Test Date")]
		[DisplayName("Test Date")]
		[Required(ErrorMessage = "Test Date is required")]
		public virtual DateTime? TestDate
		{
			get => _testDate;
			set
			{
				if (value == _testDate)
					return;
					
				_testDate = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Test Time")]
		[DisplayName("Test Time")]
		public virtual DateTime? TestTime
		{
			get => _testTime;
			set
			{
				// A full DateTime is kept, so the date part of a time is stored as given; equality
				// compares the whole value in ticks, so the same clock time on two different dates
				// is not equal.
				if (value == _testTime)
					return;
					
				_testTime = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Induration")]
		[DisplayName("Induration")]
		public virtual decimal? Induration
		{
			get => _induration;
			set
			{
				// Null also equals null here, so clearing an induration that is already empty
				// raises nothing.
				if (value == _induration)
					return;
					
				_induration = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Result Date")]
		[DisplayName("Result Date")]
		public virtual DateTime? ResultDate
		{
			get => _resultDate;
			set
			{
				if (value == _resultDate)
					return;
					
				_resultDate = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Result Time")]
		[DisplayName("Result Time")]
		public virtual DateTime? ResultTime
		{
			get => _resultTime;
			set
			{
				if (value == _resultTime)
					return;
					
				_resultTime = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "PPD Result")]
		[DisplayName("PPD Result")]
		public virtual PPDResult? PpdResult
		{
			get => _ppdResult;
			set
			{
				if (value == _ppdResult)
					return;
					
				_ppdResult = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Read By ID")]
		[DisplayName("Read By ID")]
		public virtual int? ReadBy
		{
			get => _readBy;
			set
			{
				// Lifted int? comparison: setting 7 over 7 raises nothing, while 7 to null or null
				// to 7 raises a change.
				if (value == _readBy)
					return;
					
				_readBy = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Read By")]
		[DisplayName("Read By")]
		public virtual string ReadByName
		{
			get => _readByName;
			set
			{
				if (value == _readByName)
					return;
					
				_readByName = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Step Number")]
		[DisplayName("Step Number")]
		public virtual int? StepNumber
		{
			get => _stepNumber;
			set
			{
				if (value == _stepNumber)
					return;
					
				_stepNumber = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Imm TB Info ID")]
		[DisplayName("Imm TB Info ID")]
		public virtual int? ImmTbInfoId
		{
			get => _immTbInfoId;
			set
			{
				if (value == _immTbInfoId)
					return;
					
				_immTbInfoId = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = true,
			Label = "Patient")]
		[DisplayName("Patient")]
		[Required(ErrorMessage = "Patient is required")]
		public virtual int? PatientId
		{
			get => _patientId;
			set
			{
				if (value == _patientId)
					return;
					
				_patientId = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = true,
			Label = "TB Information Type")]
		[DisplayName("TB Information Type")]
		[Required(ErrorMessage = "TB Information Type is required")]
		public virtual ImmTbInfoType? ImmTbInfoType
		{
			get => _immTbInfoType;
			set
			{
				// The setter stores null and notifies like any other change; only validation
				// through the Required annotation flags it.
				if (value == _immTbInfoType)
					return;
					
				_immTbInfoType = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Start Date")]
		[DisplayName("Start Date")]
		public virtual DateTime? InhStartDate
		{
			get => _inhStartDate;
			set
			{
				// Nothing ties this date to ImmTbInfoType; the setter stores it whichever type is
				// selected, or none.
				if (value == _inhStartDate)
					return;
					
				_inhStartDate = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Note")]
		[DisplayName("Note")]
		public virtual string Note
		{
			get => _note;
			set
			{
				if (value == _note)
					return;
					
				_note = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Reason")]
		[DisplayName("Reason")]
		public virtual string Reason
		{
			get => _reason;
			set
			{
				if (value == _reason)
					return;
					
				_reason = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Dose")]
		[DisplayName("Dose")]
		public virtual string Dose
		{
			get => _dose;
			set
			{
				if (value == _dose)
					return;
					
				_dose = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Units")]
		[DisplayName("Units")]
		public virtual string Units
		{
			get => _units;
			set
			{
				if (value == _units)
					return;
					
				_units = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Route")]
		[DisplayName("Route")]
		public virtual string Route
		{
			get => _route;
			set
			{
				if (value == _route)
					return;
					
				_route = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Site")]
		[DisplayName("Site")]
		public virtual string Site
		{
			get => _site;
			set
			{
				if (value == _site)
					return;
					
				_site = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Manufacturer")]
		[DisplayName("Manufacturer")]
		public virtual string Manufacturer
		{
			get => _manufacturer;
			set
			{
				if (value == _manufacturer)
					return;
					
				_manufacturer = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Lot")]
		[DisplayName("Lot")]
		public virtual string Lot
		{
			get => _lot;
			set
			{
				if (value == _lot)
					return;
					
				_lot = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Expiration Date")]
		[DisplayName("Expiration Date")]
		public virtual DateTime? ExpirationDate
		{
			get => _expirationDate;
			set
			{
				if (value == _expirationDate)
					return;
					
				_expirationDate = value;
				OnPropertyChanged(value);
			}
		}
								
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",
			ParentTable = "", 
			Required = false,
			Label = "Is New")]
		[DisplayName("Is New")]
		public virtual bool IsNew
		{
			get => _isNew;
			set
			{
				if (value == _isNew)
					return;
					
				_isNew = value;
				OnPropertyChanged(value);
			}
		}
		#endregion
	}
}
