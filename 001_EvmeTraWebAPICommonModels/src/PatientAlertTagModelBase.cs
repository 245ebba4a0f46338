/*
 * Exposes a patient alert tag's fields as a Web API model that can be built either empty or over a
 * PatientAlertTagBLL. Each property pairs a private backing field with an init flag. The first get
 * copies the value from the BLL object and sets the flag, and any set stores the value and sets
 * the flag, so from then on the property returns only the model's own copy. Later reads never go
 * back to the BLL object, so later changes to it are not seen, and values set on the model are not
 * written back by this class. UniqueNumber reads PatientAlertTagId through the same path.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;
using System.Web.Http;
using SelveMex.Common.BLL.ORMapping;

namespace EvmeTra.WebAPI.Common.Models
{
	public class PatientAlertTagModelBase : EntityModelBase<PatientAlertTagBLL>
	{
		private Int32? _patientalerttagid;
		private String _tag;
		private Boolean? _active;
		private PatientAlertType? _alerttype;
		private PatientAlertCriticality? _defaultcriticality;
		private String _createuser;
		private DateTime? _createdate;
		private String _updateuser;
		private DateTime? _updatedate;
		private String _deleteuser;
		private DateTime? _deletedate;
		/// <summary>
		/// Source of the lazily loaded values. It stays null when the parameterless constructor is
		/// used, and then every getter just returns its backing field, which is null until set. It
		/// is protected so subclasses can reach the wrapped object directly.
		/// </summary>
		protected readonly PatientAlertTagBLL bllObj;
		/// <summary>
		/// One flag per property. True means the backing field holds the value to return, whether
		/// it came from bllObj or from a setter.
		/// </summary>
		private bool initpatientalerttagid;
		private bool inittag;
		private bool initactive;
		private bool initalerttype;
		private bool initdefaultcriticality;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;

		/// <summary>
		/// Builds a model with no BLL object. Every property starts null and gets a value only
		/// through its setter.
		/// </summary>
		protected PatientAlertTagModelBase() : base() {}

		/// <summary>
		/// Keeps the same object for this class's lazy reads as well as handing it to the base
		/// class.
		/// </summary>
		protected PatientAlertTagModelBase(PatientAlertTagBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}

		[PropertyDescription(MaxLength = 9,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Patient Alert Tag ID",
			Hint = "Unique ID of the Patient Alert Tag.",
			Required = false,
			Scale = 0)]
		public virtual Int32? PatientAlertTagId
		{
			get
			{
				// The flag is set before the BLL value is read, so if that read throws, later gets
				// return the field's current value without trying again.
				if (bllObj != null && !initpatientalerttagid) {
					initpatientalerttagid = true;
    				_patientalerttagid = bllObj.PatientAlertTagId;
				}
				return _patientalerttagid;
			}
			// A setter never touches bllObj; the value stays on the model only.
			set { _patientalerttagid = value; initpatientalerttagid = true; }
		}

		[PropertyDescription(MaxLength = 50,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Tag",
			Hint = "Institution defined Alert Type.",
			Required = true,
			Scale = 0)]
		public virtual String Tag
		{
			get
			{
				if (bllObj != null && !inittag) {
					inittag = true;
    				_tag = bllObj.Tag;
				}
				return _tag;
			}
			// Example: over a BLL object whose Tag is "A", a first get returns "A". After Tag =
			// null, the get returns null, not "A", since inittag is already true.
			set { _tag = value; inittag = true; }
		}

		[PropertyDescription(MaxLength = 1,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Active",
			Hint = "Indicates whether the Patient Alert Tag is active.",
			Required = true,
			Scale = 0)]
		public virtual Boolean? Active
		{
			get
			{
				if (bllObj != null && !initactive) {
					initactive = true;
    				_active = bllObj.Active;
				}
				return _active;
			}
			set { _active = value; initactive = true; }
		}

		[PropertyDescription(MaxLength = 9,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Alert Type",
			Hint = "Enum used to classify a Patient Alert Tag.  Values include: General, Clinical, Financial, Scheduling and Counseling.",
			Required = true,
			Scale = 0)]
		public virtual PatientAlertType? AlertType
		{
			get
			{
				if (bllObj != null && !initalerttype) {
					initalerttype = true;
    				_alerttype = bllObj.AlertType;
				}
				return _alerttype;
			}
			set { _alerttype = value; initalerttype = true; }
		}

		[PropertyDescription(MaxLength = 9,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Default Criticality",
			Hint = "Default Criticality for a Patient Alert Tag.  Values include:  Critical, Warning and Informational.",
			Required = true,
			Scale = 0)]
		public virtual PatientAlertCriticality? DefaultCriticality
		{
			get
			{
				if (bllObj != null && !initdefaultcriticality) {
					initdefaultcriticality = true;
    				_defaultcriticality = bllObj.DefaultCriticality;
				}
				return _defaultcriticality;
			}
			set { _defaultcriticality = value; initdefaultcriticality = true; }
		}

		[PropertyDescription(MaxLength = 60,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Create User",
			Hint = "",
			Required = false,
			Scale = 0)]
		public virtual String CreateUser
		{
			get
			{
				if (bllObj != null && !initcreateuser) {
					initcreateuser = true;
    				_createuser = bllObj.CreateUser;
				}
				return _createuser;
			}
			set { _createuser = value; initcreateuser = true; }
		}

		[PropertyDescription(MaxLength = 0,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Create Date",
			Hint = "",
			Required = false,
			Scale = 0)]
		public virtual DateTime? CreateDate
		{
			get
			{
				if (bllObj != null && !initcreatedate) {
					initcreatedate = true;
    				_createdate = bllObj.CreateDate;
				}
				return _createdate;
			}
			set { _createdate = value; initcreatedate = true; }
		}

		[PropertyDescription(MaxLength = 60,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Update User",
			Hint = "",
			Required = false,
			Scale = 0)]
		public virtual String UpdateUser
		{
			get
			{
				if (bllObj != null && !initupdateuser) {
					initupdateuser = true;
    				_updateuser = bllObj.UpdateUser;
				}
				return _updateuser;
			}
			set { _updateuser = value; initupdateuser = true; }
		}

		[PropertyDescription(MaxLength = 0,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Update Date",
			Hint = "",
			Required = false,
			Scale = 0)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				if (bllObj != null && !initupdatedate) {
					initupdatedate = true;
    				_updatedate = bllObj.UpdateDate;
				}
				return _updatedate;
			}
			set { _updatedate = value; initupdatedate = true; }
		}

		[PropertyDescription(MaxLength = 60,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Delete User",
			Hint = "",
			Required = false,
			Scale = 0)]
		public virtual String DeleteUser
		{
			get
			{
				if (bllObj != null && !initdeleteuser) {
					initdeleteuser = true;
    				_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser;
			}
			set { _deleteuser = value; initdeleteuser = true; }
		}

		[PropertyDescription(MaxLength = 0,
			LogicalFieldType = LogicalFieldType.Unknown,
			Label = "Delete Date",
			Hint = "",
			Required = false,
			Scale = 0)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				if (bllObj != null && !initdeletedate) {
					initdeletedate = true;
    				_deletedate = bllObj.DeleteDate;
				}
				return _deletedate;
			}
			set { _deletedate = value; initdeletedate = true; }
		}
		
		/// <summary>
		/// Goes through the PatientAlertTagId getter, so it triggers that lazy load. It returns
		/// null for a model with no BLL object and no ID set.
		/// </summary>
		public override int? UniqueNumber { get { return this.PatientAlertTagId; } }
	}
}
