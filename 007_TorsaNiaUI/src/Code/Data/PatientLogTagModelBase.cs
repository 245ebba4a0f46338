/*
 * Holds one patient log tag record as nullable properties with change detection and validation
 * metadata. Every setter compares the incoming value with its backing field and returns early when
 * they match, so OnPropertyChanged from EntityModelBase runs only on a real change and receives
 * the new value. DataAnnotations attributes carry the rules that standard validation enforces,
 * while PropertyDescription and DisplayName attach labels, hints and sizes as metadata.
 * UniqueNumber routes to PatientLogTagId, so base-class code can reach the key without knowing its
 * name.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class PatientLogTagModelBase: EntityModelBase
	{
		/// <summary>
		/// Null until assigned, and null is not equal to 0, so setting 0 on a new instance counts
		/// as a change and raises a notification.
		/// </summary>
		private int? _patientLogTagId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Log Tag ID", Description  = "", Hint = "The unique number of the patient log tag.", ParentTable = "")]
		[DisplayName("Patient Log Tag ID")]
		public virtual int? PatientLogTagId
		{
			get
			{
				return _patientLogTagId;
			}
			set
			{
                // Lifted equality on int?: null to null and 5 to 5 return early, while null to 0
                // or 5 to 6 go on to store and notify.
                if (value == _patientLogTagId)
                    return;

                _patientLogTagId = value;

                OnPropertyChanged(value);
			}
		}

		private string _tag;
		/// <summary>
		/// DataAnnotations Required rejects null, empty and whitespace-only strings by default, and
		/// MaxLength(50) rejects a Tag of 51 characters or more; the PropertyDescription values are
		/// separate metadata and are not checked by these attributes.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tag", Description  = "", Hint = "The name of the Patient Log Tag.", ParentTable = "")]
		[DisplayName("Tag")]
		[MaxLength(50, ErrorMessage = "Tag exceeds maximum length of 50")]
		[Required(ErrorMessage = "Tag is required")]
		public virtual string Tag
		{
			get
			{
				return _tag;
			}
			set
			{
                // String == compares contents ordinally, so assigning an equal string from another
                // instance is treated as no change, while "Tag" and "tag" differ and do notify.
                if (value == _tag)
                    return;

                _tag = value;

                OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// PatientLogType is a value type made nullable here so Required can catch the unset case:
		/// null fails validation, while any assigned value, including default(PatientLogType),
		/// passes.
		/// </summary>
		private PatientLogType? _logType;
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Log Type", Description  = "", Hint = "Classifies the Log Tag.", ParentTable = "")]
		[DisplayName("Log Type")]
		[Required(ErrorMessage = "Log Type is required")]
		public virtual PatientLogType? LogType
		{
			get
			{
				return _logType;
			}
			set
			{
                if (value == _logType)
                    return;

                _logType = value;

                OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// For a bool? the Required check fails only on null, so false is a valid Active value; the
		/// setter treats null and false as different, so going from null to false notifies.
		/// </summary>
		private bool? _active;
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description  = "", Hint = "Indicates if the Patient Log Tag is active.", ParentTable = "")]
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

		private string _defaultLogTagText;
		/// <summary>
		/// Only PropertyDescription carries a length here, -1, and no DataAnnotations MaxLength or
		/// Required is applied, so standard validation accepts null and text of any length.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default Log Tag Text", Description  = "", Hint = "The Default Log Text associated with the Log Tag.", ParentTable = "")]
		[DisplayName("Default Log Tag Text")]
		public virtual string DefaultLogTagText
		{
			get
			{
				return _defaultLogTagText;
			}
			set
			{
                if (value == _defaultLogTagText)
                    return;

                _defaultLogTagText = value;

                OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The create, update and delete audit pairs below carry no Required attribute, so they may
		/// stay null through validation; only the user names are limited to 60 characters.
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
                // DateTime equality compares Ticks and ignores Kind, so assigning a value with the
                // same Ticks but another Kind returns early and the stored Kind stays.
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
		/// Overrides a string member of EntityModelBase with the same guarded setter; only
		/// DisplayName and PropertyDescription are attached, so standard validation places no limit
		/// on it.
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
        /// Reads and writes go straight through PatientLogTagId, so setting UniqueNumber to the
        /// current id does nothing and any other value fires the id setter's notification once.
        /// </summary>
        public override int? UniqueNumber { get { return PatientLogTagId; } set { PatientLogTagId = value; } }
        /// <summary>
        /// Static, so these names belong to this type and are read from the type itself rather than
        /// from an instance.
        /// </summary>
        public static string FriendlyName { get { return "Patient Log Tag"; } }
        public static string EntityName { get { return "PatientLogTag"; } }

		/// <summary>
		/// Leaves every field null, so a new instance fails the Required checks on Tag, LogType and
		/// Active until they are set, while the optional fields validate as they are.
		/// </summary>
		public PatientLogTagModelBase()
		{
		}
	}
}
