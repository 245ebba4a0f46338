/*
 * Holds the fields of one immunization entry for add or update as properties that report their
 * changes through ModelBase. Each property keeps its value in a private backing field. Its setter
 * returns early when the incoming value equals the stored one, so OnPropertyChanged runs only on a
 * real change and is passed the new value. PatientId and Date are the only properties with a
 * Required data annotation, and they are also the only ones whose PropertyDescription has Required
 * set to true.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{	
	/// <summary>
	/// Data entry class for the Immunization resource
	/// </summary>
	public class AddUpdateOffSiteImmModelBase : ModelBase
	{
		#region members
		/// <summary>
		/// Null until assigned; the Required annotation on PatientId fails validation for as long
		/// as it stays null.
		/// </summary>
		private int? _patientId;
		private int? _immunizationId;
		private ImmVaccineType? _vaccineType;
		/// <summary>
		/// Kept apart from _vaccineType and neither setter touches the other field, so both may
		/// hold values or both may be null; nothing in this class chooses between them.
		/// </summary>
		private int? _customVaccineTypeId;						
		private DateTime? _date;					
		/// <summary>
		/// The three plain bool fields start as false and can never be null, so a new instance
		/// reads false for these flags until a caller sets them.
		/// </summary>
		private bool _includeInComplianceCheck;					
		private bool _verified;					
		private bool _onSite;					
		private int? _doseNumber;
		/// <summary>
		/// Nullable, so "not set" (null) is a state of its own, distinct from false; going from
		/// null to false counts as a change and raises notification.
		/// </summary>
		private bool? _seriesComplete;					
		private string _note;				
		private string _rowVersion;			
		#endregion
						
		#region properties
		[PropertyDescription(
			MaxLength = 0,			
			Scale = 0,			
			LogicalFieldType = LogicalFieldType.None,			
			Description = "",
			Hint = "",			
			ParentTable = "", 
			Required = true,
			Label = "Patient Id")]
		[DisplayName("Patient Id")]
		[Required(ErrorMessage = "Patient Id is required")]
		public virtual int? PatientId
		{
			get => _patientId;
			set
			{
				// Lifted equality on int? treats null as equal to null, so clearing an id that is
				// already empty raises nothing, while going from 5 to null or from null to 5 is a
				// change.
				if (value == _patientId)
					return;
					
				_patientId = value;
				// Called only after the field is written, so a handler that reads PatientId back
				// gets the new value, not the old one.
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
			Label = "Immunization Id")]
		[DisplayName("Immunization Id")]
		public virtual int? ImmunizationId
		{
			get => _immunizationId;
			set
			{
				if (value == _immunizationId)
					return;
					
				_immunizationId = value;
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
			Label = "Vaccine Type")]
		[DisplayName("Vaccine Type")]
		public virtual ImmVaccineType? VaccineType
		{
			get => _vaccineType;
			set
			{
				// Two nullable enum values compare equal when both are null or both hold the same
				// underlying value.
				if (value == _vaccineType)
					return;
					
				_vaccineType = value;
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
			Label = "Custom Vaccine Type")]
		[DisplayName("Custom Vaccine Type")]
		public virtual int? CustomVaccineTypeId
		{
			get => _customVaccineTypeId;
			set
			{
				if (value == _customVaccineTypeId)
					return;
					
				_customVaccineTypeId = value;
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
			Label = "Vaccination Date")]
		[DisplayName("Vaccination Date")]
		[Required(ErrorMessage = "Vaccination Date is required")]
		public virtual DateTime? Date
		{
			get => _date;
			set
			{
				// DateTime equality compares ticks only and ignores Kind, so assigning the same
				// clock value with a different Kind counts as no change and raises nothing.
				if (value == _date)
					return;
					
				_date = value;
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
			Label = "Include In Compliance Check")]
		[DisplayName("Include In Compliance Check")]
		public virtual bool IncludeInComplianceCheck
		{
			get => _includeInComplianceCheck;
			set
			{
				if (value == _includeInComplianceCheck)
					return;
					
				_includeInComplianceCheck = value;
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
			Label = "Verified")]
		[DisplayName("Verified")]
		public virtual bool Verified
		{
			get => _verified;
			set
			{
				if (value == _verified)
					return;
					
				_verified = value;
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
			Label = "On-Site")]
		[DisplayName("On-Site")]
		public virtual bool OnSite
		{
			get => _onSite;
			set
			{
				if (value == _onSite)
					return;
					
				_onSite = value;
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
			Label = "Dose Number")]
		[DisplayName("Dose Number")]
		public virtual int? DoseNumber
		{
			get => _doseNumber;
			set
			{
				if (value == _doseNumber)
					return;
					
				_doseNumber = value;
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
			Label = "Series Complete")]
		[DisplayName("Series Complete")]
		public virtual bool? SeriesComplete
		{
			get => _seriesComplete;
			set
			{
				if (value == _seriesComplete)
					return;
					
				_seriesComplete = value;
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
				// String == compares content, not reference, so assigning an equal copy raises
				// nothing; null and an empty string are not equal, so switching between them does
				// raise a change.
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
			Label = "Row Version")]
		[DisplayName("Row Version")]
		public virtual string RowVersion
		{
			get => _rowVersion;
			set
			{
				// The row version is only stored and compared here; no other setter in this class
				// changes it when other fields change.
				if (value == _rowVersion)
					return;
					
				_rowVersion = value;
				OnPropertyChanged(value);
			}
		}
		#endregion
	}
}
