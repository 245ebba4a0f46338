/*
 * Wraps an OutsideProviderBLL object as a Web API model in which each property is read from the
 * wrapped object the first time it is asked for and served from a local backing field after that.
 * Every property pairs a backing field with a bool flag under Init Flags: the getter copies from
 * bllObj only while bllObj is non-null and the flag is false, and the setter stores the value and
 * sets the flag, so an assigned value always wins over the wrapped object. With no wrapped object,
 * the properties are plain storage. UniqueNumber is answered through OutsideProviderId, so it
 * follows the same lazy path.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Represents an Outside Provider.
	/// </summary>
	public class OutsideProviderModelBase : EntityModelBase<OutsideProviderBLL>
	{
		#region Constructors
		/// <summary>
		/// With this constructor bllObj stays null, so every getter skips the copy step and returns
		/// its backing field. That field is the type's default (null for every property here) until
		/// a setter runs.
		/// </summary>
		protected OutsideProviderModelBase() { }
		/// <summary>
		/// The wrapped object goes to the base constructor and is also stored in this class's own
		/// bllObj field, which is the one all getters below read.
		/// </summary>
		protected OutsideProviderModelBase(OutsideProviderBLL bllObj) : base(bllObj) {
			// This assignment is what enables lazy loading. Without it the field keeps its null
			// initializer and every getter acts as plain storage, returning null until set.
			// Because the field is readonly, only a constructor can assign it.
			this.bllObj = bllObj;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Backing field filled either by the first read from bllObj.SpecialtyText or by the
		/// setter. It is read only after initspecialtytext is true or when bllObj is null.
		/// </summary>
		string _specialtytext;
		/// <summary>
		/// The attribute carries metadata such as label, hint, maximum length and required flag.
		/// Nothing in this class reads it or checks the value against it, so a longer string is
		/// stored as given.
		/// </summary>
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Specialty", Hint = "Provider Specialty.", Required = false, Scale = 0)]
		public virtual string SpecialtyText {
			// The flag is set before the value is copied, so the copy runs at most once per
			// instance. A later read returns the cached field even if bllObj would now give
			// something else. If reading bllObj.SpecialtyText throws, the flag is already true,
			// and later reads return the default null without trying again.
			get { if(bllObj != null && !initspecialtytext) { initspecialtytext = true; _specialtytext = bllObj.SpecialtyText; } return _specialtytext; }
			// The setter marks the property as initialized, so the getter never overwrites an
			// assigned value with the one from bllObj. For example, if bllObj.SpecialtyText is "A"
			// and the caller sets SpecialtyText to null before any read, every later read returns
			// null, not "A".
			set { _specialtytext = value; initspecialtytext = true; }
		}

		string _displayname;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Outside Provider", Hint = "Outside Provider.", Required = false, Scale = 0)]
		public virtual string DisplayName {
			// DisplayName is copied from bllObj.DisplayName as a whole. It is not built here from
			// the name parts below, so setting FirstName or LastName on this model does not change
			// it.
			get { if(bllObj != null && !initdisplayname) { initdisplayname = true; _displayname = bllObj.DisplayName; } return _displayname; }
			set { _displayname = value; initdisplayname = true; }
		}

		string _stateabbreviation;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "State", Hint = "State Abbreviation.", Required = false, Scale = 0)]
		public virtual string StateAbbreviation {
			// StateAbbreviation and StateId are cached independently, each with its own flag.
			// Assigning StateId does not update StateAbbreviation, and the reverse is also true.
			get { if(bllObj != null && !initstateabbreviation) { initstateabbreviation = true; _stateabbreviation = bllObj.StateAbbreviation; } return _stateabbreviation; }
			set { _stateabbreviation = value; initstateabbreviation = true; }
		}

		int? _outsideproviderid;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Outside Provider ID", Hint = "Unique number for an Outside Provider.", Required = false, Scale = 0)]
		public virtual int? OutsideProviderId {
			// This is the property UniqueNumber returns, so reading UniqueNumber first also
			// triggers this copy and sets initoutsideproviderid.
			get { if(bllObj != null && !initoutsideproviderid) { initoutsideproviderid = true; _outsideproviderid = bllObj.OutsideProviderId; } return _outsideproviderid; }
			set { _outsideproviderid = value; initoutsideproviderid = true;}
		}

		int? _providerspecialtyid;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Specialty", Hint = "Provider Specialty.", Required = false, Scale = 0)]
		public virtual int? ProviderSpecialtyId {
			// ProviderSpecialtyId and SpecialtyText share the label "Specialty" but are fetched
			// and cached separately. Changing one leaves the other as it was.
			get { if(bllObj != null && !initproviderspecialtyid) { initproviderspecialtyid = true; _providerspecialtyid = bllObj.ProviderSpecialtyId; } return _providerspecialtyid; }
			set { _providerspecialtyid = value; initproviderspecialtyid = true;}
		}

		string _lastname;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 40, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Last Name", Hint = "Provider Last Name", Required = false, Scale = 0)]
		public virtual string LastName {
			get { if(bllObj != null && !initlastname) { initlastname = true; _lastname = bllObj.LastName; } return _lastname; }
			set { _lastname = value; initlastname = true; }
		}

		string _firstname;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 30, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "First Name", Hint = "Provider First Name", Required = false, Scale = 0)]
		public virtual string FirstName {
			get { if(bllObj != null && !initfirstname) { initfirstname = true; _firstname = bllObj.FirstName; } return _firstname; }
			set { _firstname = value; initfirstname = true; }
		}

		string _middlename;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 20, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Middle Name", Hint = "Provider Middle Name", Required = false, Scale = 0)]
		public virtual string MiddleName {
			get { if(bllObj != null && !initmiddlename) { initmiddlename = true; _middlename = bllObj.MiddleName; } return _middlename; }
			set { _middlename = value; initmiddlename = true; }
		}

		NamePrefix? _prefix;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Prefix", Hint = "Provider Name Prefix", Required = false, Scale = 0)]
		public virtual NamePrefix? Prefix {
			// Prefix and Suffix hold nullable enum values. A null from bllObj is cached like any
			// other value and stops further reads of bllObj.Prefix.
			get { if(bllObj != null && !initprefix) { initprefix = true; _prefix = bllObj.Prefix; } return _prefix; }
			set { _prefix = value; initprefix = true;}
		}

		NameSuffix? _suffix;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Suffix", Hint = "Provider Name Suffix", Required = false, Scale = 0)]
		public virtual NameSuffix? Suffix {
			get { if(bllObj != null && !initsuffix) { initsuffix = true; _suffix = bllObj.Suffix; } return _suffix; }
			set { _suffix = value; initsuffix = true;}
		}

		string _groupname;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 50, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Group Name", Hint = "Group Name for Outside Provider if not an individual provider.", Required = false, Scale = 0)]
		public virtual string GroupName {
			// GroupName follows the same pattern. The getter does not check whether the name
			// fields are empty.
			get { if(bllObj != null && !initgroupname) { initgroupname = true; _groupname = bllObj.GroupName; } return _groupname; }
			set { _groupname = value; initgroupname = true; }
		}

		string _addressline1;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 200, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Address Line 1", Hint = "Address Line 1", Required = false, Scale = 0)]
		public virtual string AddressLine1 {
			// Each of the three address lines is copied and cached on its own. Reading
			// AddressLine1 does not load AddressLine2 or AddressLine3.
			get { if(bllObj != null && !initaddressline1) { initaddressline1 = true; _addressline1 = bllObj.AddressLine1; } return _addressline1; }
			set { _addressline1 = value; initaddressline1 = true; }
		}

		string _addressline2;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 200, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Address Line 2", Hint = "Address Line 2", Required = false, Scale = 0)]
		public virtual string AddressLine2 {
			get { if(bllObj != null && !initaddressline2) { initaddressline2 = true; _addressline2 = bllObj.AddressLine2; } return _addressline2; }
			set { _addressline2 = value; initaddressline2 = true; }
		}

		string _addressline3;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 200, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Address Line 3", Hint = "Address Line 3", Required = false, Scale = 0)]
		public virtual string AddressLine3 {
			get { if(bllObj != null && !initaddressline3) { initaddressline3 = true; _addressline3 = bllObj.AddressLine3; } return _addressline3; }
			set { _addressline3 = value; initaddressline3 = true; }
		}

		string _city;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "City", Hint = "City", Required = false, Scale = 0)]
		public virtual string City {
			get { if(bllObj != null && !initcity) { initcity = true; _city = bllObj.City; } return _city; }
			set { _city = value; initcity = true; }
		}

		int? _stateid;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "State", Hint = "State", Required = false, Scale = 0)]
		public virtual int? StateId {
			get { if(bllObj != null && !initstateid) { initstateid = true; _stateid = bllObj.StateId; } return _stateid; }
			set { _stateid = value; initstateid = true;}
		}

		string _zipcode;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.ZipCode, Label = "Zip Code", Hint = "Zip Code", Required = false, Scale = 0)]
		public virtual string ZipCode {
			// The attribute tags this field as a zip code and Phone and Fax as phone numbers. The
			// getter and setter still store the raw string unchanged.
			get { if(bllObj != null && !initzipcode) { initzipcode = true; _zipcode = bllObj.ZipCode; } return _zipcode; }
			set { _zipcode = value; initzipcode = true; }
		}

		string _phone;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 20, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.PhoneNumber, Label = "Telephone Number", Hint = "Telephone Number", Required = false, Scale = 0)]
		public virtual string Phone {
			get { if(bllObj != null && !initphone) { initphone = true; _phone = bllObj.Phone; } return _phone; }
			set { _phone = value; initphone = true; }
		}

		string _phoneext;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 20, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Telephone Extension", Hint = "Telephone Extension", Required = false, Scale = 0)]
		public virtual string PhoneExt {
			get { if(bllObj != null && !initphoneext) { initphoneext = true; _phoneext = bllObj.PhoneExt; } return _phoneext; }
			set { _phoneext = value; initphoneext = true; }
		}

		string _fax;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 20, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.PhoneNumber, Label = "Fax Number", Hint = "Fax Number", Required = false, Scale = 0)]
		public virtual string Fax {
			get { if(bllObj != null && !initfax) { initfax = true; _fax = bllObj.Fax; } return _fax; }
			set { _fax = value; initfax = true; }
		}

		string _emailaddress;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 50, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Email Address", Hint = "The Email Address of the Outside Provider.", Required = false, Scale = 0)]
		public virtual string EmailAddress {
			get { if(bllObj != null && !initemailaddress) { initemailaddress = true; _emailaddress = bllObj.EmailAddress; } return _emailaddress; }
			set { _emailaddress = value; initemailaddress = true; }
		}

		bool? _active;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 1,  LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Active", Hint = "Indicates if the Outside Provider is Active.", Required = true, Scale = 0)]
		public virtual bool? Active {
			// The attribute marks Active as required, but the property is bool?. A null taken from
			// bllObj or assigned by a caller is kept and returned as null.
			get { if(bllObj != null && !initactive) { initactive = true; _active = bllObj.Active; } return _active; }
			set { _active = value; initactive = true;}
		}

		bool? _preferred;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 1,  LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Preferred Provider", Hint = "Indicates if the Outside Provider is a Preferred Provider.", Required = true, Scale = 0)]
		public virtual bool? Preferred {
			// Preferred works like Active: it is required in its metadata but may still hold null
			// here.
			get { if(bllObj != null && !initpreferred) { initpreferred = true; _preferred = bllObj.Preferred; } return _preferred; }
			set { _preferred = value; initpreferred = true;}
		}

		string _npi;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 20, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "NPI", Hint = "Outside Provider National Provider Identifier.", Required = false, Scale = 0)]
		public virtual string Npi {
			// Npi, License, Dea and OtherIdNumber are stored as strings exactly as read or
			// assigned. No format or length check is made.
			get { if(bllObj != null && !initnpi) { initnpi = true; _npi = bllObj.Npi; } return _npi; }
			set { _npi = value; initnpi = true; }
		}

		string _license;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 20, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "License", Hint = "Outside Provider License Number.", Required = false, Scale = 0)]
		public virtual string License {
			get { if(bllObj != null && !initlicense) { initlicense = true; _license = bllObj.License; } return _license; }
			set { _license = value; initlicense = true; }
		}

		string _dea;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 20, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "DEA", Hint = "Outside Provider DEA Number.", Required = false, Scale = 0)]
		public virtual string Dea {
			get { if(bllObj != null && !initdea) { initdea = true; _dea = bllObj.Dea; } return _dea; }
			set { _dea = value; initdea = true; }
		}

		string _otheridnumber;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 20, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Other ID Number", Hint = "Other Provider ID.", Required = false, Scale = 0)]
		public virtual string OtherIdNumber {
			get { if(bllObj != null && !initotheridnumber) { initotheridnumber = true; _otheridnumber = bllObj.OtherIdNumber; } return _otheridnumber; }
			set { _otheridnumber = value; initotheridnumber = true; }
		}

		string _note;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Note", Hint = "Note", Required = false, Scale = 0)]
		public virtual string Note {
			get { if(bllObj != null && !initnote) { initnote = true; _note = bllObj.Note; } return _note; }
			set { _note = value; initnote = true; }
		}

		int? _coverpageid;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Cover Page", Hint = "The default fax cover page for the Outside Provider.", Required = false, Scale = 0)]
		public virtual int? CoverPageId {
			// CoverPageId is a nullable int taken from bllObj.CoverPageId on first read. Null
			// stays null and is not replaced by any default page.
			get { if(bllObj != null && !initcoverpageid) { initcoverpageid = true; _coverpageid = bllObj.CoverPageId; } return _coverpageid; }
			set { _coverpageid = value; initcoverpageid = true;}
		}

		string _createuser;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Create User", Hint = "", Required = false, Scale = 0)]
		public virtual string CreateUser {
			// The create, update and delete user and date fields are loaded lazily like the
			// others. A caller can overwrite them through the public setters, and the model then
			// returns the assigned value instead of bllObj's.
			get { if(bllObj != null && !initcreateuser) { initcreateuser = true; _createuser = bllObj.CreateUser; } return _createuser; }
			set { _createuser = value; initcreateuser = true; }
		}

		DateTime? _createdate;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? CreateDate {
			// DateTime? values are copied once. A later change to bllObj.CreateDate is not seen
			// after the first read of this property.
			get { if(bllObj != null && !initcreatedate) { initcreatedate = true; _createdate = bllObj.CreateDate; } return _createdate; }
			set { _createdate = value; initcreatedate = true;}
		}

		string _updateuser;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Update User", Hint = "", Required = false, Scale = 0)]
		public virtual string UpdateUser {
			get { if(bllObj != null && !initupdateuser) { initupdateuser = true; _updateuser = bllObj.UpdateUser; } return _updateuser; }
			set { _updateuser = value; initupdateuser = true; }
		}

		DateTime? _updatedate;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? UpdateDate {
			get { if(bllObj != null && !initupdatedate) { initupdatedate = true; _updatedate = bllObj.UpdateDate; } return _updatedate; }
			set { _updatedate = value; initupdatedate = true;}
		}

		string _deleteuser;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual string DeleteUser {
			get { if(bllObj != null && !initdeleteuser) { initdeleteuser = true; _deleteuser = bllObj.DeleteUser; } return _deleteuser; }
			set { _deleteuser = value; initdeleteuser = true; }
		}

		DateTime? _deletedate;
		[SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Undefined, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? DeleteDate {
			// DeleteDate is the last of the lazily loaded properties. Like each of the others, it
			// uses its own flag from the Init Flags region.
			get { if(bllObj != null && !initdeletedate) { initdeletedate = true; _deletedate = bllObj.DeleteDate; } return _deletedate; }
			set { _deletedate = value; initdeletedate = true;}
		}
		/// <summary>
		/// The wrapped business object. It is null unless the bllObj constructor supplied one, and
		/// it never changes after construction because it is readonly. Derived classes can read it
		/// but not replace it.
		/// </summary>
		protected readonly OutsideProviderBLL bllObj = null;
		#endregion Properties

		#region Init Flags
		/// <summary>
		/// Each flag starts false and turns true on the first get with a non-null bllObj or on any
		/// set, and nothing here resets it. Once true, its property never consults bllObj again for
		/// this instance.
		/// </summary>
		bool initspecialtytext = false;
		bool initdisplayname = false;
		bool initstateabbreviation = false;
		bool initoutsideproviderid = false;
		bool initproviderspecialtyid = false;
		bool initlastname = false;
		bool initfirstname = false;
		bool initmiddlename = false;
		bool initprefix = false;
		bool initsuffix = false;
		bool initgroupname = false;
		bool initaddressline1 = false;
		bool initaddressline2 = false;
		bool initaddressline3 = false;
		bool initcity = false;
		bool initstateid = false;
		bool initzipcode = false;
		bool initphone = false;
		bool initphoneext = false;
		bool initfax = false;
		bool initemailaddress = false;
		bool initactive = false;
		bool initpreferred = false;
		bool initnpi = false;
		bool initlicense = false;
		bool initdea = false;
		bool initotheridnumber = false;
		bool initnote = false;
		bool initcoverpageid = false;
		bool initcreateuser = false;
		bool initcreatedate = false;
		bool initupdateuser = false;
		bool initupdatedate = false;
		bool initdeleteuser = false;
		bool initdeletedate = false;
		#endregion Init Flags

		#region Identity Value
		/// <summary>
		/// Gets the unique number associated with this object. This is either the primary key or, if the object is not yet saved, a temporary value.
		/// </summary>
		public override int? UniqueNumber {
			// UniqueNumber depends only on OutsideProviderId, so it returns whatever that getter
			// yields. That is the wrapped object's id, an assigned value, or null when there is no
			// wrapped object and nothing was assigned.
			get { return OutsideProviderId;}
		}
		#endregion Identity Value
	}
}
