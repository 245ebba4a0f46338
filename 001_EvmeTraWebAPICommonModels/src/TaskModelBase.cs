using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Xml.Serialization;

using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Task;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// A to-do item for the clinic staff
	/// </summary>
	public class TaskModelBase : EntityModelBase<TaskBLL>
	{
		/// <summary>
		/// Each backing field pairs with an init flag below. A null field with its flag false means
		/// "not read yet". A null field with its flag true means "read or set as null". Any new
		/// property needs both the field and the flag.
		/// </summary>
		private Nullable<int> _tasktagid;
		private Nullable<TaskStatus> _status;
		private Nullable<TaskType> _tasktype;
		private Nullable<bool> _requiressignoff;
		private string _log;
		private string _logcomment;
		private Nullable<bool> _finalize;
		private Nullable<int> _taskid;
		private Nullable<int> _parenttaskid;
		private Nullable<TaskCriticality> _criticality;
		private string _description;
		private Nullable<DateTime> _duedate;
		private Nullable<int> _createdbyuserid;
		private Nullable<int> _inprogressbyuserid;
		private Nullable<DateTime> _completeddate;
		private Nullable<int> _completedbyuserid;
		private Nullable<SignOffType> _signofftype;
		private Nullable<int> _signoffuserid;
		private Nullable<DateTime> _signoffdate;
		private Nullable<int> _patientid;
		private Nullable<int> _encounterid;
		private Nullable<bool> _encounterfinalized;
		private Nullable<int> _patientimageid;
		private Nullable<bool> _systemgenerated;
		private Nullable<int> _labid;
		private Nullable<int> _radiologyid;
		private Nullable<int> _procedureid;
		private Nullable<int> _immunizationid;
		private Nullable<int> _referraloutboundid;
		private Nullable<int> _referralinboundid;
		private Nullable<int> _medicationid;
		private Nullable<int> _medicationfillid;
		private Nullable<int> _labresultid;
		private Nullable<int> _patientformid;
		private Nullable<int> _dradararenewalid;
		private Nullable<int> _treatmentplanid;
		private string _createuser;
		private Nullable<DateTime> _createdate;
		private string _updateuser;
		private Nullable<DateTime> _updatedate;
		private string _deleteuser;
		private Nullable<DateTime> _deletedate;
		protected readonly TaskBLL bllObj;

		/// <summary>
		/// All flags start false, so nothing is pulled from the business object until a property is
		/// first read. A model that is only serialized for a few fields touches only those members
		/// of the business object.
		/// </summary>
		private bool inittasktagid;
		private bool initstatus;
		private bool inittasktype;
		private bool initrequiressignoff;
		private bool initlog;
		private bool initlogcomment;
		private bool initfinalize;
		private bool inittaskid;
		private bool initparenttaskid;
		private bool initcriticality;
		private bool initdescription;
		private bool initduedate;
		private bool initcreatedbyuserid;
		private bool initinprogressbyuserid;
		private bool initcompleteddate;
		private bool initcompletedbyuserid;
		private bool initsignofftype;
		private bool initsignoffuserid;
		private bool initsignoffdate;
		private bool initpatientid;
		private bool initencounterid;
		private bool initencounterfinalized;
		private bool initpatientimageid;
		private bool initsystemgenerated;
		private bool initlabid;
		private bool initradiologyid;
		private bool initprocedureid;
		private bool initimmunizationid;
		private bool initreferraloutboundid;
		private bool initreferralinboundid;
		private bool initmedicationid;
		private bool initmedicationfillid;
		private bool initlabresultid;
		private bool initpatientformid;
		private bool initdradararenewalid;
		private bool inittreatmentplanid;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		/// <summary>
		/// With this constructor bllObj stays null, so no getter ever reads from a business object.
		/// Each property returns only what was set on it, or null if nothing was set. This is the
		/// shape a model has when it is bound from a request body rather than wrapped around a
		/// stored task.
		/// </summary>
		protected TaskModelBase() : base() { }

		protected TaskModelBase(TaskBLL bllObj) : base(bllObj)
		{
			// The model keeps its own reference to the business object as well as passing it to
			// the base. Every lazy getter below reads through this field, so it must be assigned
			// here. Because it is readonly, a model built without a business object can never gain
			// one later.
			this.bllObj = bllObj;
		}

        /// <summary>
        /// Tag
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Tag applied to the Task.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Tag", Hint = "The Tag applied to the Task.", Required = false, Scale = 0)]
		public virtual Nullable<int> TaskTagId
		{
			get
			{
				// Every property in this class follows the same pattern. The first get copies from
				// the business object, and a set replaces the value and marks it loaded. The flags
				// are plain bools with no locking, so two threads making a first get at once can
				// both read the business object.
				if (bllObj != null && !inittasktagid)
				{
					// The flag is raised before the business object is read. If that read throws,
					// the flag is already true and the field still holds null. Later gets then
					// return null without trying again, so a failed read is not retried.
					inittasktagid = true;
					// The value is copied once. Later changes to the business object's TaskTagId
					// do not show through this property, because the flag keeps the getter from
					// reading again.
					_tasktagid = bllObj.TaskTagId;
				}
				return _tasktagid;
			}
			set
			{
				_tasktagid = value;
				// Setting the flag makes the assigned value win over the business object for the
				// rest of this model's life. Assigning null stores an explicit null; it does not
				// fall back to the business value.
				inittasktagid = true;
			}
		}

        /// <summary>
        /// Status
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<TaskStatus >t:Nullable<TaskStatus></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The current status of the Task.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: True<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Status", Hint = "The current status of the Task.", Required = true, Scale = 0)]
		public virtual Nullable<TaskStatus> Status
		{
			get
			{
				if (bllObj != null && !initstatus)
				{
					// Status is declared Required in its description but is nullable here. The
					// model itself never rejects a null status, whether it comes from an unset
					// property or from a business object that has none.
					initstatus = true;
					_status = bllObj.Status;
				}
				return _status;
			}
			set
			{
				_status = value;
				initstatus = true;
			}
		}

        /// <summary>
        /// Type
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<TaskType >t:Nullable<TaskType></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The type of Task.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: True<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Type", Hint = "The type of Task.", Required = true, Scale = 0)]
		public virtual Nullable<TaskType> TaskType
		{
			get
			{
				if (bllObj != null && !inittasktype)
				{
					// Like Status, TaskType is described as required but can come back null. Any
					// check for presence must happen outside this getter.
					inittasktype = true;
					_tasktype = bllObj.TaskType;
				}
				return _tasktype;
			}
			set
			{
				_tasktype = value;
				inittasktype = true;
			}
		}

        /// <summary>
        /// Requires Signoff
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<bool >t:Nullable<bool></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>If true, this task requires a signoff/cosign.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 1<newpara></newpara>Required: True<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.IntValue, Label = "Requires Signoff", Hint = "If true, this task requires a signoff/cosign.", Required = true, Scale = 0)]
		public virtual Nullable<bool> RequiresSignOff
		{
			get
			{
				if (bllObj != null && !initrequiressignoff)
				{
					// RequiresSignOff is nullable, so null here is a third state distinct from
					// false. Callers that treat it as a bool must decide what null means.
					initrequiressignoff = true;
					_requiressignoff = bllObj.RequiresSignOff;
				}
				return _requiressignoff;
			}
			set
			{
				_requiressignoff = value;
				initrequiressignoff = true;
			}
		}

        /// <summary>
        /// Task Log
        /// </summary>
        /// <value>
        /// <para><typedef cref="string string">t:string</typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>A log of user notes added to the Task.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: <constant cref="string.Max" value="Max">.Max</constant><newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.IntValue, Label = "Task Log", Hint = "A log of user notes added to the Task.", Required = false, Scale = 0)]
		public virtual string Log
		{
			get
			{
				if (bllObj != null && !initlog)
				{
					initlog = true;
					// Log is described with MaxLength -1, which the doc comment renders as Max,
					// meaning no length limit is declared. Nothing in this getter trims or checks
					// the text.
					_log = bllObj.Log;
				}
				return _log;
			}
			set
			{
				_log = value;
				initlog = true;
			}
		}

        /// <summary>
        /// Note
        /// </summary>
        /// <value>
        /// <para><typedef cref="string string">t:string</typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>
        /// <newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: <constant cref="string.Max" value="Max">.Max</constant><newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.IntValue, Label = "Note", Hint = "", Required = false, Scale = 0)]
		public virtual string LogComment
		{
			get
			{
				if (bllObj != null && !initlogcomment)
				{
					initlogcomment = true;
					// LogComment is read separately from Log. Setting one never changes the other
					// here.
					_logcomment = bllObj.LogComment;
				}
				return _logcomment;
			}
			set
			{
				_logcomment = value;
				initlogcomment = true;
			}
		}

        /// <summary>
        /// Finalize
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<bool >t:Nullable<bool></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>
        /// <newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 0<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.IntValue, Label = "Finalize", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<bool> Finalize
		{
			get
			{
				if (bllObj != null && !initfinalize)
				{
					initfinalize = true;
					// Finalize has MaxLength 0 and no hint. Like the other booleans, null is
					// possible and distinct from false.
					_finalize = bllObj.Finalize;
				}
				return _finalize;
			}
			set
			{
				_finalize = value;
				initfinalize = true;
			}
		}

        /// <summary>
        /// Task ID
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>Task unique number.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Task ID", Hint = "Task unique number.", Required = false, Scale = 0)]
		public virtual Nullable<int> TaskId
		{
			get
			{
				if (bllObj != null && !inittaskid)
				{
					inittaskid = true;
					// This value also drives UniqueNumber at the end of the class, so the first
					// read of either property loads it.
					_taskid = bllObj.TaskId;
				}
				return _taskid;
			}
			set
			{
				_taskid = value;
				inittaskid = true;
			}
		}

        /// <summary>
        /// Parent Task ID
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The unique number of the Parent Task.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Parent Task ID", Hint = "The unique number of the Parent Task.", Required = false, Scale = 0)]
		public virtual Nullable<int> ParentTaskId
		{
			get
			{
				if (bllObj != null && !initparenttaskid)
				{
					initparenttaskid = true;
					// ParentTaskId is copied as a bare number. The model does not check that it
					// refers to an existing task or that it differs from TaskId.
					_parenttaskid = bllObj.ParentTaskId;
				}
				return _parenttaskid;
			}
			set
			{
				_parenttaskid = value;
				initparenttaskid = true;
			}
		}

        /// <summary>
        /// Criticality
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<TaskCriticality >t:Nullable<TaskCriticality></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The criticality of the Task.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Criticality", Hint = "The criticality of the Task.", Required = false, Scale = 0)]
		public virtual Nullable<TaskCriticality> Criticality
		{
			get
			{
				if (bllObj != null && !initcriticality)
				{
					initcriticality = true;
					_criticality = bllObj.Criticality;
				}
				return _criticality;
			}
			set
			{
				_criticality = value;
				initcriticality = true;
			}
		}

        /// <summary>
        /// Description
        /// </summary>
        /// <value>
        /// <para><typedef cref="string string">t:string</typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>A detailed description of the work that comprises the Task.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: <constant cref="string.Max" value="Max">.Max</constant><newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.IntValue, Label = "Description", Hint = "A detailed description of the work that comprises the Task.", Required = false, Scale = 0)]
		public virtual string Description
		{
			get
			{
				if (bllObj != null && !initdescription)
				{
					initdescription = true;
					_description = bllObj.Description;
				}
				return _description;
			}
			set
			{
				_description = value;
				initdescription = true;
			}
		}

        /// <summary>
        /// Due By
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<DateTime >t:Nullable<DateTime></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The date the Task is to be completed by.<newpara></newpara>Logical Field Type: 4<newpara></newpara>Max Data Length: <constant cref="string.Max" value="Max">.Max</constant><newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTimeValue, Label = "Due By", Hint = "The date the Task is to be completed by.", Required = false, Scale = 0)]
		public virtual Nullable<DateTime> DueDate
		{
			get
			{
				if (bllObj != null && !initduedate)
				{
					initduedate = true;
					// DueDate is marked as a date-and-time field. The DateTime is returned exactly
					// as the business object holds it, with no conversion of kind or time zone.
					_duedate = bllObj.DueDate;
				}
				return _duedate;
			}
			set
			{
				_duedate = value;
				initduedate = true;
			}
		}

        /// <summary>
        /// Created By
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The user who created the Task.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: True<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Created By", Hint = "The user who created the Task.", Required = true, Scale = 0)]
		public virtual Nullable<int> CreatedByUserId
		{
			get
			{
				if (bllObj != null && !initcreatedbyuserid)
				{
					initcreatedbyuserid = true;
					_createdbyuserid = bllObj.CreatedByUserId;
				}
				return _createdbyuserid;
			}
			set
			{
				_createdbyuserid = value;
				initcreatedbyuserid = true;
			}
		}

        /// <summary>
        /// In Progress By
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The user who is currently performing the Task.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "In Progress By", Hint = "The user who is currently performing the Task.", Required = false, Scale = 0)]
		public virtual Nullable<int> InProgressByUserId
		{
			get
			{
				if (bllObj != null && !initinprogressbyuserid)
				{
					initinprogressbyuserid = true;
					_inprogressbyuserid = bllObj.InProgressByUserId;
				}
				return _inprogressbyuserid;
			}
			set
			{
				_inprogressbyuserid = value;
				initinprogressbyuserid = true;
			}
		}

        /// <summary>
        /// Completed Date
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<DateTime >t:Nullable<DateTime></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The date the Task was completed.<newpara></newpara>Logical Field Type: 4<newpara></newpara>Max Data Length: <constant cref="string.Max" value="Max">.Max</constant><newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTimeValue, Label = "Completed Date", Hint = "The date the Task was completed.", Required = false, Scale = 0)]
		public virtual Nullable<DateTime> CompletedDate
		{
			get
			{
				if (bllObj != null && !initcompleteddate)
				{
					initcompleteddate = true;
					// CompletedDate and CompletedByUserId are loaded independently. One may be set
					// while the other is still null, and this class does not keep them in step.
					_completeddate = bllObj.CompletedDate;
				}
				return _completeddate;
			}
			set
			{
				_completeddate = value;
				initcompleteddate = true;
			}
		}

        /// <summary>
        /// Completed By
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The user who completed the Task.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Completed By", Hint = "The user who completed the Task.", Required = false, Scale = 0)]
		public virtual Nullable<int> CompletedByUserId
		{
			get
			{
				if (bllObj != null && !initcompletedbyuserid)
				{
					initcompletedbyuserid = true;
					// This is loaded on its own flag. Reading CompletedDate does not load this
					// value.
					_completedbyuserid = bllObj.CompletedByUserId;
				}
				return _completedbyuserid;
			}
			set
			{
				_completedbyuserid = value;
				initcompletedbyuserid = true;
			}
		}

        /// <summary>
        /// Sign Off Type
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<SignOffType >t:Nullable<SignOffType></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Sign off Type assigned to the Task.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Sign Off Type", Hint = "The Sign off Type assigned to the Task.", Required = false, Scale = 0)]
		public virtual Nullable<SignOffType> SignOffType
		{
			get
			{
				if (bllObj != null && !initsignofftype)
				{
					initsignofftype = true;
					// The sign-off fields are three separate lazy values. Overriding one of
					// SignOffType, SignOffUserId and SignOffDate leaves the other two as read from
					// the business object.
					_signofftype = bllObj.SignOffType;
				}
				return _signofftype;
			}
			set
			{
				_signofftype = value;
				initsignofftype = true;
			}
		}

        /// <summary>
        /// Sign Off By
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Dravivel User who signed off on the Task.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Sign Off By", Hint = "The Dravivel User who signed off on the Task.", Required = false, Scale = 0)]
		public virtual Nullable<int> SignOffUserId
		{
			get
			{
				if (bllObj != null && !initsignoffuserid)
				{
					initsignoffuserid = true;
					_signoffuserid = bllObj.SignOffUserId;
				}
				return _signoffuserid;
			}
			set
			{
				_signoffuserid = value;
				initsignoffuserid = true;
			}
		}

        /// <summary>
        /// Sign Off Date
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<DateTime >t:Nullable<DateTime></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The date that the Task was signed off on.<newpara></newpara>Logical Field Type: 5<newpara></newpara>Max Data Length: <constant cref="string.Max" value="Max">.Max</constant><newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateOnlyValue, Label = "Sign Off Date", Hint = "The date that the Task was signed off on.", Required = false, Scale = 0)]
		public virtual Nullable<DateTime> SignOffDate
		{
			get
			{
				if (bllObj != null && !initsignoffdate)
				{
					initsignoffdate = true;
					// SignOffDate is the only date described as a date-only field. The time part
					// of the DateTime is still passed through untouched here.
					_signoffdate = bllObj.SignOffDate;
				}
				return _signoffdate;
			}
			set
			{
				_signoffdate = value;
				initsignoffdate = true;
			}
		}

        /// <summary>
        /// Patient
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Patient that the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Patient", Hint = "The Patient that the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> PatientId
		{
			get
			{
				if (bllObj != null && !initpatientid)
				{
					initpatientid = true;
					_patientid = bllObj.PatientId;
				}
				return _patientid;
			}
			set
			{
				_patientid = value;
				initpatientid = true;
			}
		}

        /// <summary>
        /// Encounter ID
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Encounter that the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Encounter ID", Hint = "The Encounter that the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> EncounterId
		{
			get
			{
				if (bllObj != null && !initencounterid)
				{
					initencounterid = true;
					_encounterid = bllObj.EncounterId;
				}
				return _encounterid;
			}
			set
			{
				_encounterid = value;
				initencounterid = true;
			}
		}

        /// <summary>
        /// Encounter Finalized
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<bool >t:Nullable<bool></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>If true, when this task is signed off it will result in the encounter being finalized.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 1<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.IntValue, Label = "Encounter Finalized", Hint = "If true, when this task is signed off it will result in the encounter being finalized.", Required = false, Scale = 0)]
		public virtual Nullable<bool> EncounterFinalized
		{
			get
			{
				if (bllObj != null && !initencounterfinalized)
				{
					initencounterfinalized = true;
					// EncounterFinalized is only stored and returned here. Per its description,
					// any finalizing effect on sign-off happens elsewhere, not in this model.
					_encounterfinalized = bllObj.EncounterFinalized;
				}
				return _encounterfinalized;
			}
			set
			{
				_encounterfinalized = value;
				initencounterfinalized = true;
			}
		}

        /// <summary>
        /// Patient Image ID
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Patient Image that the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Patient Image ID", Hint = "The Patient Image that the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> PatientImageId
		{
			get
			{
				if (bllObj != null && !initpatientimageid)
				{
					initpatientimageid = true;
					_patientimageid = bllObj.PatientImageId;
				}
				return _patientimageid;
			}
			set
			{
				_patientimageid = value;
				initpatientimageid = true;
			}
		}

        /// <summary>
        /// System Generated
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<bool >t:Nullable<bool></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>Indicates if the Task was system-generated.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 1<newpara></newpara>Required: True<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.IntValue, Label = "System Generated", Hint = "Indicates if the Task was system-generated.", Required = true, Scale = 0)]
		public virtual Nullable<bool> SystemGenerated
		{
			get
			{
				if (bllObj != null && !initsystemgenerated)
				{
					initsystemgenerated = true;
					// SystemGenerated is described as required but can still be null on this
					// model.
					_systemgenerated = bllObj.SystemGenerated;
				}
				return _systemgenerated;
			}
			set
			{
				_systemgenerated = value;
				initsystemgenerated = true;
			}
		}

        /// <summary>
        /// Lab ID
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Lab Order that the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Lab ID", Hint = "The Lab Order that the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> LabId
		{
			get
			{
				if (bllObj != null && !initlabid)
				{
					initlabid = true;
					// The record link ids from here down are independent nullable numbers. The
					// model lets any number of them be set at once and does not check them against
					// PatientId.
					_labid = bllObj.LabId;
				}
				return _labid;
			}
			set
			{
				_labid = value;
				initlabid = true;
			}
		}

        /// <summary>
        /// Radiology ID
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Radiology Order that the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Radiology ID", Hint = "The Radiology Order that the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> RadiologyId
		{
			get
			{
				if (bllObj != null && !initradiologyid)
				{
					initradiologyid = true;
					_radiologyid = bllObj.RadiologyId;
				}
				return _radiologyid;
			}
			set
			{
				_radiologyid = value;
				initradiologyid = true;
			}
		}

        /// <summary>
        /// Procedure ID
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Procedure that the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Procedure ID", Hint = "The Procedure that the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> ProcedureId
		{
			get
			{
				if (bllObj != null && !initprocedureid)
				{
					initprocedureid = true;
					_procedureid = bllObj.ProcedureId;
				}
				return _procedureid;
			}
			set
			{
				_procedureid = value;
				initprocedureid = true;
			}
		}

        /// <summary>
        /// Immunization ID
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Immunization that the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Immunization ID", Hint = "The Immunization that the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> ImmunizationId
		{
			get
			{
				if (bllObj != null && !initimmunizationid)
				{
					initimmunizationid = true;
					_immunizationid = bllObj.ImmunizationId;
				}
				return _immunizationid;
			}
			set
			{
				_immunizationid = value;
				initimmunizationid = true;
			}
		}

        /// <summary>
        /// Referral Outbound ID
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Outbound Referral that the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Referral Outbound ID", Hint = "The Outbound Referral that the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> ReferralOutboundId
		{
			get
			{
				if (bllObj != null && !initreferraloutboundid)
				{
					initreferraloutboundid = true;
					_referraloutboundid = bllObj.ReferralOutboundId;
				}
				return _referraloutboundid;
			}
			set
			{
				_referraloutboundid = value;
				initreferraloutboundid = true;
			}
		}

        /// <summary>
        /// Referral Inbound ID
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Inbound Referral that the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Referral Inbound ID", Hint = "The Inbound Referral that the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> ReferralInboundId
		{
			get
			{
				if (bllObj != null && !initreferralinboundid)
				{
					initreferralinboundid = true;
					_referralinboundid = bllObj.ReferralInboundId;
				}
				return _referralinboundid;
			}
			set
			{
				_referralinboundid = value;
				initreferralinboundid = true;
			}
		}

        /// <summary>
        /// Medication ID
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The Medication the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Medication ID", Hint = "The Medication the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> MedicationId
		{
			get
			{
				if (bllObj != null && !initmedicationid)
				{
					initmedicationid = true;
					_medicationid = bllObj.MedicationId;
				}
				return _medicationid;
			}
			set
			{
				_medicationid = value;
				initmedicationid = true;
			}
		}

        /// <summary>
        /// Medication Fill ID
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The unique number of the Medication Fill Record the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Medication Fill ID", Hint = "The unique number of the Medication Fill Record the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> MedicationFillId
		{
			get
			{
				if (bllObj != null && !initmedicationfillid)
				{
					initmedicationfillid = true;
					_medicationfillid = bllObj.MedicationFillId;
				}
				return _medicationfillid;
			}
			set
			{
				_medicationfillid = value;
				initmedicationfillid = true;
			}
		}

        /// <summary>
        /// Lab Result Id
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The unique number of the Lab Result Record the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Lab Result Id", Hint = "The unique number of the Lab Result Record the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> LabResultId
		{
			get
			{
				if (bllObj != null && !initlabresultid)
				{
					initlabresultid = true;
					_labresultid = bllObj.LabResultId;
				}
				return _labresultid;
			}
			set
			{
				_labresultid = value;
				initlabresultid = true;
			}
		}

        /// <summary>
        /// Patient Form Id
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The unique number of the Patient Form Record the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Patient Form Id", Hint = "The unique number of the Patient Form Record the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> PatientFormId
		{
			get
			{
				if (bllObj != null && !initpatientformid)
				{
					initpatientformid = true;
					_patientformid = bllObj.PatientFormId;
				}
				return _patientformid;
			}
			set
			{
				_patientformid = value;
				initpatientformid = true;
			}
		}

        /// <summary>
        /// Dradara Renewal Id
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The unique number of the Dradara Renewal  Record the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Dradara Renewal Id", Hint = "The unique number of the Dradara Renewal  Record the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> DradaraRenewalId
		{
			get
			{
				if (bllObj != null && !initdradararenewalid)
				{
					initdradararenewalid = true;
					_dradararenewalid = bllObj.DradaraRenewalId;
				}
				return _dradararenewalid;
			}
			set
			{
				_dradararenewalid = value;
				initdradararenewalid = true;
			}
		}

        /// <summary>
        /// Treatment Plan Id
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<int >t:Nullable<int></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>The unique number of the Treatment Plan Record the Task is related to.<newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 9<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.IntValue, Label = "Treatment Plan Id", Hint = "The unique number of the Treatment Plan Record the Task is related to.", Required = false, Scale = 0)]
		public virtual Nullable<int> TreatmentPlanId
		{
			get
			{
				if (bllObj != null && !inittreatmentplanid)
				{
					inittreatmentplanid = true;
					_treatmentplanid = bllObj.TreatmentPlanId;
				}
				return _treatmentplanid;
			}
			set
			{
				_treatmentplanid = value;
				inittreatmentplanid = true;
			}
		}

        /// <summary>
        /// Create User
        /// </summary>
        /// <value>
        /// <para><typedef cref="string string">t:string</typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>
        /// <newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 60<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.IntValue, Label = "Create User", Hint = "", Required = false, Scale = 0)]
		public virtual string CreateUser
		{
			get
			{
				if (bllObj != null && !initcreateuser)
				{
					initcreateuser = true;
					// The audit fields from here on are copied like the rest and can be
					// overwritten by a setter. The declared 60-character limit is descriptive
					// only, since no length is enforced here.
					_createuser = bllObj.CreateUser;
				}
				return _createuser;
			}
			set
			{
				_createuser = value;
				initcreateuser = true;
			}
		}

        /// <summary>
        /// Create Date
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<DateTime >t:Nullable<DateTime></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>
        /// <newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 0<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.IntValue, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<DateTime> CreateDate
		{
			get
			{
				if (bllObj != null && !initcreatedate)
				{
					initcreatedate = true;
					// CreateDate, UpdateDate and DeleteDate declare MaxLength 0. The DateTime
					// values pass through unchanged.
					_createdate = bllObj.CreateDate;
				}
				return _createdate;
			}
			set
			{
				_createdate = value;
				initcreatedate = true;
			}
		}

        /// <summary>
        /// Update User
        /// </summary>
        /// <value>
        /// <para><typedef cref="string string">t:string</typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>
        /// <newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 60<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.IntValue, Label = "Update User", Hint = "", Required = false, Scale = 0)]
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null && !initupdateuser)
				{
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				return _updateuser;
			}
			set
			{
				_updateuser = value;
				initupdateuser = true;
			}
		}

        /// <summary>
        /// Update Date
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<DateTime >t:Nullable<DateTime></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>
        /// <newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 0<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.IntValue, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<DateTime> UpdateDate
		{
			get
			{
				if (bllObj != null && !initupdatedate)
				{
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				return _updatedate;
			}
			set
			{
				_updatedate = value;
				initupdatedate = true;
			}
		}

        /// <summary>
        /// Delete User
        /// </summary>
        /// <value>
        /// <para><typedef cref="string string">t:string</typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>
        /// <newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 60<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.IntValue, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual string DeleteUser
		{
			get
			{
				if (bllObj != null && !initdeleteuser)
				{
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser;
			}
			set
			{
				_deleteuser = value;
				initdeleteuser = true;
			}
		}

        /// <summary>
        /// Delete Date
        /// </summary>
        /// <value>
        /// <para><typedef cref="Nullable<DateTime >t:Nullable<DateTime></typedef>
        /// <newpara></newpara>
        /// Property Description:<newpara></newpara>
        /// <newpara></newpara>Logical Field Type: 0<newpara></newpara>Max Data Length: 0<newpara></newpara>Required: False<newpara></newpara></para>
        /// </value>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.IntValue, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual Nullable<DateTime> DeleteDate
		{
			get
			{
				if (bllObj != null && !initdeletedate)
				{
					initdeletedate = true;
					// A non-null DeleteDate is reported as it stands. This model does not hide or
					// filter tasks on it.
					_deletedate = bllObj.DeleteDate;
				}
				return _deletedate;
			}
			set
			{
				_deletedate = value;
				initdeletedate = true;
			}
		}

		/// <summary>
		/// The base identifies the entity through TaskId. So setting TaskId on the model, including
		/// setting it to null, changes UniqueNumber too, even though the business object still
		/// holds its own id.
		/// </summary>
		public override Nullable<int> UniqueNumber => TaskId;
	}
}
