/*
 * Wraps a patient emergency contact business object in a serializable model with twenty-three
 * lazily loaded properties. These cover the contact's name, relationship, address, phones, email,
 * owning patient, priority, note and audit stamps. Every property uses the same scheme: a nullable
 * backing field, plus a flag that records whether the field is already settled. On the first get,
 * if bllObj is present, the value is copied from it and the flag is set. A set stores the value
 * and sets the flag. From then on, that property never consults bllObj. UniqueNumber forwards to
 * the contact's own ID property, so it shares that lazy load.
 */
using System;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared;
using MBLL=SelveMex.Common.BLL.Patient;

namespace EvmeTra.WebAPI.Common.Models{
	/// <summary>
	/// Derives from EntityModelBase closed over the emergency contact BLL type, and keeps its own
	/// typed reference for the property getters.
	/// </summary>
	[Serializable]
	public class PatientEmergencyContactModelBase:EntityModelBase<MBLL.PatientEmergencyContactBLL>{
		#region Initing
		/// <summary>
		/// All value fields are nullable, reference or enum types, so a property never read and
		/// never set returns null.
		/// </summary>
		private int? _patientemergencycontactid;		
		private string _lastname;		
		private string _firstname;		
		private string _middlename;		
		/// <summary>
		/// Holds the nullable EmergencyContactRelationship enum from the SelveMex.Common.BLL
		/// namespace, which is not the MBLL alias used for the wrapped type.
		/// </summary>
		private SelveMex.Common.BLL.EmergencyContactRelationship? _relationship;		
		private string _addressline1;		
		private string _addressline2;		
		private string _addressline3;		
		private string _city;		
		private int? _stateid;		
		private string _zipcode;		
		private string _phone1;		
		private string _phone2;		
		private string _emailaddress;		
		private int? _patientid;		
		private decimal? _priority;		
		private string _note;		
		private string _createuser;		
		private DateTime? _createdate;		
		private string _updateuser;		
		private DateTime? _updatedate;		
		private string _deleteuser;		
		private DateTime? _deletedate;		
		/// <summary>
		/// Readonly and assigned only in the one-argument constructor, so instances built with the
		/// parameterless constructor never load anything lazily.
		/// </summary>
		protected readonly MBLL.PatientEmergencyContactBLL bllObj;
		/// <summary>
		/// Each flag guards exactly one field above. Once true, it never returns to false, because
		/// no code here clears it.
		/// </summary>
		private bool initpatientemergencycontactid;		
		private bool initlastname;		
		private bool initfirstname;		
		private bool initmiddlename;		
		private bool initrelationship;		
		private bool initaddressline1;		
		private bool initaddressline2;		
		private bool initaddressline3;		
		private bool initcity;		
		private bool initstateid;		
		private bool initzipcode;		
		private bool initphone1;		
		private bool initphone2;		
		private bool initemailaddress;		
		private bool initpatientid;		
		private bool initpriority;		
		private bool initnote;		
		private bool initcreateuser;		
		private bool initcreatedate;		
		private bool initupdateuser;		
		private bool initupdatedate;		
		private bool initdeleteuser;		
		private bool initdeletedate;		

		/// <summary>
		/// Leaves bllObj null, so every getter returns its field as last assigned, starting from
		/// null.
		/// </summary>
		protected PatientEmergencyContactModelBase()
		{
		}
		/// <summary>
		/// Only keeps the reference; no property values are read at construction time.
		/// </summary>
		protected PatientEmergencyContactModelBase(MBLL.PatientEmergencyContactBLL bllObj): base(bllObj)
		{
			this.bllObj = bllObj; 
		}
		#endregion

