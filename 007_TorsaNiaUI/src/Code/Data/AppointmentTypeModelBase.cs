/*
 * Holds the editable fields of one appointment type as private backing fields behind virtual
 * properties, each carrying display metadata and, for some, a DataAnnotations Required check.
 * Every setter compares the incoming value with its field, stores it, and then calls
 * OnPropertyChanged with the new value, so bound views see edits as they happen. Audit fields
 * (create, update and delete user and date) and RowVersion travel with the entity. UniqueNumber
 * and the two static names let shared entity code address this type without knowing its own id
 * property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Bindable model for an appointment type; each setter notifies only on a changed value.
	/// </summary>
	public class AppointmentTypeModelBase : EntityModelBase
	{
		/// <summary>
		/// Nullable so a blank form field can hold no value. The Required attribute then fails
		/// validation while it is null, and any number, including 0, passes it.
		/// </summary>
		private int? _defaultLength;
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Length", Description = "", Hint = "The default length of an Appointment based on Appointment Type.", ParentTable = "")]
		[DisplayName("Length")]
		[Required(ErrorMessage = "Length is required")]
		public virtual int? DefaultLength
		{
			get
			{
				return _defaultLength;
			}
			set
			{
				// Lifted int? equality: null equals null and 5 equals 5, so repeating either value
				// returns here with no notification. Going from null to 0, or from 0 to null,
				// counts as a change.
				if (value == _defaultLength)
					return;

				_defaultLength = value;

				// Runs only after the field is updated, so a listener that reads DefaultLength
				// during the notification already sees the new value.
				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Optional cap. It has no Required attribute, so null passes validation.
		/// </summary>
		private int? _defaultMax;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default Max", Description = "", Hint = "The default maximum number of appiontments of this type a provider can have in one day.", ParentTable = "")]
		[DisplayName("Default Max")]
		public virtual int? DefaultMax
		{
			get
			{
				return _defaultMax;
			}
			set
			{
				if (value == _defaultMax)
					return;

				_defaultMax = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// The class never compares this with DefaultMax, so either value may be larger than the
		/// other.
		/// </summary>
		private int? _defaultWebMax;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default Web Max", Description = "", Hint = "The default maximum number of web appiontments of this type a provider can have in one day.", ParentTable = "")]
		[DisplayName("Default Web Max")]
		public virtual int? DefaultWebMax
		{
			get
			{
				return _defaultWebMax;
			}
			set
			{
				if (value == _defaultWebMax)
					return;

				_defaultWebMax = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Identity of the row. UniqueNumber at the end of the class reads and writes this same
		/// property, so both names always report one value.
		/// </summary>
		private int? _appointmentTypeId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Type ID", Description = "", Hint = "The uniquenumber of the Appointment Type.", ParentTable = "")]
		[DisplayName("Appointment Type ID")]
		public virtual int? AppointmentTypeId
		{
			get
			{
				return _appointmentTypeId;
			}
			set
			{
				if (value == _appointmentTypeId)
					return;

				_appointmentTypeId = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Required by DataAnnotations. Null, empty and whitespace-only strings fail validation,
		/// because RequiredAttribute does not allow empty strings by default.
		/// </summary>
		private string _name;
		[PropertyDescription(Required = true, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Appointment Type.", ParentTable = "")]
		[DisplayName("Name")]
		[Required(ErrorMessage = "Name is required")]
		public virtual string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// String == compares contents ordinally. An equal string from another source is
				// ignored, but a change of letter case counts as a change.
				if (value == _name)
					return;

				_name = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// PropertyDescription gives MaxLength 1, but the setter stores longer text unchanged.
		/// Enforcing the limit is up to whatever reads that metadata.
		/// </summary>
		private string _displayCode;
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Display Code", Description = "", Hint = "The Display Code on the Scheduling Workplace Calendar based on Appointment Type.", ParentTable = "")]
		[DisplayName("Display Code")]
		[Required(ErrorMessage = "Display Code is required")]
		public virtual string DisplayCode
		{
			get
			{
				return _displayCode;
			}
			set
			{
				if (value == _displayCode)
					return;

				_displayCode = value;

				OnPropertyChanged(value);
			}
		}

		private string _description;
		[PropertyDescription(Required = false, MaxLength = 500, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "Additional notes about the Appointment Type.", ParentTable = "")]
		[DisplayName("Description")]
		public virtual string Description
		{
			get
			{
				return _description;
			}
			set
			{
				if (value == _description)
					return;

				_description = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Stored as a plain nullable int. The class does not interpret its value or range.
		/// </summary>
		private int? _color;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Color", Description = "", Hint = "The default display color on the Scheduling Workplace for an appointment with this Appointment Type.", ParentTable = "")]
		[DisplayName("Color")]
		public virtual int? Color
		{
			get
			{
				return _color;
			}
			set
			{
				if (value == _color)
					return;

				_color = value;

				OnPropertyChanged(value);
			}
		}

		private int? _placeOfServiceId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Place of Service", Description = "", Hint = "Default Place of Service for Claims Submission for appointments with this Appointment Type.", ParentTable = "")]
		[DisplayName("Place of Service")]
		public virtual int? PlaceOfServiceId
		{
			get
			{
				return _placeOfServiceId;
			}
			set
			{
				if (value == _placeOfServiceId)
					return;

				_placeOfServiceId = value;

				OnPropertyChanged(value);
			}
		}

		/// <summary>
		/// Three states: null, true and false. Required rejects only null, so false is a valid,
		/// complete value.
		/// </summary>
		private bool? _active;
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Appointment Type is currently Active.", ParentTable = "")]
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

		private int? _defaultApptTagId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default Appointment Tag", Description = "", Hint = "If populated when Appointment created,  applies the Appointment Tag.", ParentTable = "")]
		[DisplayName("Default Appointment Tag")]
		public virtual int? DefaultApptTagId
		{
			get
			{
				return _defaultApptTagId;
			}
			set
			{
				if (value == _defaultApptTagId)
					return;

				_defaultApptTagId = value;

				OnPropertyChanged(value);
			}
		}

		private CCMHAppointmentCategory? _ccmhAppointmentCategory;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "  CCMH Appointment Category", Description = "", Hint = " CCMH Appointment Category", ParentTable = "")]
		[DisplayName("  CCMH Appointment Category")]
		public virtual CCMHAppointmentCategory? CcmhAppointmentCategory
		{
			get
			{
				return _ccmhAppointmentCategory;
			}
			set
			{
				if (value == _ccmhAppointmentCategory)
					return;

				_ccmhAppointmentCategory = value;

				OnPropertyChanged(value);
			}
		}

		private string _createUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create User")]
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

		/// <summary>
		/// DateTime == compares ticks only. Setting the same instant with a different Kind is
		/// treated as unchanged and is not announced.
		/// </summary>
		private DateTime? _createDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get
			{
				return _createDate;
			}
			set
			{
				if (value == _createDate)
					return;

				_createDate = value;

				OnPropertyChanged(value);
			}
		}

		private string _updateUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update User")]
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
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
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
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete User")]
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
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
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

		/// <summary>
		/// Overrides the base member. Reads and writes go to this class's own field and notify like
		/// every other property here.
		/// </summary>
		private string _rowVersion;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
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
		/// Forwards both ways to AppointmentTypeId, so setting UniqueNumber goes through that
		/// setter's equality check and notification.
		/// </summary>
		public override int? UniqueNumber { get { return AppointmentTypeId; } set { AppointmentTypeId = value; } }
		/// <summary>
		/// Fixed labels. Because they are static they cannot be overridden, and they are read
		/// through the type name rather than an instance.
		/// </summary>
		public static string FriendlyName { get { return "Appointment Type"; } }
		public static string EntityName { get { return "AppointmentType"; } }
	}
}
