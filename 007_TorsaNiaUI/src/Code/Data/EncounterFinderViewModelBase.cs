/*
 * Holds nineteen display fields for an encounter and its appointment on a ModelBase subclass:
 * eighteen nullable or string values plus a plain bool Active. Every setter compares the incoming
 * value with its backing field and returns if they are equal. Otherwise it stores the value and
 * then passes it to OnPropertyChanged. Because the field is written first, any code run by
 * OnPropertyChanged that reads the getter sees the new value. No property carries a
 * DataAnnotations rule, and every PropertyDescription here sets Required to false, so nothing in
 * this class rejects an instance whose fields are all left null.
 */
using System;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	public class EncounterFinderViewModelBase : ModelBase
	{
		/// <summary>
		/// Each backing field starts at its type default: null for every nullable and string field,
		/// false for _active. Each changes only through its matching setter.
		/// </summary>
		private int? _encounterId = default(int?);
		private EncounterType? _encounterType = default(EncounterType?);
		private DateTime? _encounterDate = default(DateTime?);
		private string _providerName = default(string);
		private string _divisionName = default(string);
		private string _reasonForEncounter = default(string);
		private string _note = default(string);
		private string _signOffStatus = default(string);
		/// <summary>
		/// A plain bool, unlike the nullable fields around it, so this model cannot tell an unset
		/// Active from false.
		/// </summary>
		private bool _active = default(bool);
		private int? _apptId = default(int?);
		private AppointmentStatus? _apptStatus = default(AppointmentStatus?);
		private string _apptType = default(string);
		private DateTime? _checkOut = default(DateTime?);
		private string _encounterTag = default(string);
		private DateTime? _examOut = default(DateTime?);
		private DateTime? _lastAddendumDate = default(DateTime?);
		private string _providerOfRecord = default(string);
		/// <summary>
		/// Stored as text here, while UpdateEncounterModelBase declares PublishedToPortal as bool?.
		/// Moving the value between the two models therefore needs an explicit conversion.
		/// </summary>
		private string _publishedToPortal = default(string);
		private string _template = default(string);

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "EncounterId", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("EncounterId")]
		public virtual int?  EncounterId
		{
			get
			{
				return _encounterId;
			}
			set
			{
				
				// Lifted == on int?: null against null is equal and returns early, while null
				// against 5, or 5 against 6, is unequal and goes on to store and notify.
				if(value == _encounterId)
				{
					return;
				}

				_encounterId = value;				
				// Runs only after _encounterId holds the new value, so a getter read during the
				// call returns that value.
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Type")]
		public virtual EncounterType?  EncounterType
		{
			get
			{
				return _encounterType;
			}
			set
			{
				
				// Nullable enum comparison: two nulls, or the same EncounterType member twice,
				// skip the update, and null against any member counts as a change.
				if(value == _encounterType)
				{
					return;
				}

				_encounterType = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Date")]
		public virtual DateTime?  EncounterDate
		{
			get
			{
				return _encounterDate;
			}
			set
			{
				
				// DateTime equality compares ticks only. A value that differs from the stored one
				// only in Kind (Local versus Utc with the same ticks) counts as unchanged, so it
				// is neither stored nor notified.
				if(value == _encounterDate)
				{
					return;
				}

				_encounterDate = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Provider Name", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Provider Name")]
		public virtual string ProviderName
		{
			get
			{
				return _providerName;
			}
			set
			{
				
				// Comparison is case-sensitive: "Smith" over "Smith" returns early, "smith" over
				// "Smith" stores and notifies, and an empty string over null counts as a change.
				if(value == _providerName)
				{
					return;
				}

				_providerName = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Division Name", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Division Name")]
		public virtual string DivisionName
		{
			get
			{
				return _divisionName;
			}
			set
			{
				
				if(value == _divisionName)
				{
					return;
				}

				_divisionName = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason For Encounter", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Reason For Encounter")]
		public virtual string ReasonForEncounter
		{
			get
			{
				return _reasonForEncounter;
			}
			set
			{
				
				if(value == _reasonForEncounter)
				{
					return;
				}

				_reasonForEncounter = value;				
				OnPropertyChanged(value);
			
			}
		}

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
				
				// Same content comparison as the other strings; free text that differs only in
				// trailing spaces still counts as a change.
				if(value == _note)
				{
					return;
				}

				_note = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sign Off Status", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Sign Off Status")]
		public virtual string SignOffStatus
		{
			get
			{
				return _signOffStatus;
			}
			set
			{
				
				if(value == _signOffStatus)
				{
					return;
				}

				_signOffStatus = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Active")]
		public virtual bool Active
		{
			get
			{
				return _active;
			}
			set
			{
				
				// On a fresh instance, assigning false returns here because _active already starts
				// false, so that first assignment raises no notification.
				if(value == _active)
				{
					return;
				}

				_active = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appt. ID", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Appt. ID")]
		public virtual int?  ApptId
		{
			get
			{
				return _apptId;
			}
			set
			{
				
				// Same lifted int? comparison as EncounterId; null means no appointment id has
				// been set.
				if(value == _apptId)
				{
					return;
				}

				_apptId = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appt. Status", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Appt. Status")]
		public virtual AppointmentStatus?  ApptStatus
		{
			get
			{
				return _apptStatus;
			}
			set
			{
				
				// Nullable enum, compared like EncounterType: two nulls or two equal members
				// return without storing.
				if(value == _apptStatus)
				{
					return;
				}

				_apptStatus = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appt. Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Appt. Type")]
		public virtual string ApptType
		{
			get
			{
				return _apptType;
			}
			set
			{
				
				if(value == _apptType)
				{
					return;
				}

				_apptType = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Check Out", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Check Out")]
		public virtual DateTime?  CheckOut
		{
			get
			{
				return _checkOut;
			}
			set
			{
				
				// Uses the same tick-only DateTime comparison as EncounterDate; ExamOut and
				// LastAddendumDate below behave the same way.
				if(value == _checkOut)
				{
					return;
				}

				_checkOut = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Tag", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Tag")]
		public virtual string EncounterTag
		{
			get
			{
				return _encounterTag;
			}
			set
			{
				
				if(value == _encounterTag)
				{
					return;
				}

				_encounterTag = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Exam Out", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Exam Out")]
		public virtual DateTime?  ExamOut
		{
			get
			{
				return _examOut;
			}
			set
			{
				
				if(value == _examOut)
				{
					return;
				}

				_examOut = value;				
				// Written after the field update, so a handler reading ExamOut sees the new time.
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Last Addendum Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Last Addendum Date")]
		public virtual DateTime?  LastAddendumDate
		{
			get
			{
				return _lastAddendumDate;
			}
			set
			{
				
				if(value == _lastAddendumDate)
				{
					return;
				}

				_lastAddendumDate = value;				
				// Reached only when the new date differs in ticks from the stored one, or exactly
				// one of the two is null.
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Provider of Record", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Provider of Record")]
		public virtual string ProviderOfRecord
		{
			get
			{
				return _providerOfRecord;
			}
			set
			{
				
				if(value == _providerOfRecord)
				{
					return;
				}

				_providerOfRecord = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Published To Portal", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Published To Portal")]
		public virtual string PublishedToPortal
		{
			get
			{
				return _publishedToPortal;
			}
			set
			{
				
				// Because this is a string, "True" and "true" are different values here, and
				// switching between them stores and notifies.
				if(value == _publishedToPortal)
				{
					return;
				}

				_publishedToPortal = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Template", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Template")]
		public virtual string Template
		{
			get
			{
				return _template;
			}
			set
			{
				
				if(value == _template)
				{
					return;
				}

				// The last property follows the same store-then-notify order as all the others in
				// this class.
				_template = value;				
				OnPropertyChanged(value);
			
			}
		}

	}
}
