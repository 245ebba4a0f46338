/*
 * Holds one reason-for-appointment record as nullable properties whose setters store a value and
 * call OnPropertyChanged from EntityModelBase only when it differs from the stored one.
 * Description, Active and AdditonalPortalInfo carry DataAnnotations rules that standard validation
 * enforces, and the audit user and date fields follow with 60-character limits on the user names.
 * UniqueNumber forwards to ReasonForAppointmentId so base-class code can reach the key, and static
 * FriendlyName and EntityName give the type's display and entity names.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class ReasonForAppointmentModelBase: EntityModelBase
	{
		/// <summary>
		/// Nullable key: a fresh instance holds null, which is not equal to 0, so assigning 0
		/// counts as a change.
		/// </summary>
		private int? _reasonForAppointmentId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason for Appointment ID", Description  = "", Hint = "Primary Key for the Reason for Appointment Table.", ParentTable = "")]
		[DisplayName("Reason for Appointment ID")]
		public virtual int? ReasonForAppointmentId
		{
			get
			{
				return _reasonForAppointmentId;
			}
			set
			{
                // The early return keeps repeated assignments of the same id from raising
                // OnPropertyChanged; only a different value, including a move to or from null, is
                // stored and passed on.
                if (value == _reasonForAppointmentId)
                    return;

                _reasonForAppointmentId = value;

                OnPropertyChanged(value);
			}
		}

		private string _description;
		/// <summary>
		/// The property is Description but its label and error messages say Name, so validation
		/// reports it as Name; Required rejects null, "" and "   ", and MaxLength(100) rejects 101
		/// characters or more.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description  = "", Hint = "Reason for Patient Appointment description.  ", ParentTable = "")]
		[DisplayName("Name")]
		[MaxLength(100, ErrorMessage = "Name exceeds maximum length of 100")]
		[Required(ErrorMessage = "Name is required")]
		public virtual string Description
		{
			get
			{
				return _description;
			}
			set
			{
                // Strings compare by content, so re-assigning equal text from another instance
                // does not notify.
                if (value == _description)
                    return;

                _description = value;

                OnPropertyChanged(value);
			}
		}

		private bool? _active;
		/// <summary>
		/// Required on bool? fails only when Active is null; false passes validation and is a
		/// distinct value from null to the setter, so null to false notifies.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description  = "", Hint = "Indicates if the Reason for the Appointment is still active and determines if the Reason should be visible when scheduling the appointment. ", ParentTable = "")]
		[DisplayName("Active")]
		[Required(ErrorMessage = "Active is required")]
		public virtual bool? Active
		{
			get
			{
				return _active;
			}
			set
			{
                if (value == _active)
                    return;

                _active = value;

                OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Optional text capped by MaxLength(500): null and empty pass validation, and a
		/// 501-character value fails with the message below.
		/// </summary>
		private string _additonalPortalInfo;
		[PropertyDescription(Required = false, MaxLength = 500, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Additional Portal Info", Description  = "", Hint = "If specified, this information will be displayed when the Patient selects the Reason.", ParentTable = "")]
		[DisplayName("Additional Portal Info")]
		[MaxLength(500, ErrorMessage = "Additional Portal Info exceeds maximum length of 500")]
		public virtual string AdditonalPortalInfo
		{
			get
			{
				return _additonalPortalInfo;
			}
			set
			{
                if (value == _additonalPortalInfo)
                    return;

                _additonalPortalInfo = value;

                OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The audit fields from here on are all optional: Required appears on none of them, and
		/// MaxLength(60) limits only the three user names.
		/// </summary>
		private string _createUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description  = "", Hint = "", ParentTable = "")]
		[DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get
			{
				return _createUser;
			}
			set
			{
                if (value == _createUser)
                    return;

                _createUser = value;

                OnPropertyChanged(value);
			}
		}

		private DateTime? _createDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description  = "", Hint = "", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get
			{
				return _createDate;
			}
			set
			{
                // Lifted DateTime? equality compares Ticks and ignores Kind, so a value with the
                // same Ticks but another Kind returns early and the stored Kind remains.
                if (value == _createDate)
                    return;

                _createDate = value;

                OnPropertyChanged(value);
			}
		}

		private string _updateUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description  = "", Hint = "", ParentTable = "")]
		[DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get
			{
				return _updateUser;
			}
			set
			{
                if (value == _updateUser)
                    return;

                _updateUser = value;

                OnPropertyChanged(value);
			}
		}

		private DateTime? _updateDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description  = "", Hint = "", ParentTable = "")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get
			{
				return _updateDate;
			}
			set
			{
                if (value == _updateDate)
                    return;

                _updateDate = value;

                OnPropertyChanged(value);
			}
		}

		private string _deleteUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description  = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get
			{
				return _deleteUser;
			}
			set
			{
                if (value == _deleteUser)
                    return;

                _deleteUser = value;

                OnPropertyChanged(value);
			}
		}

		private DateTime? _deleteDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description  = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get
			{
				return _deleteDate;
			}
			set
			{
                if (value == _deleteDate)
                    return;

                _deleteDate = value;

                OnPropertyChanged(value);
			}
		}

		private string _rowVersion;
		/// <summary>
		/// Overrides a string member of EntityModelBase; no validation attribute is attached, so
		/// null or text of any length passes.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description  = "", Hint = "", ParentTable = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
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

                OnPropertyChanged(value);
			}
		}


        /// <summary>
        /// Delegates to ReasonForAppointmentId in both directions, so the id setter's equality
        /// check and notification also apply when UniqueNumber is set.
        /// </summary>
        public override int? UniqueNumber { get { return ReasonForAppointmentId; } set { ReasonForAppointmentId = value; } }
        /// <summary>
        /// Static names read from the type itself: FriendlyName is spaced for display, while
        /// EntityName matches the class name without ModelBase.
        /// </summary>
        public static string FriendlyName { get { return "Reason for Appointment"; } }
        public static string EntityName { get { return "ReasonForAppointment"; } }

		/// <summary>
		/// Sets nothing, so Description and Active start null and fail Required until assigned,
		/// while every optional field validates as it is.
		/// </summary>
		public ReasonForAppointmentModelBase()
		{
		}
	}
}
