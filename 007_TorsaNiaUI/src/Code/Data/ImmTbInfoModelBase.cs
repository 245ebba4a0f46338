/*
 * Holds one tuberculosis information record for a patient as a set of change-notifying properties
 * on top of EntityModelBase. Every setter follows the same steps: compare the incoming value with
 * its backing field, return early when they are equal, and otherwise store the value and call
 * OnPropertyChanged with it and the property name as a literal string. DataAnnotations attributes
 * add validation rules: Required on PatientId and ImmTbInfoType, and MaxLength on several strings.
 * DisplayName and PropertyDescription carry labels and metadata for whatever reads them.
 * UniqueNumber and RowVersion override base members, and UniqueNumber reads and writes the same
 * storage as ImmTbInfoId.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
    ///The base class for ImmTBInfoModel.
    /// </summary>
	public class ImmTBInfoModelBase : EntityModelBase
	{

		#region private fields
		/// <summary>
		/// Backing fields are private, so derived models reach them only through the virtual
		/// properties below. Every field starts as null until a setter stores a value.
		/// </summary>
		private string _additionalText;

		/// <summary>
		/// Nullable DateTime values compare by ticks in the setters, so the same instant assigned
		/// with a different DateTimeKind counts as equal and raises no notification.
		/// </summary>
		private System.Nullable<System.DateTime> _date;

		/// <summary>
		/// This field is the only storage behind both ImmTbInfoId and UniqueNumber; UniqueNumber
		/// has no field of its own.
		/// </summary>
		private System.Nullable<int> _immTbInfoId;

		private System.Nullable<int> _patientId;

		/// <summary>
		/// The field is a nullable of the ImmTbInfoType value type. The property of the same name
		/// further down still refers to that type in its declaration.
		/// </summary>
		private System.Nullable<ImmTbInfoType> _immTbInfoType;

		private System.Nullable<System.DateTime> _inhStartDate;

		private string _note;

		private string _reason;

		private string _dose;

		private string _units;

		private string _route;

		private string _site;

		private string _manufacturer;

		private string _lot;

		private System.Nullable<System.DateTime> _expirationDate;

		private string _createUser;

		private System.Nullable<System.DateTime> _createDate;

		private string _updateUser;

		private System.Nullable<System.DateTime> _updateDate;

		private string _deleteUser;

		private System.Nullable<System.DateTime> _deleteDate;

		/// <summary>
		/// The row version is kept as an opaque string. It is stored and compared whole, with no
		/// parsing in this class.
		/// </summary>
		private string _rowVersion;

		#endregion //private fields

		#region public properties
		///<summary>
		///Additional Text
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Additional Text", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Additional Text")]
		public virtual string AdditionalText
		{
			get { return _additionalText; }
			set
			{
				// String == compares contents. Assigning "abc" over "abc" returns here with no
				// notification, and so does null over null. Assigning "" over null is a change and
				// does notify.
				if (value == _additionalText) return;
				_additionalText = value;
				// The literal passed here must match the property name exactly. Renaming the
				// property without updating this string would send the notification under the old
				// name; the same holds for every setter below.
				OnPropertyChanged(value, "AdditionalText");
			}
		} // property AdditionalText

		///<summary>
		///Date
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Date")]
		public virtual System.Nullable<System.DateTime> Date
		{
			get { return _date; }
			set
			{
				// Lifted equality on nullable values: null == null is true, so clearing an already
				// empty Date raises nothing, while null compared with any date counts as a change.
				if (value == _date) return;
				_date = value;
				OnPropertyChanged(value, "Date");
			}
		} // property Date

		///<summary>
		///The unique number of the Imm TB Info record.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Imm TB Info ID", Description = "", Hint = "The unique number of the Imm TB Info record.", ParentTable = "")]
		[DisplayName("Imm TB Info ID")]
		public virtual System.Nullable<int> ImmTbInfoId
		{
			get { return _immTbInfoId; }
			set
			{
				// Assignments to UniqueNumber also land in this setter, so they are reported under
				// "ImmTbInfoId" rather than "UniqueNumber".
				if (value == _immTbInfoId) return;
				_immTbInfoId = value;
				OnPropertyChanged(value, "ImmTbInfoId");
			}
		} // property ImmTbInfoId

		///<summary>
		///The Patient that Tuberculose Information is associated with.
		///</summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "The Patient that Tuberculose Information is associated with.", ParentTable = "")]
		[Required(ErrorMessage = "Patient is required")]
		[DisplayName("Patient")]
		public virtual System.Nullable<int> PatientId
		{
			get { return _patientId; }
			set
			{
				// The setter does not check the [Required] rule. Null is accepted and stored here,
				// and it only fails when a DataAnnotations validator runs over the model.
				if (value == _patientId) return;
				_patientId = value;
				OnPropertyChanged(value, "PatientId");
			}
		} // property PatientId

		///<summary>
		///The type of TB Information being entered for a Patient.
		///</summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "TB Information Type", Description = "", Hint = "The type of TB Information being entered for a Patient.", ParentTable = "")]
		[Required(ErrorMessage = "TB Information Type is required")]
		[DisplayName("TB Information Type")]
		public virtual System.Nullable<ImmTbInfoType> ImmTbInfoType
		{
			get { return _immTbInfoType; }
			set
			{
				// As with PatientId, a null type is stored without complaint, and the Required
				// attribute rejects it only during validation.
				if (value == _immTbInfoType) return;
				_immTbInfoType = value;
				OnPropertyChanged(value, "ImmTbInfoType");
			}
		} // property ImmTbInfoType

		///<summary>
		///Start Date of INH Treatment.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Start Date", Description = "", Hint = "Start Date of INH Treatment.", ParentTable = "")]
		[DisplayName("Start Date")]
		public virtual System.Nullable<System.DateTime> InhStartDate
		{
			get { return _inhStartDate; }
			set
			{
				// The metadata marks this as DateOnly, but the setter stores the full DateTime. A
				// time part is therefore kept and counts in the equality check: 08:00 and 09:00 on
				// the same day are different values and both notify.
				if (value == _inhStartDate) return;
				_inhStartDate = value;
				OnPropertyChanged(value, "InhStartDate");
			}
		} // property InhStartDate

		///<summary>
		///A general note related to information entered related to Tuberculosis Screening.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to information entered related to Tuberculosis Screening.", ParentTable = "")]
		[DisplayName("Note")]
		public virtual string Note
		{
			get { return _note; }
			set
			{
				// Unlike Reason and the other PPD text fields, Note has no MaxLength attribute, so
				// validation puts no length limit on it.
				if (value == _note) return;
				_note = value;
				OnPropertyChanged(value, "Note");
			}
		} // property Note

		///<summary>
		///The Reason the PPD was received.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason", Description = "", Hint = "The Reason the PPD was received.", ParentTable = "")]
		[MaxLength(30, ErrorMessage = "Reason exceeds maximum length of 30")]
		[DisplayName("Reason")]
		public virtual string Reason
		{
			get { return _reason; }
			set
			{
				// MaxLength(30) is not enforced by the setter. A 31-character reason is stored and
				// notified as usual and is reported only when the model is validated.
				if (value == _reason) return;
				_reason = value;
				OnPropertyChanged(value, "Reason");
			}
		} // property Reason

		///<summary>
		///The PPD Dose.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dose", Description = "", Hint = "The PPD Dose.", ParentTable = "")]
		[MaxLength(20, ErrorMessage = "Dose exceeds maximum length of 20")]
		[DisplayName("Dose")]
		public virtual string Dose
		{
			get { return _dose; }
			set
			{
				// Dose is free text limited to 20 characters at validation time. Nothing here
				// parses it as a number or relates it to Units.
				if (value == _dose) return;
				_dose = value;
				OnPropertyChanged(value, "Dose");
			}
		} // property Dose

		///<summary>
		///The Units of the PPD being administered.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units", Description = "", Hint = "The Units of the PPD being administered.", ParentTable = "")]
		[MaxLength(30, ErrorMessage = "Units exceeds maximum length of 30")]
		[DisplayName("Units")]
		public virtual string Units
		{
			get { return _units; }
			set
			{
				if (value == _units) return;
				_units = value;
				OnPropertyChanged(value, "Units");
			}
		} // property Units

		///<summary>
		///The PPD Route.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Route", Description = "", Hint = "The PPD Route.", ParentTable = "")]
		[MaxLength(30, ErrorMessage = "Route exceeds maximum length of 30")]
		[DisplayName("Route")]
		public virtual string Route
		{
			get { return _route; }
			set
			{
				if (value == _route) return;
				_route = value;
				OnPropertyChanged(value, "Route");
			}
		} // property Route

		///<summary>
		///The Site where the PPD was applied.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 30, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site", Description = "", Hint = "The Site where the PPD was applied.", ParentTable = "")]
		[MaxLength(30, ErrorMessage = "Site exceeds maximum length of 30")]
		[DisplayName("Site")]
		public virtual string Site
		{
			get { return _site; }
			set
			{
				if (value == _site) return;
				_site = value;
				OnPropertyChanged(value, "Site");
			}
		} // property Site

		///<summary>
		///The Manufacturer of the PPD administered.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Manufacturer", Description = "", Hint = "The Manufacturer of the PPD administered.", ParentTable = "")]
		[MaxLength(40, ErrorMessage = "Manufacturer exceeds maximum length of 40")]
		[DisplayName("Manufacturer")]
		public virtual string Manufacturer
		{
			get { return _manufacturer; }
			set
			{
				// Manufacturer and Lot allow 40 characters at validation, which is more than the
				// 30 allowed for Reason, Units, Route and Site.
				if (value == _manufacturer) return;
				_manufacturer = value;
				OnPropertyChanged(value, "Manufacturer");
			}
		} // property Manufacturer

		///<summary>
		///The Lot for the PPD.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot", Description = "", Hint = "The Lot for the PPD.", ParentTable = "")]
		[MaxLength(40, ErrorMessage = "Lot exceeds maximum length of 40")]
		[DisplayName("Lot")]
		public virtual string Lot
		{
			get { return _lot; }
			set
			{
				if (value == _lot) return;
				_lot = value;
				OnPropertyChanged(value, "Lot");
			}
		} // property Lot

		///<summary>
		///The Expiration Date for the PPD administered.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration Date", Description = "", Hint = "The Expiration Date for the PPD administered.", ParentTable = "")]
		[DisplayName("Expiration Date")]
		public virtual System.Nullable<System.DateTime> ExpirationDate
		{
			get { return _expirationDate; }
			set
			{
				if (value == _expirationDate) return;
				_expirationDate = value;
				OnPropertyChanged(value, "ExpirationDate");
			}
		} // property ExpirationDate

		///<summary>
		///Create User
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		[DisplayName("Create User")]
		public virtual string CreateUser
		{
			get { return _createUser; }
			set
			{
				// The audit fields (create, update and delete user and date) are plain settable
				// properties. Nothing in this class fills them in, so whoever saves the record
				// must set them.
				if (value == _createUser) return;
				_createUser = value;
				OnPropertyChanged(value, "CreateUser");
			}
		} // property CreateUser

		///<summary>
		///Create Date
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual System.Nullable<System.DateTime> CreateDate
		{
			get { return _createDate; }
			set
			{
				if (value == _createDate) return;
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
			}
		} // property CreateDate

		///<summary>
		///Update User
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		[DisplayName("Update User")]
		public virtual string UpdateUser
		{
			get { return _updateUser; }
			set
			{
				if (value == _updateUser) return;
				_updateUser = value;
				OnPropertyChanged(value, "UpdateUser");
			}
		} // property UpdateUser

		///<summary>
		///Update Date
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update Date")]
		public virtual System.Nullable<System.DateTime> UpdateDate
		{
			get { return _updateDate; }
			set
			{
				if (value == _updateDate) return;
				_updateDate = value;
				OnPropertyChanged(value, "UpdateDate");
			}
		} // property UpdateDate

		///<summary>
		///Delete User
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		[DisplayName("Delete User")]
		public virtual string DeleteUser
		{
			get { return _deleteUser; }
			set
			{
				// The delete user and date are only stored values here. Setting them does not
				// remove the record or change any other property.
				if (value == _deleteUser) return;
				_deleteUser = value;
				OnPropertyChanged(value, "DeleteUser");
			}
		} // property DeleteUser

		///<summary>
		///Delete Date
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete Date")]
		public virtual System.Nullable<System.DateTime> DeleteDate
		{
			get { return _deleteDate; }
			set
			{
				if (value == _deleteDate) return;
				_deleteDate = value;
				OnPropertyChanged(value, "DeleteDate");
			}
		} // property DeleteDate

		///<summary>
		///RowVersion
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{
			get { return _rowVersion; }
			set
			{
				// Because this overrides a base member, code holding the object as EntityModelBase
				// reads and writes this field and raises this same notification.
				if (value == _rowVersion) return;
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
			}
		} // property RowVersion

		///<summary>
		///Unique Number used during certain saving scenarios.
		///</summary>
		public override System.Nullable<int> UniqueNumber
		{
			// Reading returns ImmTbInfoId, and writing calls the ImmTbInfoId setter. For example,
			// UniqueNumber = 5 makes ImmTbInfoId 5 and raises a change only for "ImmTbInfoId".
			// Because ImmTbInfoId is virtual, a derived override of it also changes how
			// UniqueNumber behaves.
			get { return ImmTbInfoId; }
			set { ImmTbInfoId = value; }
		} // property UniqueNumber

		/// <summary>
		/// Friendly name of model.
		/// </summary>
		public static string FriendlyName 
		{
			// This static property returns the same constant string on every call. It needs no
			// instance and cannot be overridden by derived models.
			get { return "Immunization Tuberculosis Information"; }
		} // property FriendlyName

		/// <summary>
		///Name of model/entity for use with table row versioning.
		/// </summary>
		public static string EntityName 
		{
			// This static constant names the entity for row versioning. It returns the same string
			// on every call and does not depend on any instance state.
			get { return "ImmTBInfo"; }
		} // property EntityName

		#endregion //public properties

	} // class ImmTBInfoModelBase
} // namespace TorsaNia.UI.Code.Data
