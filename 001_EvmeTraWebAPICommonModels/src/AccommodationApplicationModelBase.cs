/*
 * Exposes one accommodation application's fields as a web API model, reading each value lazily
 * from a wrapped business-layer object and caching it. Every property pairs a private backing
 * field with a private init flag. A getter copies from bllObj only when bllObj is non-null and the
 * flag is still false, then keeps returning the cached copy. A setter stores its value and raises
 * the flag, so from then on that property never reads the business object again. UniqueNumber goes
 * through the same lazy path by reading the application id property.
 */
using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using Newtonsoft.Json;


using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Accommodation;
using SelveMex.Common.Shared;
using Enums = SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Exceptions;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// AccommodationApplicationModelBase
    /// </summary>
	public class AccommodationApplicationModelBase : EntityModelBase<AccommodationApplicationBLL>
	{
    
		/// <summary>
		/// Backing field for the id; it stays null until the getter copies it from bllObj or the
		/// setter assigns it.
		/// </summary>
		private Nullable<int> _accommodationapplicationid;

		/// <summary>
		/// The attribute only carries descriptive metadata; neither the getter nor the setter below
		/// checks MaxLength or Required.
		/// </summary>
		[PropertyDescription(
		MaxLength = 9,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Accommodation Application ID",
		Hint = "The unique number of the Accommodation Application.",
		Required = false,
		Scale = 0
		)]
		public virtual Nullable<int> AccommodationApplicationId
		{
			get
			{
				// Copies only on the first read, and only when a business object was supplied; a
				// model built without one returns whatever was set, or null.
				if ((bllObj != null) && (!initaccommodationapplicationid))
				{
					// The flag is raised before the copy, so if reading
					// bllObj.AccommodationApplicationId throws, later reads return the cached null
					// without retrying.
					initaccommodationapplicationid = true;
					_accommodationapplicationid = bllObj.AccommodationApplicationId;
				}
				return _accommodationapplicationid;
			}
			set
			{
				// Assigning a value also blocks the lazy copy: set 5 before any read and the
				// getter returns 5 even if bllObj holds 7.
				_accommodationapplicationid = value;
				initaccommodationapplicationid = true;
			}
		}
    
		private Nullable<int> _patientid;

		/// <summary>
		/// PatientId is the only property in this model whose metadata has Required = true; the
		/// setter still stores null like the others.
		/// </summary>
		[PropertyDescription(
		MaxLength = 9,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Patient ID",
		Hint = "The Patient associated with the Accommodation Application.",
		Required = true,
		Scale = 0
		)]
		public virtual Nullable<int> PatientId
		{
			get
			{
				if ((bllObj != null) && (!initpatientid))
				{
					initpatientid = true;
					// A null PatientId on the business object is cached as null, and the flag
					// keeps it from being read again.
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
    
		private string _phonenumber;

		[PropertyDescription(
		MaxLength = 30,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Phone Number",
		Hint = "The Phone Number for the Accommodation Applicant.",
		Required = false,
		Scale = 0
		)]
		public virtual string PhoneNumber
		{
			get
			{
				if ((bllObj != null) && (!initphonenumber))
				{
					initphonenumber = true;
					_phonenumber = bllObj.PhoneNumber;
				}
				return _phonenumber;
			}
			set
			{
				_phonenumber = value;
				initphonenumber = true;
			}
		}
    
		private string _emailaddress;

		/// <summary>
		/// EmailAddress is the only property here with the EmailAddress logical field type; every
		/// other property is declared as String.
		/// </summary>
		[PropertyDescription(
		MaxLength = 60,
		LogicalFieldType = Enums.LogicalFieldType.EmailAddress,
		Label = "Email Address",
		Hint = "The Email Address for the Accommodation Applicant.",
		Required = false,
		Scale = 0
		)]
		public virtual string EmailAddress
		{
			get
			{
				if ((bllObj != null) && (!initemailaddress))
				{
					initemailaddress = true;
					// Same one-time copy as the other properties: after this, changes made to
					// bllObj.EmailAddress are not seen through this model.
					_emailaddress = bllObj.EmailAddress;
				}
				return _emailaddress;
			}
			set
			{
				_emailaddress = value;
				initemailaddress = true;
			}
		}
    
		private string _preferredpronoun;

		[PropertyDescription(
		MaxLength = 60,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Pronouns",
		Hint = "The Pronouns for the Accommodation Applicant.",
		Required = false,
		Scale = 0
		)]
		public virtual string PreferredPronoun
		{
			get
			{
				if ((bllObj != null) && (!initpreferredpronoun))
				{
					initpreferredpronoun = true;
					_preferredpronoun = bllObj.PreferredPronoun;
				}
				return _preferredpronoun;
			}
			set
			{
				_preferredpronoun = value;
				initpreferredpronoun = true;
			}
		}
    
		private Nullable<int> _termid;

		[PropertyDescription(
		MaxLength = 9,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Term ID",
		Hint = "The Term associated with the Accommodation Application.",
		Required = false,
		Scale = 0
		)]
		public virtual Nullable<int> TermId
		{
			get
			{
				if ((bllObj != null) && (!inittermid))
				{
					inittermid = true;
					_termid = bllObj.TermId;
				}
				return _termid;
			}
			set
			{
				_termid = value;
				inittermid = true;
			}
		}
    
		private Nullable<int> _siteid;

		[PropertyDescription(
		MaxLength = 9,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Site",
		Hint = "The Site or Campus the Accommodation Application is associated with.",
		Required = false,
		Scale = 0
		)]
		public virtual Nullable<int> SiteId
		{
			get
			{
				if ((bllObj != null) && (!initsiteid))
				{
					initsiteid = true;
					_siteid = bllObj.SiteId;
				}
				return _siteid;
			}
			set
			{
				_siteid = value;
				initsiteid = true;
			}
		}
    
		private string _impact1;

		/// <summary>
		/// MaxLength is -1 on the free-text fields and SubmittedDate, 0 on the create, update and
		/// delete dates, and a positive count elsewhere.
		/// </summary>
		[PropertyDescription(
		MaxLength = -1,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Impact 1",
		Hint = "The Impact of the Disability.",
		Required = false,
		Scale = 0
		)]
		public virtual string Impact1
		{
			get
			{
				if ((bllObj != null) && (!initimpact1))
				{
					initimpact1 = true;
					// Copied once, like every other field; with two models wrapping the same
					// business object, each keeps its own cached copy.
					_impact1 = bllObj.Impact1;
				}
				return _impact1;
			}
			set
			{
				_impact1 = value;
				initimpact1 = true;
			}
		}
    
		private string _impact2;

		[PropertyDescription(
		MaxLength = -1,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Impact 2",
		Hint = "The Impact of the Disability.",
		Required = false,
		Scale = 0
		)]
		public virtual string Impact2
		{
			get
			{
				if ((bllObj != null) && (!initimpact2))
				{
					initimpact2 = true;
					_impact2 = bllObj.Impact2;
				}
				return _impact2;
			}
			set
			{
				_impact2 = value;
				initimpact2 = true;
			}
		}
    
		private string _previousaccommodations;

		[PropertyDescription(
		MaxLength = -1,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Previous Accommodations",
		Hint = "Any Previous Accommodations received.",
		Required = false,
		Scale = 0
		)]
		public virtual string PreviousAccommodations
		{
			get
			{
				if ((bllObj != null) && (!initpreviousaccommodations))
				{
					initpreviousaccommodations = true;
					_previousaccommodations = bllObj.PreviousAccommodations;
				}
				return _previousaccommodations;
			}
			set
			{
				_previousaccommodations = value;
				initpreviousaccommodations = true;
			}
		}
    
		/// <summary>
		/// A nullable enum, so a status that was never set or copied reads as null rather than the
		/// enum's first member.
		/// </summary>
		private Nullable<AccommodationApplicationStatus> _applicationstatus;

		[PropertyDescription(
		MaxLength = 9,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Application Status",
		Hint = "The Status of the Accommodation Application.",
		Required = false,
		Scale = 0
		)]
		public virtual Nullable<AccommodationApplicationStatus> ApplicationStatus
		{
			get
			{
				if ((bllObj != null) && (!initapplicationstatus))
				{
					initapplicationstatus = true;
					// The business object's value is taken as it is; no status is defaulted or
					// checked here.
					_applicationstatus = bllObj.ApplicationStatus;
				}
				return _applicationstatus;
			}
			set
			{
				_applicationstatus = value;
				initapplicationstatus = true;
			}
		}
    
		private string _reviewersnote;

		[PropertyDescription(
		MaxLength = -1,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Reviewer's Note",
		Hint = "Reviewer's Note",
		Required = false,
		Scale = 0
		)]
		public virtual string ReviewersNote
		{
			get
			{
				if ((bllObj != null) && (!initreviewersnote))
				{
					initreviewersnote = true;
					_reviewersnote = bllObj.ReviewersNote;
				}
				return _reviewersnote;
			}
			set
			{
				_reviewersnote = value;
				initreviewersnote = true;
			}
		}
    
		/// <summary>
		/// Holds the id of the assigned user; null means none was copied or set.
		/// </summary>
		private Nullable<int> _assignedtoid;

		[PropertyDescription(
		MaxLength = 9,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Assigned To",
		Hint = "The User that the Application is assigned to.",
		Required = false,
		Scale = 0
		)]
		public virtual Nullable<int> AssignedToId
		{
			get
			{
				if ((bllObj != null) && (!initassignedtoid))
				{
					initassignedtoid = true;
					_assignedtoid = bllObj.AssignedToId;
				}
				return _assignedtoid;
			}
			set
			{
				_assignedtoid = value;
				initassignedtoid = true;
			}
		}
    
		private Nullable<DateTime> _submitteddate;

		[PropertyDescription(
		MaxLength = -1,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Submitted Date",
		Hint = "The date the Accommodation Application was submitted.",
		Required = false,
		Scale = 0
		)]
		public virtual Nullable<DateTime> SubmittedDate
		{
			get
			{
				if ((bllObj != null) && (!initsubmitteddate))
				{
					initsubmitteddate = true;
					// A null SubmittedDate on the business object stays null here, and the model
					// never fills one in.
					_submitteddate = bllObj.SubmittedDate;
				}
				return _submitteddate;
			}
			set
			{
				_submitteddate = value;
				initsubmitteddate = true;
			}
		}
    
		private string _otheraccommodationsrequested;

		[PropertyDescription(
		MaxLength = -1,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Other Accommodations Requested",
		Hint = "Other Accommodations Requested",
		Required = false,
		Scale = 0
		)]
		public virtual string OtherAccommodationsRequested
		{
			get
			{
				if ((bllObj != null) && (!initotheraccommodationsrequested))
				{
					initotheraccommodationsrequested = true;
					_otheraccommodationsrequested = bllObj.OtherAccommodationsRequested;
				}
				return _otheraccommodationsrequested;
			}
			set
			{
				_otheraccommodationsrequested = value;
				initotheraccommodationsrequested = true;
			}
		}
    
		/// <summary>
		/// The create, update and delete user and date properties follow the same lazy-copy pattern
		/// as the application fields.
		/// </summary>
		private string _createuser;

		[PropertyDescription(
		MaxLength = 60,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Create User",
		Hint = "",
		Required = false,
		Scale = 0
		)]
		public virtual string CreateUser
		{
			get
			{
				if ((bllObj != null) && (!initcreateuser))
				{
					initcreateuser = true;
					// Reading any audit field before a setter runs fixes its value to what bllObj
					// held at that moment.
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
    
		private Nullable<DateTime> _createdate;

		[PropertyDescription(
		MaxLength = 0,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Create Date",
		Hint = "",
		Required = false,
		Scale = 0
		)]
		public virtual Nullable<DateTime> CreateDate
		{
			get
			{
				if ((bllObj != null) && (!initcreatedate))
				{
					initcreatedate = true;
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
    
		private string _updateuser;

		[PropertyDescription(
		MaxLength = 60,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Update User",
		Hint = "",
		Required = false,
		Scale = 0
		)]
		public virtual string UpdateUser
		{
			get
			{
				if ((bllObj != null) && (!initupdateuser))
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
    
		private Nullable<DateTime> _updatedate;

		[PropertyDescription(
		MaxLength = 0,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Update Date",
		Hint = "",
		Required = false,
		Scale = 0
		)]
		public virtual Nullable<DateTime> UpdateDate
		{
			get
			{
				if ((bllObj != null) && (!initupdatedate))
				{
					initupdatedate = true;
					// If UpdateDate was already read once, later changes to bllObj.UpdateDate stay
					// hidden unless the setter assigns a new value.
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
    
		private string _deleteuser;

		[PropertyDescription(
		MaxLength = 60,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Delete User",
		Hint = "",
		Required = false,
		Scale = 0
		)]
		public virtual string DeleteUser
		{
			get
			{
				if ((bllObj != null) && (!initdeleteuser))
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
    
		private Nullable<DateTime> _deletedate;

		[PropertyDescription(
		MaxLength = 0,
		LogicalFieldType = Enums.LogicalFieldType.String,
		Label = "Delete Date",
		Hint = "",
		Required = false,
		Scale = 0
		)]
		public virtual Nullable<DateTime> DeleteDate
		{
			get
			{
				if ((bllObj != null) && (!initdeletedate))
				{
					initdeletedate = true;
					// A null DeleteDate is cached like any other value, so it cannot be told apart
					// from a date that was set to null.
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




		#region Constructors

		/// <summary>
		/// With no business object, bllObj keeps its null initializer, so every getter returns only
		/// what setters stored, or null.
		/// </summary>
		protected AccommodationApplicationModelBase() : base() { }

		/// <summary>
		/// The same object goes to the base constructor and to this class's own readonly field,
		/// which every getter here reads.
		/// </summary>
		protected AccommodationApplicationModelBase(AccommodationApplicationBLL bllObj) : base(bllObj)
		{
			// Only a constructor may assign this readonly field; after construction the source
			// object cannot be swapped.
			this.bllObj = bllObj;
		}

		#endregion

    
		/// <summary>
		/// Source for all the lazy getters; null turns every getter into a plain read of its
		/// backing field.
		/// </summary>
		protected readonly AccommodationApplicationBLL bllObj = null;
    
		#region Inits

		/// <summary>
		/// One flag per property, all starting false; a flag goes true on the first read that has a
		/// business object, or on any set.
		/// </summary>
		private bool initaccommodationapplicationid = false;
		private bool initpatientid = false;
		private bool initphonenumber = false;
		private bool initemailaddress = false;
		private bool initpreferredpronoun = false;
		private bool inittermid = false;
		private bool initsiteid = false;
		private bool initimpact1 = false;
		private bool initimpact2 = false;
		private bool initpreviousaccommodations = false;
		private bool initapplicationstatus = false;
		private bool initreviewersnote = false;
		private bool initassignedtoid = false;
		private bool initsubmitteddate = false;
		private bool initotheraccommodationsrequested = false;
		private bool initcreateuser = false;
		private bool initcreatedate = false;
		private bool initupdateuser = false;
		private bool initupdatedate = false;
		private bool initdeleteuser = false;
		private bool initdeletedate = false;
		#endregion


		/// <summary>
		/// Returns the application id as the model's unique number, or null when neither a setter
		/// nor bllObj supplied one.
		/// </summary>
		public override Nullable<int> UniqueNumber
		{
			get
			{
				// Reads through the property rather than the backing field, so the first call
				// still copies the id from bllObj.
				return AccommodationApplicationId;
			}
		}

	}
}
