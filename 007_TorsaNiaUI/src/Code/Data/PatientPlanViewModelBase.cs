/*
 * Holds one patient insurance plan row for display: ids for the patient, the patient plan and the
 * plan, plan and coverage types, effective and expiration dates, two priorities, group and
 * insurance ids, guarantor details and a processing order. Every property follows one pattern: a
 * private backing field, an equality check that returns early when nothing changed, then the
 * assignment and a call to ModelBase's OnPropertyChanged with the new value. None is marked
 * required, and every property except ProcessingOrder starts as null.
 */
using TorsaNia.UI.Code.Data.Patient;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class PatientPlanViewModelBase : ModelBase
	{
		private string _name;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Name")]
		public virtual string Name
		{
			get { return _name; }
			set
			{
				if (value == _name)
				{
					return;
				}
				_name = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Nullable ids start as null; == on int? treats null as equal only to null, so setting
		/// null on a fresh instance does nothing while setting 0 notifies.
		/// </summary>
		private int? _patientId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Id")]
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
		/// <summary>
		/// Like every property here it is virtual: an override that does not call the base setter
		/// leaves _patientPlanId and the notification untouched.
		/// </summary>
		private int? _patientPlanId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Plan Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Plan Id")]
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
		/// The property shares its name with the PlanType enum; in the declaration the type still
		/// resolves to the enum, and _planType holds a nullable enum where null means none
		/// assigned.
		/// </summary>
		private PlanType? _planType;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Plan Type")]
		public virtual PlanType? PlanType
		{
			get { return _planType; }
			set
			{
				if (value == _planType)
				{
					return;
				}
				_planType = value;
				OnPropertyChanged(value);
			}
		}
		private int? _planId;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Plan Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Plan Id")]
		public virtual int? PlanId
		{
			get { return _planId; }
			set
			{
				if (value == _planId)
				{
					return;
				}
				_planId = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// DateTime == compares ticks only and ignores Kind, so assigning the same instant with a
		/// different DateTimeKind counts as unchanged, keeps the stored Kind and raises no
		/// notification.
		/// </summary>
		private DateTime? _effectiveDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Effective Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Effective Date")]
		public virtual DateTime? EffectiveDate
		{
			get { return _effectiveDate; }
			set
			{
				if (value == _effectiveDate)
				{
					return;
				}
				_effectiveDate = value;
				OnPropertyChanged(value);
			}
		}
		private DateTime? _expirationDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Expiration Date")]
		public virtual DateTime? ExpirationDate
		{
			get { return _expirationDate; }
			set
			{
				if (value == _expirationDate)
				{
					return;
				}
				_expirationDate = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Decimal equality ignores scale: with 1.0 stored, assigning 1.00 compares equal, so the
		/// field keeps 1.0 and no notification fires.
		/// </summary>
		private decimal? _priority;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Priority", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Priority")]
		public virtual decimal? Priority
		{
			get { return _priority; }
			set
			{
				if (value == _priority)
				{
					return;
				}
				_priority = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Null and each enum value are distinct, so moving from null to the enum's zero value
		/// counts as a change and notifies.
		/// </summary>
		private CoverageType? _coverageType;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Coverage Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Coverage Type")]
		public virtual CoverageType? CoverageType
		{
			get { return _coverageType; }
			set
			{
				if (value == _coverageType)
				{
					return;
				}
				_coverageType = value;
				OnPropertyChanged(value);
			}
		}
		private string _groupNumber;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Group Number", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Group Number")]
		public virtual string GroupNumber
		{
			get { return _groupNumber; }
			set
			{
				if (value == _groupNumber)
				{
					return;
				}
				_groupNumber = value;
				OnPropertyChanged(value);
			}
		}
		private string _guarantorName;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Guarantor Name", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Guarantor Name")]
		public virtual string GuarantorName
		{
			get { return _guarantorName; }
			set
			{
				if (value == _guarantorName)
				{
					return;
				}
				_guarantorName = value;
				OnPropertyChanged(value);
			}
		}
			
		/// <summary>
		/// Kept as a string, so leading zeros and non-numeric characters survive unchanged; the
		/// comparison is ordinal and case-sensitive, so "a1" and "A1" count as different values.
		/// </summary>
		private string _patientInsid;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Insid", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Insid")]
		public virtual string PatientInsid
		{
			get { return _patientInsid; }
			set
			{
				if (value == _patientInsid)
				{
					return;
				}
				_patientInsid = value;
				OnPropertyChanged(value);
			}
		}
		private string _insuredInsid;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "InsuredInsid", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("InsuredInsid")]
		public virtual string InsuredInsid
		{
			get { return _insuredInsid; }
			set
			{
				if (value == _insuredInsid)
				{
					return;
				}
				_insuredInsid = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Stored exactly as given; nothing in this class builds it from the other plan fields, so
		/// it changes only when assigned directly.
		/// </summary>
		private string _summaryPlanInfo;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Summary Plan Info", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Summary Plan Info")]
		public virtual string SummaryPlanInfo
		{
			get { return _summaryPlanInfo; }
			set
			{
				if (value == _summaryPlanInfo)
				{
					return;
				}
				_summaryPlanInfo = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Null means no relationship assigned; a null-to-value or value-to-null assignment counts
		/// as a change and notifies.
		/// </summary>
		private Relationship? _guarantorRelationship;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Guarantor Relationship", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Guarantor Relationship")]
		public virtual Relationship? GuarantorRelationship
		{
			get { return _guarantorRelationship; }
			set
			{
				if (value == _guarantorRelationship)
				{
					return;
				}
				_guarantorRelationship = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Stored as a string, not a bool: null, empty and any text are distinct values, and each
		/// switch between them notifies.
		/// </summary>
		private string _hasNote;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Has Note", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Has Note")]
		public virtual string HasNote
		{
			get { return _hasNote; }
			set
			{
				if (value == _hasNote)
				{
					return;
				}
				_hasNote = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// Kept separately from Priority; setting one never changes the other, and both use the
		/// scale-insensitive decimal equality.
		/// </summary>
		private decimal? _actualPriority;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Actual Priority", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Actual Priority")]
		public virtual decimal? ActualPriority
		{
			get { return _actualPriority; }
			set
			{
				if (value == _actualPriority)
				{
					return;
				}
				_actualPriority = value;
				OnPropertyChanged(value);
			}
		}
		/// <summary>
		/// The only non-nullable property: it starts at 0, so assigning 0 to a new instance raises
		/// no notification while any other value does.
		/// </summary>
		private int _processingOrder;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Processing Order", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Processing Order")]
		public virtual int ProcessingOrder
		{
			get { return _processingOrder; }
			set
			{
				if (value == _processingOrder)
				{
					return;
				}
				_processingOrder = value;
				OnPropertyChanged(value);
			}
		}
	}
}
