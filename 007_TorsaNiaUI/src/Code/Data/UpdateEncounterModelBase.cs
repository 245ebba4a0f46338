/*
 * Holds the editable fields of an encounter together with its note id and row version on a
 * ModelBase subclass. Each setter skips a value equal to the stored one; otherwise it stores the
 * value and passes it to OnPropertyChanged. Five properties carry DataAnnotations [Required]: note
 * id, row version, encounter type, encounter date and Active. DoNotPublishReason carries
 * [MaxLength(250)], and the rest have no DataAnnotations rule. Unlike
 * EncounterFinderViewModelBase, provider, tag, plan and provider of record are held as integer
 * ids, and PublishedToPortal and Active are bool?.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class UpdateEncounterModelBase : ModelBase
	{
		/// <summary>
		/// Every backing field is nullable or a string and starts null. A fresh instance therefore
		/// fails each [Required] check until those five properties are assigned.
		/// </summary>
		private int? _encounterNoteId = default(int?);
		private string _encounterNoteRowVersion = default(string);
		private int? _encounterLength = default(int?);
		private int? _providerId = default(int?);
		private bool? _publishedToPortal = default(bool?);
		private int? _encounterTagId = default(int?);
		private EncounterType? _encounterType = default(EncounterType?);
		private DateTime? _encounterDate = default(DateTime?);
		private int? _providerOfRecordId = default(int?);
		private string _reasonForEncounter = default(string);
		private int? _patientPlanId = default(int?);
		private string _note = default(string);
		private string _doNotPublishReason = default(string);
		/// <summary>
		/// bool? keeps null separate from false; [Required] on Active rejects only null, so false
		/// passes.
		/// </summary>
		private bool? _active = default(bool?);

		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Note Id")]
		[Required(ErrorMessage = "Encounter Note Id is required")]
		public virtual int?  EncounterNoteId
		{
			get
			{
				return _encounterNoteId;
			}
			set
			{
				
				if(value == _encounterNoteId)
				{
					return;
				}

				_encounterNoteId = value;				
				OnPropertyChanged(value);
			
			}
		}

		/// <summary>
		/// As a string, the row version fails [Required] when null, empty or whitespace-only.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Row Version")]
		[Required(ErrorMessage = "Row Version is required")]
		public virtual string EncounterNoteRowVersion
		{
			get
			{
				return _encounterNoteRowVersion;
			}
			set
			{
				
				if(value == _encounterNoteRowVersion)
				{
					return;
				}

				_encounterNoteRowVersion = value;				
				OnPropertyChanged(value);
			
			}
		}

		/// <summary>
		/// MaxLength = 9 appears only in PropertyDescription. No DataAnnotations rule bounds
		/// EncounterLength, so the setter accepts any int or null.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Length", Description = "", Hint = "The length of time for an Encounter.", ParentTable = "")]
		[DisplayName("Encounter Length")]
		public virtual int?  EncounterLength
		{
			get
			{
				return _encounterLength;
			}
			set
			{
				
				if(value == _encounterLength)
				{
					return;
				}

				_encounterLength = value;				
				OnPropertyChanged(value);
			
			}
		}

		/// <summary>
		/// Optional id: null passes every attribute here, and the setter treats null over null as
		/// no change.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Provider", Description = "", Hint = "The Primary Provider associated with the Encounter.", ParentTable = "")]
		[DisplayName("Provider")]
		public virtual int?  ProviderId
		{
			get
			{
				return _providerId;
			}
			set
			{
				
				if(value == _providerId)
				{
					return;
				}

				_providerId = value;				
				OnPropertyChanged(value);
			
			}
		}

		/// <summary>
		/// Nullable, so null, true and false are three distinct states; null to false counts as a
		/// change and notifies.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Published to Portal", Description = "", Hint = "When true, the Encounter Summary and Chart Note are available on the Patient Portal.", ParentTable = "")]
		[DisplayName("Published to Portal")]
		public virtual bool?  PublishedToPortal
		{
			get
			{
				return _publishedToPortal;
			}
			set
			{
				
				if(value == _publishedToPortal)
				{
					return;
				}

				_publishedToPortal = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Tag Id", Description = "", Hint = "Encounter Tag Id", ParentTable = "")]
		[DisplayName("Encounter Tag Id")]
		public virtual int?  EncounterTagId
		{
			get
			{
				return _encounterTagId;
			}
			set
			{
				
				if(value == _encounterTagId)
				{
					return;
				}

				_encounterTagId = value;				
				OnPropertyChanged(value);
			
			}
		}

		/// <summary>
		/// [Required] on a nullable enum rejects only null. Any non-null value passes, including a
		/// cast number that matches no named member.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Type", Description = "", Hint = "The type of Encounter.  Options include Appointment, Laboratory, Radiology etc..", ParentTable = "")]
		[DisplayName("Encounter Type")]
		[Required(ErrorMessage = "Encounter Type is required")]
		public virtual EncounterType?  EncounterType
		{
			get
			{
				return _encounterType;
			}
			set
			{
				
				if(value == _encounterType)
				{
					return;
				}

				_encounterType = value;				
				OnPropertyChanged(value);
			
			}
		}

		/// <summary>
		/// [Required] rejects only null here; DateTime.MinValue or any other non-null date passes.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Encounter Date", Description = "", Hint = "The date of the Encounter.", ParentTable = "")]
		[DisplayName("Encounter Date")]
		[Required(ErrorMessage = "Encounter Date is required")]
		public virtual DateTime?  EncounterDate
		{
			get
			{
				return _encounterDate;
			}
			set
			{
				
				// Tick-only DateTime comparison: the same instant with a different Kind is treated
				// as unchanged and not stored.
				if(value == _encounterDate)
				{
					return;
				}

				_encounterDate = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Provider of Record", Description = "", Hint = "The Provider of Record for the Encounter.", ParentTable = "")]
		[DisplayName("Provider of Record")]
		public virtual int?  ProviderOfRecordId
		{
			get
			{
				return _providerOfRecordId;
			}
			set
			{
				
				if(value == _providerOfRecordId)
				{
					return;
				}

				_providerOfRecordId = value;				
				OnPropertyChanged(value);
			
			}
		}

		/// <summary>
		/// No DataAnnotations length rule, so the string may be any length or null.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason for Encounter", Description = "", Hint = "The Reason for the Encounter.", ParentTable = "")]
		[DisplayName("Reason for Encounter")]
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

		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Plan", Description = "", Hint = "The default Patient Plan to be used for the Encounter.", ParentTable = "")]
		[DisplayName("Patient Plan")]
		public virtual int?  PatientPlanId
		{
			get
			{
				return _patientPlanId;
			}
			set
			{
				
				// Lifted int? comparison, so null over null returns early and 0 over null stores
				// and notifies.
				if(value == _patientPlanId)
				{
					return;
				}

				_patientPlanId = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Encounter.", ParentTable = "")]
		[DisplayName("Note")]
		public virtual string Note
		{
			get
			{
				return _note;
			}
			set
			{
				
				if(value == _note)
				{
					return;
				}

				_note = value;				
				OnPropertyChanged(value);
			
			}
		}

		/// <summary>
		/// [MaxLength(250)] counts characters: 250 passes, 251 fails, and null passes because the
		/// attribute accepts null.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 250, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Do Not Publish Reason", Description = "", Hint = "The reason that the Encounter Summary and Chart Note are not published to the Portal.", ParentTable = "")]
		[DisplayName("Do Not Publish Reason")]
		[MaxLength(250, ErrorMessage = "Do Not Publish Reason exceeds maximum length of 250")]
		public virtual string DoNotPublishReason
		{
			get
			{
				return _doNotPublishReason;
			}
			set
			{
				
				// Only reference-equal or content-equal strings return here; a longer string that
				// later fails the 250 limit is still stored and notified.
				if(value == _doNotPublishReason)
				{
					return;
				}

				_doNotPublishReason = value;				
				OnPropertyChanged(value);
			
			}
		}

		/// <summary>
		/// [Required] on bool? accepts both true and false and fails only when Active is null.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Encounter is active.", ParentTable = "")]
		[DisplayName("Active")]
		[Required(ErrorMessage = "Active is required")]
		public virtual bool?  Active
		{
			get
			{
				return _active;
			}
			set
			{
				
				// Null over null returns early, while null to false or true to false falls through
				// to store and notify.
				if(value == _active)
				{
					return;
				}

				_active = value;				
				OnPropertyChanged(value);
			
			}
		}

	}
}
