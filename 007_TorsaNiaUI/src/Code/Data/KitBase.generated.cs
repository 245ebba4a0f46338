/*
 * Holds one kit record for the UI as a set of nullable properties, each backed by a private field
 * and marked with display, validation and description attributes. Every setter follows the same
 * path: it compares the incoming value with the field, returns early when they are equal, and
 * otherwise stores the value and passes it to OnPropertyChanged from EntityModelBase. UniqueNumber
 * and RowVersion override base members. UniqueNumber is routed through KitId, so both names share
 * one field and one notification path. Two static names label the type.
 */
using TorsaNia.Shared;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Every property is virtual, so a derived class such as KitModel can replace an accessor. An
	/// override that skips the base setter also skips its change check and its OnPropertyChanged
	/// call.
	/// </summary>
	public class KitModelBase : EntityModelBase
	{
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Assigned Date", Description = "", Hint = "Date Kit was assigned to patient.")]
		[DisplayName("Assigned Date")]
		public virtual DateTime? AssignedDate
		{
			get
			{
				return _assignedDate;
			}
			set
			{
				// Nullable DateTime equality compares presence and then ticks only. Assigning null
				// over null, or a value with the same ticks but a different Kind, returns here
				// without storing or notifying.
				if(value == _assignedDate) return;
				_assignedDate = value;
				// The field already holds the new date when OnPropertyChanged runs, so any code it
				// reaches that reads AssignedDate sees the updated value.
				OnPropertyChanged(value);
			}
		}
		private DateTime? _assignedDate;

		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patiient Id", Description = "")]
		[DisplayName("Patiient Id")]
		public virtual int? PatientId
		{
			get
			{
				return _patientId;
			}
			set
			{
				if(value == _patientId) return;
				_patientId = value;
				OnPropertyChanged(value);
			}
		}
		private int? _patientId;

		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Id", Description = "", Hint = "The unique number of the Kit Record.")]
		[DisplayName("Kit Id")]
		public virtual int? KitId
		{
			get
			{
				return _kitId;
			}
			set
			{
				if(value == _kitId) return;
				_kitId = value;
				OnPropertyChanged(value);
			}
		}
		private int? _kitId;

		/// <summary>
		/// Required fails only while the value is null. A fresh instance starts null and fails
		/// until a template id is set; 0 passes.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Template Id", Description = "")]
		[DisplayName("Kit Template Id")]
		[Required(ErrorMessage = "Kit Template Id is required")]
		public virtual int? KitTemplateId
		{
			get
			{
				return _kitTemplateId;
			}
			set
			{
				if(value == _kitTemplateId) return;
				_kitTemplateId = value;
				OnPropertyChanged(value);
			}
		}
		private int? _kitTemplateId;

		/// <summary>
		/// Validation fails for null, empty or whitespace-only text, because Required rejects empty
		/// strings by default. It also fails above 50 characters, so a 51-character name is
		/// rejected by MaxLength.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Kit.")]
		[DisplayName("Name")]
		[MaxLength(50, ErrorMessage = "Name exceeds maximum length of 50")]
		[Required(ErrorMessage = "Name is required")]
		public virtual string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// String == compares content ordinally. Assigning an equal string held in another
				// instance counts as no change and keeps the stored instance.
				if(value == _name) return;
				_name = value;
				OnPropertyChanged(value);
			}
		}
		private string _name;

		/// <summary>
		/// Required on bool? rejects only null, so false is valid. The setter check treats null,
		/// false and true as three distinct states.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Active")]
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
				if(value == _active) return;
				_active = value;
				OnPropertyChanged(value);
			}
		}
		private bool? _active;

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Discontinued", Description = "", Hint = "Discontinued")]
		[DisplayName("Discontinued")]
		[Required(ErrorMessage = "Discontinued is required")]
		public virtual bool? Discontinued
		{
			get
			{
				return _discontinued;
			}
			set
			{
				if(value == _discontinued) return;
				_discontinued = value;
				OnPropertyChanged(value);
			}
		}
		private bool? _discontinued;

		/// <summary>
		/// No length or Required attribute is applied here, so any text, and null, passes
		/// validation.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "Note.")]
		[DisplayName("Note")]
		public virtual string Note
		{
			get
			{
				return _note;
			}
			set
			{
				if(value == _note) return;
				_note = value;
				OnPropertyChanged(value);
			}
		}
		private string _note;

		/// <summary>
		/// MaxLength treats null as valid and there is no Required attribute, so an unset barcode
		/// validates while 201 characters fails.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Barcode", Description = "", Hint = "Barcode.")]
		[DisplayName("Barcode")]
		[MaxLength(200, ErrorMessage = "Barcode exceeds maximum length of 200")]
		public virtual string BarCode
		{
			get
			{
				return _barCode;
			}
			set
			{
				if(value == _barCode) return;
				_barCode = value;
				OnPropertyChanged(value);
			}
		}
		private string _barCode;

		/// <summary>
		/// The user audit fields check only the 60-character limit, and null passes.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "")]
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
				if(value == _createUser) return;
				_createUser = value;
				OnPropertyChanged(value);
			}
		}
		private string _createUser;

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get
			{
				return _createDate;
			}
			set
			{
				if(value == _createDate) return;
				_createDate = value;
				OnPropertyChanged(value);
			}
		}
		private DateTime? _createDate;

		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "")]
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
				if(value == _updateUser) return;
				_updateUser = value;
				OnPropertyChanged(value);
			}
		}
		private string _updateUser;

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get
			{
				return _updateDate;
			}
			set
			{
				if(value == _updateDate) return;
				_updateDate = value;
				OnPropertyChanged(value);
			}
		}
		private DateTime? _updateDate;

		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "")]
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
				if(value == _deleteUser) return;
				_deleteUser = value;
				OnPropertyChanged(value);
			}
		}
		private string _deleteUser;

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get
			{
				return _deleteDate;
			}
			set
			{
				if(value == _deleteDate) return;
				_deleteDate = value;
				OnPropertyChanged(value);
			}
		}
		private DateTime? _deleteDate;

		/// <summary>
		/// This override keeps its own backing field, and a version string equal to the stored one
		/// causes no notification.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{
			get
			{
				return _rowVersion;
			}
			set
			{
				if(value == _rowVersion) return;
				_rowVersion = value;
				OnPropertyChanged(value);
			}
		}
		private string _rowVersion;

		/// <summary>
		/// Reads and writes go through KitId. Setting UniqueNumber to 5 stores 5 in _kitId and runs
		/// KitId's equality check and its OnPropertyChanged call. UniqueNumber has no separate
		/// field or notification of its own.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				return KitId;
			}
			set
			{
				KitId = value;
			}
		}

		/// <summary>
		/// These are static, so they are read from the type name and cannot vary per instance. Here
		/// both names hold the same text.
		/// </summary>
		public static string FriendlyName { get { return "Kit"; } }
		public static string EntityName { get { return "Kit"; } }
	}
}