		[PropertyDescription(Required = false, MaxLength = 9,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Patient Emergency Contact ID", Hint = "The Patient Emergency Contact ID.")] 
		public virtual int? PatientEmergencyContactId {
			get {
				// The null check comes first, so with no wrapped object the flag stays false and
				// the getter just returns the field.
				if(bllObj!=null&&!initpatientemergencycontactid) {
				   initpatientemergencycontactid = true;
					// Example: bllObj holds ID 42, so the first get returns 42 and caches it. Any
					// change to bllObj afterwards is not seen through this property.
					_patientemergencycontactid = bllObj.PatientEmergencyContactId;
				}
				return _patientemergencycontactid;
			}
			// Setting marks the property loaded even when the value is null, so clearing a field
			// on the model masks whatever bllObj holds.
			set {
				_patientemergencycontactid = value;
				initpatientemergencycontactid = true;
			}
		}
		
		/// <summary>
		/// Flagged Required with MaxLength 30 in its attribute. The getter itself applies neither
		/// rule and returns whatever was copied or assigned.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 30,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Last Name", Hint = "Emergency Contact Last Name.")] 
		public virtual string LastName {
			get {
				if(bllObj!=null&&!initlastname) {
				   initlastname = true;
					_lastname = bllObj.LastName;
				}
				return _lastname;
			}
			set {
				_lastname = value;
				initlastname = true;
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 30,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "First Name", Hint = "Emergency Contact First Name.")] 
		public virtual string FirstName {
			get {
				if(bllObj!=null&&!initfirstname) {
				   initfirstname = true;
					_firstname = bllObj.FirstName;
				}
				return _firstname;
			}
			set {
				_firstname = value;
				initfirstname = true;
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 30,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Middle Name", Hint = "Emergency Contact Middle Name.")] 
		public virtual string MiddleName {
			get {
				if(bllObj!=null&&!initmiddlename) {
				   initmiddlename = true;
					_middlename = bllObj.MiddleName;
				}
				return _middlename;
			}
			set {
				_middlename = value;
				initmiddlename = true;
			}
		}
		
		/// <summary>
		/// The attribute gives MaxLength 9 even though the value is an enum; the getter passes the
		/// enum through unchanged.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Relationship", Hint = "Patient Relation to Emergency Contact.")] 
		public virtual SelveMex.Common.BLL.EmergencyContactRelationship? Relationship {
			get {
				// Loading Relationship does not load any name or address field, because each
				// property has its own flag.
				if(bllObj!=null&&!initrelationship) {
				   initrelationship = true;
					_relationship = bllObj.Relationship;
				}
				return _relationship;
			}
			set {
				_relationship = value;
				initrelationship = true;
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 200,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Address 1", Hint = "Address Line 1.")] 
		public virtual string AddressLine1 {
			get {
				if(bllObj!=null&&!initaddressline1) {
				   initaddressline1 = true;
					_addressline1 = bllObj.AddressLine1;
				}
				return _addressline1;
			}
			set {
				_addressline1 = value;
				initaddressline1 = true;
			}
		}
		
		/// <summary>
		/// AddressLine1, AddressLine2 and AddressLine3 each cache separately, so mixing a set on
		/// one with a lazy read of another combines model and bllObj values.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Address 2", Hint = "Address Line 2.")] 
		public virtual string AddressLine2 {
			get {
				if(bllObj!=null&&!initaddressline2) {
				   initaddressline2 = true;
					_addressline2 = bllObj.AddressLine2;
				}
				return _addressline2;
			}
			set {
				_addressline2 = value;
				initaddressline2 = true;
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 200,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Address 3", Hint = "Address Line 3.")] 
		public virtual string AddressLine3 {
			get {
				if(bllObj!=null&&!initaddressline3) {
				   initaddressline3 = true;
					_addressline3 = bllObj.AddressLine3;
				}
				return _addressline3;
			}
			set {
				_addressline3 = value;
				initaddressline3 = true;
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 60,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "City", Hint = "City for Emergency Contact.")] 
		public virtual string City {
			get {
				if(bllObj!=null&&!initcity) {
				   initcity = true;
					_city = bllObj.City;
				}
				return _city;
			}
			set {
				_city = value;
				initcity = true;
			}
		}
		
		/// <summary>
		/// An integer key, copied lazily like the rest; nothing here resolves it to a state name.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "State", Hint = "State for Emergency Contact.")] 
		public virtual int? StateId {
			get {
				if(bllObj!=null&&!initstateid) {
				   initstateid = true;
					_stateid = bllObj.StateId;
				}
				return _stateid;
			}
			set {
				_stateid = value;
				initstateid = true;
			}
		}
		
		/// <summary>
		/// Marked with LogicalFieldType.ZipCode in the attribute; the stored string is not
		/// reformatted by this getter or setter.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9,DisplayFormat = "",LogicalFieldType = LogicalFieldType.ZipCode, Label = "Zip Code", Hint = "Zip Code for Emergency Contact.")] 
		public virtual string ZipCode {
			get {
				if(bllObj!=null&&!initzipcode) {
				   initzipcode = true;
					_zipcode = bllObj.ZipCode;
				}
				return _zipcode;
			}
			set {
				_zipcode = value;
				initzipcode = true;
			}
		}
		
		/// <summary>
		/// Phone1 and Phone2 carry LogicalFieldType.Phone and MaxLength 20 as metadata only; values
		/// are stored as given.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 20,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Phone, Label = "Phone 1", Hint = "Phone 1 for the Emergency Contact.")] 
		public virtual string Phone1 {
			get {
				if(bllObj!=null&&!initphone1) {
				   initphone1 = true;
					_phone1 = bllObj.Phone1;
				}
				return _phone1;
			}
			set {
				_phone1 = value;
				initphone1 = true;
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 20,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Phone, Label = "Phone 2", Hint = "Phone 2 for the Emergency Contact.")] 
		public virtual string Phone2 {
			get {
				if(bllObj!=null&&!initphone2) {
				   initphone2 = true;
					_phone2 = bllObj.Phone2;
				}
				return _phone2;
			}
			set {
				_phone2 = value;
				initphone2 = true;
			}
		}
		
		/// <summary>
		/// Tagged LogicalFieldType.Email; no format check is made here on get or set.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 50,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Email, Label = "Email Address", Hint = "Emergency Contact Email Address.")] 
		public virtual string EmailAddress {
			get {
				if(bllObj!=null&&!initemailaddress) {
				   initemailaddress = true;
					_emailaddress = bllObj.EmailAddress;
				}
				return _emailaddress;
			}
			set {
				_emailaddress = value;
				initemailaddress = true;
			}
		}
		
		/// <summary>
		/// Required in the attribute like LastName. A model built without a wrapped object returns
		/// null here until a caller assigns it.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Patient Id", Hint = "The Patient ID.")] 
		public virtual int? PatientId {
			get {
				if(bllObj!=null&&!initpatientid) {
				   initpatientid = true;
					_patientid = bllObj.PatientId;
				}
				return _patientid;
			}
			set {
				_patientid = value;
				initpatientid = true;
			}
		}
		
		/// <summary>
		/// A nullable decimal with MaxLength 5 and Scale 2 in the attribute. The getter does no
		/// rounding, so an assigned 1.234 is returned as 1.234.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 5, Scale = 2,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Priority", Hint = "The Priority of the Patient Emergency Contact. The Contacts with the lower priority assigned will be displayed first.")] 
		public virtual decimal? Priority {
			get {
				// Read from bllObj.Priority on first access only. Later changes on bllObj do not
				// reorder anything built from this value.
				if(bllObj!=null&&!initpriority) {
				   initpriority = true;
					_priority = bllObj.Priority;
				}
				return _priority;
			}
			set {
				_priority = value;
				initpriority = true;
			}
		}
		
		/// <summary>
		/// Note is another independent field; reading or setting it leaves every other flag
		/// untouched.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Note", Hint = "General Note.")] 
		public virtual string Note {
			get {
				if(bllObj!=null&&!initnote) {
				   initnote = true;
					_note = bllObj.Note;
				}
				return _note;
			}
			set {
				_note = value;
				initnote = true;
			}
		}
		
		/// <summary>
		/// The audit fields can be read from bllObj or overwritten on the model; no code here
		/// stamps them automatically.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Create User", Hint = "")] 
		public virtual string CreateUser {
			get {
				if(bllObj!=null&&!initcreateuser) {
				   initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}
				return _createuser;
			}
			set {
				_createuser = value;
				initcreateuser = true;
			}
		}
		
		/// <summary>
		/// CreateDate, UpdateDate and DeleteDate carry no MaxLength in their attributes, unlike the
		/// matching user-name fields, which give 60.
		/// </summary>
		[PropertyDescription(Required = false,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Create Date", Hint = "")] 
		public virtual DateTime? CreateDate {
			get {
				if(bllObj!=null&&!initcreatedate) {
				   initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}
				return _createdate;
			}
			set {
				_createdate = value;
				initcreatedate = true;
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 60,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Update User", Hint = "")] 
		public virtual string UpdateUser {
			get {
				if(bllObj!=null&&!initupdateuser) {
				   initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				return _updateuser;
			}
			set {
				_updateuser = value;
				initupdateuser = true;
			}
		}
		
		[PropertyDescription(Required = false,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Update Date", Hint = "")] 
		public virtual DateTime? UpdateDate {
			get {
				if(bllObj!=null&&!initupdatedate) {
				   initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				return _updatedate;
			}
			set {
				_updatedate = value;
				initupdatedate = true;
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 60,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Delete User", Hint = "")] 
		public virtual string DeleteUser {
			get {
				if(bllObj!=null&&!initdeleteuser) {
				   initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser;
			}
			set {
				_deleteuser = value;
				initdeleteuser = true;
			}
		}
		
		/// <summary>
		/// DeleteDate is loaded like any other field; this model does not treat a non-null value as
		/// hiding the record.
		/// </summary>
		[PropertyDescription(Required = false,DisplayFormat = "",LogicalFieldType = LogicalFieldType.Default, Label = "Delete Date", Hint = "")] 
		public virtual DateTime? DeleteDate {
			get {
				if(bllObj!=null&&!initdeletedate) {
				   initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}
				return _deletedate;
			}
			set {
				_deletedate = value;
				initdeletedate = true;
			}
		}
		
		/// <summary>
		/// Reads through the PatientEmergencyContactId getter, so its first access may copy the ID
		/// from bllObj and fix it for the model's lifetime.
		/// </summary>
		public override int? UniqueNumber => PatientEmergencyContactId;
	}
}
