/*
 * Holds the arguments for looking up a patient's plans: a required patient id and patient plan id,
 * an optional date and an active flag. Setters store into private fields and notify through
 * ModelBase only when the value changes.
 */
using TorsaNia.UI.Code.Data.Patient;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class PatientPlanViewSearchArgsModelBase : ModelBase
	{
		private int? _patientId;
		/// <summary>
		/// Required on an int? fails only when the value is null; 0 or negative ids pass. The
		/// MaxLength of 9 lives only in PropertyDescription, since no DataAnnotations length
		/// attribute is applied here.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "Patient's Unique Number", Hint = "Patient's Unique Number", ParentTable = "PATIENT")]
		[DisplayName("Patient")]
		[Required(ErrorMessage = "Patient is required")]
		public virtual int? PatientId
		{
			get { return _patientId; }
			set
			{
				if (value == _patientId)
				{
					return;
				}
				_patientId = value;
				OnPropertyChanged(value);
			}
		}
		private int? _patientPlanId;
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Plan ID", Description = "The unique number of the Patient Plan.", Hint = "The unique number of the Patient Plan.", ParentTable = "")]
		[DisplayName("Patient Plan ID")]
		[Required(ErrorMessage = "Patient Plan ID is required")]
		public virtual int? PatientPlanId
		{
			get { return _patientPlanId; }
			set
			{
				if (value == _patientPlanId)
				{
					return;
				}
				_patientPlanId = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Optional and null by default; a date with the same ticks but another Kind compares equal
		/// and is not stored.
		/// </summary>
		private DateTime? _dateForPatientPlans;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Plan Date")]
		public virtual DateTime? DateForPatientPlans
		{
			get { return _dateForPatientPlans; }
			set
			{
				if (value == _dateForPatientPlans)
				{
					return;
				}
				_dateForPatientPlans = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Plain bool, false by default and not required, so unset search args pass validation with
		/// Active false.
		/// </summary>
		private bool _active;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Active")]
		public virtual bool Active
		{
			get { return _active; }
			set
			{
				if (value == _active)
				{
					return;
				}
				_active = value;
				OnPropertyChanged(value);
			}
		}
	}
}
