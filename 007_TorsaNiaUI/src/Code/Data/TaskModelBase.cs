/*
 * Holds one task record as a bindable model. Each value sits in a private field behind a property
 * whose setter compares the incoming value with the stored one. Only when they differ does it
 * store the value and call the inherited OnPropertyChanged with the new value and the property's
 * name. Attributes on each property carry a label, hint and size for display, plus DataAnnotations
 * rules for validation; Status, TaskType, RequiresSignOff, CreatedByUserId and SystemGenerated are
 * marked required. Reading or writing UniqueNumber reads or writes TaskId, and assignees are kept
 * in a plain list outside the change-notification path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Newtonsoft.Json;
using TorsaNia.Shared;
using TorsaNia.UI.Code.Data.Tasks;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// Extends EntityModelBase and overrides its RowVersion and UniqueNumber. Every other property here
/// is virtual, so a subclass can replace any getter or setter. An override that does not call the
/// base setter also skips its equality check and its notification.
/// </summary>
public class TaskModelBase : EntityModelBase
{
	/// <summary>
	/// Backing stores for the properties below. Each is private and is read and written only
	/// through its matching property in this class, so every change made from outside passes
	/// through that setter's comparison.
	/// </summary>
	private string _linkedObjectDetails;
	/// <summary>
	/// This field and the three after it are plain bool. A new instance starts with false in each,
	/// they can never be null, and none carries a [Required] attribute.
	/// </summary>
	private bool _doNotCreate;
	private bool _required;
	private bool _canChangeRequiresSignOff;
	private bool _canChangeSignOffType;
	private int? _taskTagId;
	/// <summary>
	/// Status, task type and the sign-off requirement are nullable even though their properties are
	/// marked [Required]. A fresh instance holds null in each, and DataAnnotations validation
	/// reports the matching error message until a value is set.
	/// </summary>
	private TaskStatus? _status;
	private TaskType? _taskType;
	private bool? _requiresSignOff;
	private string _log;
	private string _logComment;
	/// <summary>
	/// Finalize is nullable too but has no [Required] attribute, so DataAnnotations validation
	/// accepts null for it.
	/// </summary>
	private bool? _finalize;
	private int? _taskId;
	private int? _parentTaskId;
	private TaskCriticality? _criticality;
	private string _description;
	private DateTime? _dueDate;
	private int? _createdByUserId;
	private int? _inProgressByUserId;
	private DateTime? _completedDate;
	private int? _completedByUserId;
	private SignOffType? _signOffType;
	private int? _signOffUserId;
	private DateTime? _signOffDate;
	private int? _patientId;
	private int? _encounterId;
	private bool? _encounterFinalized;
	private int? _patientImageId;
	private bool? _systemGenerated;
	/// <summary>
	/// From here through _treatmentPlanId, each nullable int links the task to one kind of related
	/// record. Nothing in this class requires exactly one of them to be set, so several or none may
	/// hold values at once.
	/// </summary>
	private int? _labId;
	private int? _radiologyId;
	private int? _procedureId;
	private int? _immunizationId;
	private int? _referralOutboundId;
	private int? _referralInboundId;
	private int? _medicationId;
	private int? _medicationFillId;
	private int? _labResultId;
	private int? _patientFormId;
	private int? _dradaraRenewalId;
	private int? _treatmentPlanId;
	/// <summary>
	/// Audit fields. The three user strings are limited to 60 characters by DataAnnotations on
	/// their properties, while the three dates have no DataAnnotations attribute at all.
	/// </summary>
	private string _createUser;
	private DateTime? _createDate;
	private string _updateUser;
	private DateTime? _updateDate;
	private string _deleteUser;
	private DateTime? _deleteDate;
	/// <summary>
	/// Storage for the overridden RowVersion; it is a string here, so the setter compares it by
	/// content.
	/// </summary>
	private string _rowVersion;

	[PropertyDescription(Required = false,
		MaxLength = -1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Linked Object Details",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[DisplayName("Linked Object Details")]
	public virtual string LinkedObjectDetails
	{
		get => _linkedObjectDetails;
		set
		{
			// The guard stops a notification when nothing changes. String == compares contents, so
			// assigning "abc" twice raises OnPropertyChanged once, and assigning null over a
			// stored null raises nothing. Null and "" are different values, so switching between
			// them does notify.
			if (value == _linkedObjectDetails)
			{
				return;
			}

			_linkedObjectDetails = value;
			// The notification comes after the assignment, so anything that reads
			// LinkedObjectDetails while handling it sees the new value. The name is passed as a
			// literal string rather than via nameof, so it must be kept equal to the property name
			// by hand when renaming.
			OnPropertyChanged(value, "LinkedObjectDetails");
		}
	}
	/// <summary>
	/// DoNotCreate is a plain bool, so the setter's test is an ordinary bool comparison. Setting
	/// false on a new instance does nothing, because false is already stored.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Do Not Create",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[DisplayName("Do Not Create")]
	public virtual bool DoNotCreate
	{
		get => _doNotCreate;
		set
		{
			if (value == _doNotCreate)
			{
				return;
			}

			_doNotCreate = value;
			OnPropertyChanged(value, "DoNotCreate");
		}
	}
	/// <summary>
	/// Plain bool with no validation attribute. Its name matches the DataAnnotations Required
	/// attribute used on other properties, but the attribute usages resolve to RequiredAttribute
	/// and are unrelated to this property.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Required",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[DisplayName("Required")]
	public virtual bool Required
	{
		get => _required;
		set
		{
			if (value == _required)
			{
				return;
			}

			_required = value;
			OnPropertyChanged(value, "Required");
		}
	}
	/// <summary>
	/// CanChangeRequiresSignOff and CanChangeSignOffType are stored independently of
	/// RequiresSignOff and SignOffType. No setter here checks one against another, so any
	/// combination of these values can be held.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Can Change Requires Signoff",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[DisplayName("Can Change Requires Signoff")]
	public virtual bool CanChangeRequiresSignOff
	{
		get => _canChangeRequiresSignOff;
		set
		{
			if (value == _canChangeRequiresSignOff)
			{
				return;
			}

			_canChangeRequiresSignOff = value;
			OnPropertyChanged(value, "CanChangeRequiresSignOff");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Can Change Sign Off Type",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[DisplayName("Can Change Sign Off Type")]
	public virtual bool CanChangeSignOffType
	{
		get => _canChangeSignOffType;
		set
		{
			if (value == _canChangeSignOffType)
			{
				return;
			}

			_canChangeSignOffType = value;
			OnPropertyChanged(value, "CanChangeSignOffType");
		}
	}
	/// <summary>
	/// Nullable int compared with the lifted ==, where null equals null and null never equals a
	/// number. Clearing a tag of 5 to null therefore notifies, while setting 5 over 5 does not.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Tag",
		Description = "",
		Hint = "The Tag applied to the Task.",
		ParentTable = "")]
	[DisplayName("Tag")]
	public virtual int? TaskTagId
	{
		get => _taskTagId;
		set
		{
			if (value == _taskTagId)
			{
				return;
			}

			_taskTagId = value;
			OnPropertyChanged(value, "TaskTagId");
		}
	}
	/// <summary>
	/// [Required] on a nullable enum fails only on null. Any enum value passes, including a cast
	/// integer that TaskStatus does not declare, since the property accepts it.
	/// </summary>
	[PropertyDescription(Required = true,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Status",
		Description = "",
		Hint = "The current status of the Task.",
		ParentTable = "")]
	[DisplayName("Status")]
	[Required(ErrorMessage = "Status is required")]
	public virtual TaskStatus? Status
	{
		get => _status;
		set
		{
			// Nullable enums compare by their underlying number, so two casts of the same number
			// count as equal and the notification is skipped.
			if (value == _status)
			{
				return;
			}

			_status = value;
			OnPropertyChanged(value, "Status");
		}
	}
	[PropertyDescription(Required = true,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Type",
		Description = "",
		Hint = "The type of Task.",
		ParentTable = "")]
	[DisplayName("Type")]
	[Required(ErrorMessage = "Type is required")]
	public virtual TaskType? TaskType
	{
		get => _taskType;
		set
		{
			if (value == _taskType)
			{
				return;
			}

			_taskType = value;
			OnPropertyChanged(value, "TaskType");
		}
	}
	/// <summary>
	/// RequiresSignOff is a nullable bool marked [Required], and false satisfies the rule because
	/// only null fails. A "not required" answer must therefore be stored as false, not left null.
	/// </summary>
	[PropertyDescription(Required = true,
		MaxLength = 1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Requires Signoff",
		Description = "",
		Hint = "If true, this task requires a signoff/cosign.",
		ParentTable = "")]
	[DisplayName("Requires Signoff")]
	[Required(ErrorMessage = "Requires Signoff is required")]
	public virtual bool? RequiresSignOff
	{
		get => _requiresSignOff;
		set
		{
			if (value == _requiresSignOff)
			{
				return;
			}

			_requiresSignOff = value;
			OnPropertyChanged(value, "RequiresSignOff");
		}
	}
	/// <summary>
	/// Log and LogComment are separate strings with no DataAnnotations length limit, and nothing in
	/// this class copies LogComment into Log.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = -1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Task Log",
		Description = "",
		Hint = "A log of user notes added to the Task.",
		ParentTable = "")]
	[DisplayName("Task Log")]
	public virtual string Log
	{
		get => _log;
		set
		{
			if (value == _log)
			{
				return;
			}

			_log = value;
			OnPropertyChanged(value, "Log");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = -1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Note",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[DisplayName("Note")]
	public virtual string LogComment
	{
		get => _logComment;
		set
		{
			if (value == _logComment)
			{
				return;
			}

			_logComment = value;
			OnPropertyChanged(value, "LogComment");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Finalize",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[DisplayName("Finalize")]
	public virtual bool? Finalize
	{
		get => _finalize;
		set
		{
			if (value == _finalize)
			{
				return;
			}

			_finalize = value;
			OnPropertyChanged(value, "Finalize");
		}
	}
	/// <summary>
	/// TaskId is also the value behind UniqueNumber at the bottom of the class, and this setter is
	/// the one that runs when UniqueNumber is assigned.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Task ID",
		Description = "",
		Hint = "Task unique number.",
		ParentTable = "")]
	[DisplayName("Task ID")]
	public virtual int? TaskId
	{
		get => _taskId;
		set
		{
			if (value == _taskId)
			{
				return;
			}

			_taskId = value;
			OnPropertyChanged(value, "TaskId");
		}
	}
	/// <summary>
	/// ParentTaskId is stored as a bare number; no reference to a parent model is kept or loaded
	/// here.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Parent Task ID",
		Description = "",
		Hint = "The unique number of the Parent Task.",
		ParentTable = "")]
	[DisplayName("Parent Task ID")]
	public virtual int? ParentTaskId
	{
		get => _parentTaskId;
		set
		{
			if (value == _parentTaskId)
			{
				return;
			}

			_parentTaskId = value;
			OnPropertyChanged(value, "ParentTaskId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Criticality",
		Description = "",
		Hint = "The criticality of the Task.",
		ParentTable = "")]
	[DisplayName("Criticality")]
	public virtual TaskCriticality? Criticality
	{
		get => _criticality;
		set
		{
			if (value == _criticality)
			{
				return;
			}

			_criticality = value;
			OnPropertyChanged(value, "Criticality");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = -1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Description",
		Description = "",
		Hint = "A detailed description of the work that comprises the Task.",
		ParentTable = "")]
	[DisplayName("Description")]
	public virtual string Description
	{
		get => _description;
		set
		{
			if (value == _description)
			{
				return;
			}

			_description = value;
			OnPropertyChanged(value, "Description");
		}
	}
	/// <summary>
	/// DueDate is flagged DateOnly in its description, but a DateTime? still carries a time and a
	/// Kind. The setter's == compares ticks only, so a value with equal ticks and a different Kind
	/// counts as no change, and the stored Kind stays.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = -1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.DateOnly,
		Label = "Due By",
		Description = "",
		Hint = "The date the Task is to be completed by.",
		ParentTable = "")]
	[DisplayName("Due By")]
	public virtual DateTime? DueDate
	{
		get => _dueDate;
		set
		{
			if (value == _dueDate)
			{
				return;
			}

			_dueDate = value;
			OnPropertyChanged(value, "DueDate");
		}
	}
	/// <summary>
	/// CreatedByUserId is required for validation, yet its setter accepts null like any other. The
	/// rule is checked only when DataAnnotations validation runs.
	/// </summary>
	[PropertyDescription(Required = true,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Created By",
		Description = "",
		Hint = "The user who created the Task.",
		ParentTable = "")]
	[DisplayName("Created By")]
	[Required(ErrorMessage = "Created By is required")]
	public virtual int? CreatedByUserId
	{
		get => _createdByUserId;
		set
		{
			if (value == _createdByUserId)
			{
				return;
			}

			_createdByUserId = value;
			OnPropertyChanged(value, "CreatedByUserId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "In Progress By",
		Description = "",
		Hint = "The user who is currently performing the Task.",
		ParentTable = "")]
	[DisplayName("In Progress By")]
	public virtual int? InProgressByUserId
	{
		get => _inProgressByUserId;
		set
		{
			if (value == _inProgressByUserId)
			{
				return;
			}

			_inProgressByUserId = value;
			OnPropertyChanged(value, "InProgressByUserId");
		}
	}
	/// <summary>
	/// CompletedDate is flagged DateOnly like DueDate, while SignOffDate below is flagged DateTime.
	/// All three are stored as the same DateTime?, so any time portion is kept unless the caller
	/// strips it.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = -1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.DateOnly,
		Label = "Completed Date",
		Description = "",
		Hint = "The date the Task was completed.",
		ParentTable = "")]
	[DisplayName("Completed Date")]
	public virtual DateTime? CompletedDate
	{
		get => _completedDate;
		set
		{
			if (value == _completedDate)
			{
				return;
			}

			_completedDate = value;
			OnPropertyChanged(value, "CompletedDate");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Completed By",
		Description = "",
		Hint = "The user who completed the Task.",
		ParentTable = "")]
	[DisplayName("Completed By")]
	public virtual int? CompletedByUserId
	{
		get => _completedByUserId;
		set
		{
			if (value == _completedByUserId)
			{
				return;
			}

			_completedByUserId = value;
			OnPropertyChanged(value, "CompletedByUserId");
		}
	}
	/// <summary>
	/// SignOffType, SignOffUserId and SignOffDate are set one at a time, each raising its own
	/// notification. Nothing here keeps them consistent with RequiresSignOff or with each other.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Sign Off Type",
		Description = "",
		Hint = "The Sign off Type assigned to the Task.",
		ParentTable = "")]
	[DisplayName("Sign Off Type")]
	public virtual SignOffType? SignOffType
	{
		get => _signOffType;
		set
		{
			if (value == _signOffType)
			{
				return;
			}

			_signOffType = value;
			OnPropertyChanged(value, "SignOffType");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Sign Off By",
		Description = "",
		Hint = "The Dravivel User who signed off on the Task.",
		ParentTable = "")]
	[DisplayName("Sign Off By")]
	public virtual int? SignOffUserId
	{
		get => _signOffUserId;
		set
		{
			if (value == _signOffUserId)
			{
				return;
			}

			_signOffUserId = value;
			OnPropertyChanged(value, "SignOffUserId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = -1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.DateTime,
		Label = "Sign Off Date",
		Description = "",
		Hint = "The date that the Task was signed off on.",
		ParentTable = "")]
	[DisplayName("Sign Off Date")]
	public virtual DateTime? SignOffDate
	{
		get => _signOffDate;
		set
		{
			if (value == _signOffDate)
			{
				return;
			}

			_signOffDate = value;
			OnPropertyChanged(value, "SignOffDate");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Patient",
		Description = "",
		Hint = "The Patient that the Task is related to.",
		ParentTable = "")]
	[DisplayName("Patient")]
	public virtual int? PatientId
	{
		get => _patientId;
		set
		{
			if (value == _patientId)
			{
				return;
			}

			_patientId = value;
			OnPropertyChanged(value, "PatientId");
		}
	}
	/// <summary>
	/// EncounterId and EncounterFinalized are independent values; in this class, EncounterFinalized
	/// can be set without any EncounterId.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Encounter ID",
		Description = "",
		Hint = "The Encounter that the Task is related to.",
		ParentTable = "")]
	[DisplayName("Encounter ID")]
	public virtual int? EncounterId
	{
		get => _encounterId;
		set
		{
			if (value == _encounterId)
			{
				return;
			}

			_encounterId = value;
			OnPropertyChanged(value, "EncounterId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Encounter Finalized",
		Description = "",
		Hint = "If true, when this task is signed off it will result in the encounter being finalized.",
		ParentTable = "")]
	[DisplayName("Encounter Finalized")]
	public virtual bool? EncounterFinalized
	{
		get => _encounterFinalized;
		set
		{
			if (value == _encounterFinalized)
			{
				return;
			}

			_encounterFinalized = value;
			OnPropertyChanged(value, "EncounterFinalized");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Patient Image ID",
		Description = "",
		Hint = "The Patient Image that the Task is related to.",
		ParentTable = "")]
	[DisplayName("Patient Image ID")]
	public virtual int? PatientImageId
	{
		get => _patientImageId;
		set
		{
			if (value == _patientImageId)
			{
				return;
			}

			_patientImageId = value;
			OnPropertyChanged(value, "PatientImageId");
		}
	}
	/// <summary>
	/// SystemGenerated is required, so a new instance fails validation until it is explicitly set
	/// to true or false.
	/// </summary>
	[PropertyDescription(Required = true,
		MaxLength = 1,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "System Generated",
		Description = "",
		Hint = "Indicates if the Task was system-generated.",
		ParentTable = "")]
	[DisplayName("System Generated")]
	[Required(ErrorMessage = "System Generated is required")]
	public virtual bool? SystemGenerated
	{
		get => _systemGenerated;
		set
		{
			if (value == _systemGenerated)
			{
				return;
			}

			_systemGenerated = value;
			OnPropertyChanged(value, "SystemGenerated");
		}
	}
	/// <summary>
	/// Like the other link ids in this group, LabId accepts any int, including zero or negatives,
	/// because no range attribute limits it.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Lab ID",
		Description = "",
		Hint = "The Lab Order that the Task is related to.",
		ParentTable = "")]
	[DisplayName("Lab ID")]
	public virtual int? LabId
	{
		get => _labId;
		set
		{
			if (value == _labId)
			{
				return;
			}

			_labId = value;
			OnPropertyChanged(value, "LabId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Radiology ID",
		Description = "",
		Hint = "The Radiology Order that the Task is related to.",
		ParentTable = "")]
	[DisplayName("Radiology ID")]
	public virtual int? RadiologyId
	{
		get => _radiologyId;
		set
		{
			if (value == _radiologyId)
			{
				return;
			}

			_radiologyId = value;
			OnPropertyChanged(value, "RadiologyId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Procedure ID",
		Description = "",
		Hint = "The Procedure that the Task is related to.",
		ParentTable = "")]
	[DisplayName("Procedure ID")]
	public virtual int? ProcedureId
	{
		get => _procedureId;
		set
		{
			if (value == _procedureId)
			{
				return;
			}

			_procedureId = value;
			OnPropertyChanged(value, "ProcedureId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Immunization ID",
		Description = "",
		Hint = "The Immunization that the Task is related to.",
		ParentTable = "")]
	[DisplayName("Immunization ID")]
	public virtual int? ImmunizationId
	{
		get => _immunizationId;
		set
		{
			if (value == _immunizationId)
			{
				return;
			}

			_immunizationId = value;
			OnPropertyChanged(value, "ImmunizationId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Referral Outbound ID",
		Description = "",
		Hint = "The Outbound Referral that the Task is related to.",
		ParentTable = "")]
	[DisplayName("Referral Outbound ID")]
	public virtual int? ReferralOutboundId
	{
		get => _referralOutboundId;
		set
		{
			if (value == _referralOutboundId)
			{
				return;
			}

			_referralOutboundId = value;
			OnPropertyChanged(value, "ReferralOutboundId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Referral Inbound ID",
		Description = "",
		Hint = "The Inbound Referral that the Task is related to.",
		ParentTable = "")]
	[DisplayName("Referral Inbound ID")]
	public virtual int? ReferralInboundId
	{
		get => _referralInboundId;
		set
		{
			if (value == _referralInboundId)
			{
				return;
			}

			_referralInboundId = value;
			OnPropertyChanged(value, "ReferralInboundId");
		}
	}
	/// <summary>
	/// MedicationId and MedicationFillId are stored separately. A fill id can be set without a
	/// medication id, because neither setter looks at the other.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Medication ID",
		Description = "",
		Hint = "The Medication the Task is related to.",
		ParentTable = "")]
	[DisplayName("Medication ID")]
	public virtual int? MedicationId
	{
		get => _medicationId;
		set
		{
			if (value == _medicationId)
			{
				return;
			}

			_medicationId = value;
			OnPropertyChanged(value, "MedicationId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Medication Fill ID",
		Description = "",
		Hint = "The unique number of the Medication Fill Record the Task is related to.",
		ParentTable = "")]
	[DisplayName("Medication Fill ID")]
	public virtual int? MedicationFillId
	{
		get => _medicationFillId;
		set
		{
			if (value == _medicationFillId)
			{
				return;
			}

			_medicationFillId = value;
			OnPropertyChanged(value, "MedicationFillId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Lab Result Id",
		Description = "",
		Hint = "The unique number of the Lab Result Record the Task is related to.",
		ParentTable = "")]
	[DisplayName("Lab Result Id")]
	public virtual int? LabResultId
	{
		get => _labResultId;
		set
		{
			if (value == _labResultId)
			{
				return;
			}

			_labResultId = value;
			OnPropertyChanged(value, "LabResultId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Patient Form Id",
		Description = "",
		Hint = "The unique number of the Patient Form Record the Task is related to.",
		ParentTable = "")]
	[DisplayName("Patient Form Id")]
	public virtual int? PatientFormId
	{
		get => _patientFormId;
		set
		{
			if (value == _patientFormId)
			{
				return;
			}

			_patientFormId = value;
			OnPropertyChanged(value, "PatientFormId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Dradara Renewal Id",
		Description = "",
		Hint = "The unique number of the Dradara Renewal  Record the Task is related to.",
		ParentTable = "")]
	[DisplayName("Dradara Renewal Id")]
	public virtual int? DradaraRenewalId
	{
		get => _dradaraRenewalId;
		set
		{
			if (value == _dradaraRenewalId)
			{
				return;
			}

			_dradaraRenewalId = value;
			OnPropertyChanged(value, "DradaraRenewalId");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 9,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Treatment Plan Id",
		Description = "",
		Hint = "The unique number of the Treatment Plan Record the Task is related to.",
		ParentTable = "")]
	[DisplayName("Treatment Plan Id")]
	public virtual int? TreatmentPlanId
	{
		get => _treatmentPlanId;
		set
		{
			if (value == _treatmentPlanId)
			{
				return;
			}

			_treatmentPlanId = value;
			OnPropertyChanged(value, "TreatmentPlanId");
		}
	}
	/// <summary>
	/// The DataAnnotations MaxLength(60) rule is checked only when validation runs. The setter
	/// stores a longer string as it is, and a null value passes the rule.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = 60,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Create User",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[DisplayName("Create User")]
	[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
	public virtual string CreateUser
	{
		get => _createUser;
		set
		{
			if (value == _createUser)
			{
				return;
			}

			_createUser = value;
			OnPropertyChanged(value, "CreateUser");
		}
	}
	/// <summary>
	/// CreateDate, UpdateDate and DeleteDate have no DataAnnotations attribute, so validation
	/// accepts null and any DateTime.
	/// </summary>
	[PropertyDescription(Required = false,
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
		get => _createDate;
		set
		{
			if (value == _createDate)
			{
				return;
			}

			_createDate = value;
			OnPropertyChanged(value, "CreateDate");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 60,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Update User",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[DisplayName("Update User")]
	[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
	public virtual string UpdateUser
	{
		get => _updateUser;
		set
		{
			if (value == _updateUser)
			{
				return;
			}

			_updateUser = value;
			OnPropertyChanged(value, "UpdateUser");
		}
	}
	[PropertyDescription(Required = false,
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
		get => _updateDate;
		set
		{
			if (value == _updateDate)
			{
				return;
			}

			_updateDate = value;
			OnPropertyChanged(value, "UpdateDate");
		}
	}
	[PropertyDescription(Required = false,
		MaxLength = 60,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Delete User",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[DisplayName("Delete User")]
	[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
	public virtual string DeleteUser
	{
		get => _deleteUser;
		set
		{
			if (value == _deleteUser)
			{
				return;
			}

			_deleteUser = value;
			OnPropertyChanged(value, "DeleteUser");
		}
	}
	[PropertyDescription(Required = false,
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
		get => _deleteDate;
		set
		{
			if (value == _deleteDate)
			{
				return;
			}

			_deleteDate = value;
			OnPropertyChanged(value, "DeleteDate");
		}
	}
	/// <summary>
	/// Overrides the base property but keeps the same equality guard and notification pattern, so a
	/// row version string equal to the stored one raises nothing.
	/// </summary>
	[PropertyDescription(Required = false,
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
		get => _rowVersion;
		set
		{
			if (value == _rowVersion)
			{
				return;
			}

			_rowVersion = value;
			OnPropertyChanged(value, "RowVersion");
		}
	}

	/// <summary>
	/// UniqueNumber has no field of its own. Reading returns TaskId and writing goes through the
	/// TaskId setter, so setting UniqueNumber to 42 stores 42 in _taskId and raises the
	/// notification under the name "TaskId", never "UniqueNumber".
	/// </summary>
	public override int? UniqueNumber
	{
		get => TaskId;
		set => TaskId = value;
	}

	/// <summary>
	/// Both static names are the literal "Task". Being static, they are not overrides and are
	/// reached through the type, not through an instance.
	/// </summary>
	public static string FriendlyName => "Task";
	public static string EntityName => "Task";

	/// <summary>
	/// TaskAssignees is an auto-property outside the notification pattern: replacing the list, or
	/// adding and removing items, calls no OnPropertyChanged. It starts as an empty list, so it
	/// stays non-null until a caller assigns null.
	/// </summary>
	[PropertyDescription(Required = false,
		MaxLength = 0,
		Scale = 0,
		LogicalFieldType = LogicalFieldType.None,
		Label = "Assignees",
		Description = "",
		Hint = "",
		ParentTable = "")]
	[DisplayName("Assignees")]
	public virtual List<TaskDravivelUserModel> TaskAssignees { get; set; } = new List<TaskDravivelUserModel>();
}
