/*
 * Wraps an OutsidePharmacyBLL object in a model whose properties each copy one value from that
 * object the first time they are read and then serve that copy. Every property pairs a private
 * backing field with a private init flag. The getter reads the wrapped object only while bllObj is
 * non-null and the flag is still false. The setter stores its value locally and raises the flag,
 * and no line here writes back to bllObj. Build it with a BLL object to get loaded values, or
 * without one to get a model whose properties read as null until assigned; UniqueNumber goes
 * through the same lazy path via OutsidePharmacyId.
 */
using System;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Lookup;


namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Both constructors are protected, so an instance only comes from a derived class. The generic
	/// argument ties the base class to the same OutsidePharmacyBLL type the getters load from.
	/// </summary>
	public class OutsidePharmacyModelBase : EntityModelBase<OutsidePharmacyBLL>
	{

		#region Private Vars Section

		/// <summary>
		/// Each backing field holds this model's own copy of one value. On its own, a null here
		/// cannot tell "never loaded" from "loaded as null" or "assigned null", which is why every
		/// field has a matching init flag below.
		/// </summary>
		private string _statename;
		private string _types;
		private System.Nullable<int> _stateid;
		private System.Nullable<int> _outsidepharmacyid;
		private string _ncpdpid;
		private string _storenumber;
		private string _name;
		private string _addressline1;
		private string _addressline2;
		private string _addressline3;
		private string _city;
		private string _zip;
		private string _telephonenumber;
		private string _telephoneext;
		private System.Nullable<bool> _telephonenumberhassms;
		private string _faxnumber;
		private string _faxextension;
		private System.Nullable<bool> _faxsupportssms;
		private string _email;
		private System.Nullable<bool> _active;
		private string _alternatephonenumbers;
		private System.Nullable<System.DateTime> _activestartdate;
		private System.Nullable<System.DateTime> _activeenddate;
		private string _partneraccount;
		private System.Nullable<System.DateTime> _lastmodifieddate;
		private string _crossstreet;
		private string _recordchange;
		private System.Nullable<int> _oldservicelevel;
		private string _textservicelevel;
		private string _textservicelevelchange;
		private string _version;
		private string _npi;
		private string _specialtytype1;
		private string _specialtytype2;
		private string _specialtytype3;
		private string _specialtytype4;
		private string _fileid;
		private string _statelicensenumber;
		private string _medicarenumber;
		private string _medicaidnumber;
		private string _pponumber;
		private string _payerid;
		private string _binlocationnumber;
		private string _deanumber;
		private string _hin;
		private string _secondarycoverage;
		private string _naiccode;
		private string _promotionnumber;
		private string _socialsecurity;
		private string _priorauthorization;
		private string _mutuallydefined;
		private System.Nullable<OutsidePharmacySource> _source;
		private System.Nullable<bool> _favorite;
		private string _countrycode;
		private string _servicelevels;
		private string _directoryspecialtyname;
		private string _replacedncpdpid;
		private string _upin;
		private string _facilityid;
		private string _organizationtype;
		private string _organizationid;
		private string _parentorganizationid;
		private string _latitude;
		private string _longitude;
		private string _precise;
		private System.Nullable<int> _coverpageid;
		private string _createuser;
		private System.Nullable<System.DateTime> _createdate;
		private string _updateuser;
		private System.Nullable<System.DateTime> _updatedate;
		private string _deleteuser;
		private System.Nullable<System.DateTime> _deletedate;

		#endregion

		#region Protected Vars

		/// <summary>
		/// The single source the getters load from. It is assigned only by the constructor that
		/// takes a BLL object, and readonly, so it cannot be swapped or filled in later. When it is
		/// null, every getter skips loading and returns whatever its backing field already holds.
		/// </summary>
		protected readonly OutsidePharmacyBLL bllObj;

		#endregion

		#region Init Vars

		/// <summary>
		/// One flag per property, all starting false. A flag turns true on the first read that
		/// finds bllObj non-null, or on any assignment, and nothing in this class sets one back to
		/// false. From then on that property's value lives only in its backing field.
		/// </summary>
		private bool initstatename = false;
		private bool inittypes = false;
		private bool initstateid = false;
		private bool initoutsidepharmacyid = false;
		private bool initncpdpid = false;
		private bool initstorenumber = false;
		private bool initname = false;
		private bool initaddressline1 = false;
		private bool initaddressline2 = false;
		private bool initaddressline3 = false;
		private bool initcity = false;
		private bool initzip = false;
		private bool inittelephonenumber = false;
		private bool inittelephoneext = false;
		private bool inittelephonenumberhassms = false;
		private bool initfaxnumber = false;
		private bool initfaxextension = false;
		private bool initfaxsupportssms = false;
		private bool initemail = false;
		private bool initactive = false;
		private bool initalternatephonenumbers = false;
		private bool initactivestartdate = false;
		private bool initactiveenddate = false;
		private bool initpartneraccount = false;
		private bool initlastmodifieddate = false;
		private bool initcrossstreet = false;
		private bool initrecordchange = false;
		private bool initoldservicelevel = false;
		private bool inittextservicelevel = false;
		private bool inittextservicelevelchange = false;
		private bool initversion = false;
		private bool initnpi = false;
		private bool initspecialtytype1 = false;
		private bool initspecialtytype2 = false;
		private bool initspecialtytype3 = false;
		private bool initspecialtytype4 = false;
		private bool initfileid = false;
		private bool initstatelicensenumber = false;
		private bool initmedicarenumber = false;
		private bool initmedicaidnumber = false;
		private bool initpponumber = false;
		private bool initpayerid = false;
		private bool initbinlocationnumber = false;
		private bool initdeanumber = false;
		private bool inithin = false;
		private bool initsecondarycoverage = false;
		private bool initnaiccode = false;
		private bool initpromotionnumber = false;
		private bool initsocialsecurity = false;
		private bool initpriorauthorization = false;
		private bool initmutuallydefined = false;
		private bool initsource = false;
		private bool initfavorite = false;
		private bool initcountrycode = false;
		private bool initservicelevels = false;
		private bool initdirectoryspecialtyname = false;
		private bool initreplacedncpdpid = false;
		private bool initupin = false;
		private bool initfacilityid = false;
		private bool initorganizationtype = false;
		private bool initorganizationid = false;
		private bool initparentorganizationid = false;
		private bool initlatitude = false;
		private bool initlongitude = false;
		private bool initprecise = false;
		private bool initcoverpageid = false;
		private bool initcreateuser = false;
		private bool initcreatedate = false;
		private bool initupdateuser = false;
		private bool initupdatedate = false;
		private bool initdeleteuser = false;
		private bool initdeletedate = false;
		#endregion

		#region Constructors

		/// <summary>
		/// Leaves bllObj null for the life of the instance, because a readonly field can only be
		/// set in this class's constructors. Such a model only ever returns values given through
		/// setters, and unset properties read as null.
		/// </summary>
		protected OutsidePharmacyModelBase()
		{
		}

		/// <summary>
		/// Gives the same object to the base class and keeps a reference for lazy loading. If null
		/// is passed, every getter stays in the unloaded state and returns null until its property
		/// is assigned.
		/// </summary>
		protected OutsidePharmacyModelBase(OutsidePharmacyBLL bllObj)
			: base(bllObj)
		{
			// Without this assignment the getters would see a null field and never load anything,
			// even though the base class received the object.
			this.bllObj = bllObj; 
		}

		#endregion

		/// <summary>
		/// StateName and StateId carry the same Label but are independent: one is text and the
		/// other a number, each with its own field and flag. Assigning one leaves the other
		/// returning whatever the wrapped object held when it was first read.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.General, Label = @"State", Hint = @"The State where the Outside Pharmacy is located.", Required = false, Scale = 0)]
		public virtual string StateName
		{
			get
			{ 
				// Loads at most once per instance. Example: the wrapped object's StateName is "A",
				// so the first read finds the flag false, raises it, copies "A" and returns it. If
				// the wrapped object later changes to "B", reads still return "A", because the
				// raised flag now skips this block.
				if (bllObj != null && !initstatename)
				{
					// The flag is raised before the copy. If reading bllObj.StateName throws, the
					// flag is already true and the field keeps its earlier value (null on a fresh
					// instance). Later reads then return that value without asking the wrapped
					// object again.
					initstatename = true;
					_statename = bllObj.StateName;
				}
				// With a null bllObj this returns the field untouched and leaves the flag false,
				// so the property keeps reading null until something is assigned.
				return _statename;
			}
			
			// Any assignment, including null, raises the flag, so later reads never fall back to
			// the wrapped object. Example: after StateName = null, reads return null even if the
			// wrapped object holds a name. The value stays in this model and is not copied into
			// bllObj.
			set
			{
				_statename = value;
				initstatename = true;
			}
		}
		
		/// <summary>
		/// The Label says Specialty while the property is Types. The value is whatever string
		/// bllObj.Types returns, kept as one string without being split or parsed here.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.General, Label = @"Specialty", Hint = @"The Dradara Specialty associated with the Outside Pharmacy.", Required = false, Scale = 0)]
		public virtual string Types
		{
			get
			{ 
				if (bllObj != null && !inittypes)
				{
					inittypes = true;
					_types = bllObj.Types;
				}
				return _types;
			}
			
			set
			{
				_types = value;
				inittypes = true;
			}
		}
		
		/// <summary>
		/// Nullable, so a missing state comes back as null rather than zero, and the cached copy
		/// keeps that difference.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.General, Label = @"State", Hint = @"The state where the Outside Pharmacy is located.", Required = false, Scale = 0)]
		public virtual Nullable<int> StateId
		{
			get
			{ 
				if (bllObj != null && !initstateid)
				{
					initstateid = true;
					_stateid = bllObj.StateId;
				}
				return _stateid;
			}
			
			set
			{
				_stateid = value;
				initstateid = true;
			}
		}
		
		/// <summary>
		/// UniqueNumber at the end of the class returns this property, so the first call to
		/// UniqueNumber also performs this one-time load. Assigning here changes what UniqueNumber
		/// reports. On a model built without a BLL object the id stays null until it is set.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.General, Label = @"Outside Pharmacy ID", Hint = @"The unique number of the Outside Pharmacy.", Required = false, Scale = 0)]
		public virtual Nullable<int> OutsidePharmacyId
		{
			get
			{ 
				if (bllObj != null && !initoutsidepharmacyid)
				{
					initoutsidepharmacyid = true;
					_outsidepharmacyid = bllObj.OutsidePharmacyId;
				}
				return _outsidepharmacyid;
			}
			
			set
			{
				_outsidepharmacyid = value;
				initoutsidepharmacyid = true;
			}
		}
		
		/// <summary>
		/// Independent of ReplacedNcpdpid further down. Assigning a new value here does not move
		/// the previous one into that property, and nothing in this model makes that move.
		/// </summary>
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"NCPDPID", Hint = @"The Pharmacy NCPDPID Number.", Required = false, Scale = 0)]
		public virtual string Ncpdpid
		{
			get
			{ 
				if (bllObj != null && !initncpdpid)
				{
					initncpdpid = true;
					_ncpdpid = bllObj.Ncpdpid;
				}
				return _ncpdpid;
			}
			
			set
			{
				_ncpdpid = value;
				initncpdpid = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Store Number", Hint = @"The Pharmacy Store Number.", Required = false, Scale = 0)]
		public virtual string StoreNumber
		{
			get
			{ 
				if (bllObj != null && !initstorenumber)
				{
					initstorenumber = true;
					_storenumber = bllObj.StoreNumber;
				}
				return _storenumber;
			}
			
			set
			{
				_storenumber = value;
				initstorenumber = true;
			}
		}
		
		/// <summary>
		/// Marked Required in its metadata, but neither accessor checks this. A null or empty
		/// assignment is stored and returned as is, and on a model without a BLL object Name reads
		/// null until set.
		/// </summary>
		[PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.General, Label = @"Name", Hint = @"The name of the Outside Pharmacy.", Required = true, Scale = 0)]
		public virtual string Name
		{
			get
			{ 
				if (bllObj != null && !initname)
				{
					initname = true;
					_name = bllObj.Name;
				}
				return _name;
			}
			
			set
			{
				_name = value;
				initname = true;
			}
		}
		
		[PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.General, Label = @"Address Line 1", Hint = @"The first line of the Outside Pharmacy Address.", Required = false, Scale = 0)]
		public virtual string AddressLine1
		{
			get
			{ 
				if (bllObj != null && !initaddressline1)
				{
					initaddressline1 = true;
					_addressline1 = bllObj.AddressLine1;
				}
				return _addressline1;
			}
			
			set
			{
				_addressline1 = value;
				initaddressline1 = true;
			}
		}
		
		[PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.General, Label = @"Address Line 2", Hint = @"The second line of the Outside Pharmacy Address.", Required = false, Scale = 0)]
		public virtual string AddressLine2
		{
			get
			{ 
				if (bllObj != null && !initaddressline2)
				{
					initaddressline2 = true;
					_addressline2 = bllObj.AddressLine2;
				}
				return _addressline2;
			}
			
			set
			{
				_addressline2 = value;
				initaddressline2 = true;
			}
		}
		
		[PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.General, Label = @"Address Line 3", Hint = @"The third line of the Outside Pharmacy Address.", Required = false, Scale = 0)]
		public virtual string AddressLine3
		{
			get
			{ 
				if (bllObj != null && !initaddressline3)
				{
					initaddressline3 = true;
					_addressline3 = bllObj.AddressLine3;
				}
				return _addressline3;
			}
			
			set
			{
				_addressline3 = value;
				initaddressline3 = true;
			}
		}
		
		[PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.General, Label = @"City", Hint = @"The city where the Outside Pharmacy is located.", Required = false, Scale = 0)]
		public virtual string City
		{
			get
			{ 
				if (bllObj != null && !initcity)
				{
					initcity = true;
					_city = bllObj.City;
				}
				return _city;
			}
			
			set
			{
				_city = value;
				initcity = true;
			}
		}
		
		/// <summary>
		/// Tagged ZipCode in the metadata, but held as a string with no format check in the
		/// accessors. Because it is never converted to a number, leading zeros are kept.
		/// </summary>
		[PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.ZipCode, Label = @"Zip Code", Hint = @"The Zip Code for the Outside Pharmacy.", Required = false, Scale = 0)]
		public virtual string Zip
		{
			get
			{ 
				if (bllObj != null && !initzip)
				{
					initzip = true;
					_zip = bllObj.Zip;
				}
				return _zip;
			}
			
			set
			{
				_zip = value;
				initzip = true;
			}
		}
		
		/// <summary>
		/// TelephoneNumber, TelephoneExt and TelephoneNumberHasSms load and cache one by one.
		/// Reading the number does not load the extension or the SMS flag, and each is taken from
		/// bllObj at the time of its own first read.
		/// </summary>
		[PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.TelephoneNumber, Label = @"Telephone Number", Hint = @"The telephone number of the Outside Pharmacy.", Required = false, Scale = 0)]
		public virtual string TelephoneNumber
		{
			get
			{ 
				if (bllObj != null && !inittelephonenumber)
				{
					inittelephonenumber = true;
					_telephonenumber = bllObj.TelephoneNumber;
				}
				return _telephonenumber;
			}
			
			set
			{
				_telephonenumber = value;
				inittelephonenumber = true;
			}
		}
		
		[PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.General, Label = @"Telephone Ext", Hint = @"The telephone number extension of the Outside Pharmacy.", Required = false, Scale = 0)]
		public virtual string TelephoneExt
		{
			get
			{ 
				if (bllObj != null && !inittelephoneext)
				{
					inittelephoneext = true;
					_telephoneext = bllObj.TelephoneExt;
				}
				return _telephoneext;
			}
			
			set
			{
				_telephoneext = value;
				inittelephoneext = true;
			}
		}
		
		/// <summary>
		/// A nullable bool keeps three states: true, false and null. Null is also what a model
		/// without a BLL object returns, so callers who treat null as false lose the difference
		/// between "no SMS" and "unknown".
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.General, Label = @"Telephone Number Supports SMS", Hint = @"Indicates if the Telephone Number supports SMS.", Required = false, Scale = 0)]
		public virtual Nullable<bool> TelephoneNumberHasSms
		{
			get
			{ 
				if (bllObj != null && !inittelephonenumberhassms)
				{
					inittelephonenumberhassms = true;
					_telephonenumberhassms = bllObj.TelephoneNumberHasSms;
				}
				return _telephonenumberhassms;
			}
			
			set
			{
				_telephonenumberhassms = value;
				inittelephonenumberhassms = true;
			}
		}
		
		[PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.TelephoneNumber, Label = @"Fax Number", Hint = @"The fax number of the Outside Pharmacy.", Required = false, Scale = 0)]
		public virtual string FaxNumber
		{
			get
			{ 
				if (bllObj != null && !initfaxnumber)
				{
					initfaxnumber = true;
					_faxnumber = bllObj.FaxNumber;
				}
				return _faxnumber;
			}
			
			set
			{
				_faxnumber = value;
				initfaxnumber = true;
			}
		}
		
		/// <summary>
		/// Its metadata length (8) is shorter than TelephoneExt's (20). The accessors check neither
		/// length, so a longer value is accepted and returned as given.
		/// </summary>
		[PropertyDescription(MaxLength = 8, LogicalFieldType = LogicalFieldType.General, Label = @"Fax Extension", Hint = @"The Fax Number Extension for the Outside Pharmacy.", Required = false, Scale = 0)]
		public virtual string FaxExtension
		{
			get
			{ 
				if (bllObj != null && !initfaxextension)
				{
					initfaxextension = true;
					_faxextension = bllObj.FaxExtension;
				}
				return _faxextension;
			}
			
			set
			{
				_faxextension = value;
				initfaxextension = true;
			}
		}
		
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.General, Label = @"Fax Number Supports SMS", Hint = @"Indicates if the Fax Number supports SMS.", Required = false, Scale = 0)]
		public virtual Nullable<bool> FaxSupportsSms
		{
			get
			{ 
				if (bllObj != null && !initfaxsupportssms)
				{
					initfaxsupportssms = true;
					_faxsupportssms = bllObj.FaxSupportsSms;
				}
				return _faxsupportssms;
			}
			
			set
			{
				_faxsupportssms = value;
				initfaxsupportssms = true;
			}
		}
		
		/// <summary>
		/// Tagged Email in the metadata, but kept as a raw string. These accessors do not validate
		/// it as an address.
		/// </summary>
		[PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.Email, Label = @"Email", Hint = @"The email address of the Outside Pharmacy.", Required = false, Scale = 0)]
		public virtual string Email
		{
			get
			{ 
				if (bllObj != null && !initemail)
				{
					initemail = true;
					_email = bllObj.Email;
				}
				return _email;
			}
			
			set
			{
				_email = value;
				initemail = true;
			}
		}
		
		/// <summary>
		/// Required in the metadata but nullable in type, so it can read null, for example on a
		/// model built with the parameterless constructor before assignment. It is not worked out
		/// from ActiveStartDate or ActiveEndDate; each of the three loads on its own.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.General, Label = @"Active", Hint = @"Indicates if the Outside Pharmacy entry is active or inactive.", Required = true, Scale = 0)]
		public virtual Nullable<bool> Active
		{
			get
			{ 
				if (bllObj != null && !initactive)
				{
					initactive = true;
					_active = bllObj.Active;
				}
				return _active;
			}
			
			set
			{
				_active = value;
				initactive = true;
			}
		}
		
		[PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.General, Label = @"Alternate Phone Numbers", Hint = @"The Alternate Phone Numbers for the Pharmacy.", Required = false, Scale = 0)]
		public virtual string AlternatePhoneNumbers
		{
			get
			{ 
				if (bllObj != null && !initalternatephonenumbers)
				{
					initalternatephonenumbers = true;
					_alternatephonenumbers = bllObj.AlternatePhoneNumbers;
				}
				return _alternatephonenumbers;
			}
			
			set
			{
				_alternatephonenumbers = value;
				initalternatephonenumbers = true;
			}
		}
		
		/// <summary>
		/// The date is cached exactly as bllObj returns it, with no change to its kind or time
		/// zone. Checking it against ActiveEndDate is left to callers.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.General, Label = @"Active Start Date", Hint = @"The Active Start Date for the Pharmacy.", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> ActiveStartDate
		{
			get
			{ 
				if (bllObj != null && !initactivestartdate)
				{
					initactivestartdate = true;
					_activestartdate = bllObj.ActiveStartDate;
				}
				return _activestartdate;
			}
			
			set
			{
				_activestartdate = value;
				initactivestartdate = true;
			}
		}
		
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.General, Label = @"Active End Date", Hint = @"The Active End Date for the Pharmacy.", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> ActiveEndDate
		{
			get
			{ 
				if (bllObj != null && !initactiveenddate)
				{
					initactiveenddate = true;
					_activeenddate = bllObj.ActiveEndDate;
				}
				return _activeenddate;
			}
			
			set
			{
				_activeenddate = value;
				initactiveenddate = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Partner Account", Hint = @"The Dradara account name of the pharmacy network participant.", Required = false, Scale = 0)]
		public virtual string PartnerAccount
		{
			get
			{ 
				if (bllObj != null && !initpartneraccount)
				{
					initpartneraccount = true;
					_partneraccount = bllObj.PartnerAccount;
				}
				return _partneraccount;
			}
			
			set
			{
				_partneraccount = value;
				initpartneraccount = true;
			}
		}
		
		/// <summary>
		/// Separate from UpdateDate near the end of the class. Neither one changes when other
		/// properties of this model are assigned, since every setter touches only its own field and
		/// flag.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.General, Label = @"Last Modified Date", Hint = @"The date the Pharmacy information was last modified by Dradara.", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> LastModifiedDate
		{
			get
			{ 
				if (bllObj != null && !initlastmodifieddate)
				{
					initlastmodifieddate = true;
					_lastmodifieddate = bllObj.LastModifiedDate;
				}
				return _lastmodifieddate;
			}
			
			set
			{
				_lastmodifieddate = value;
				initlastmodifieddate = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Cross Street", Hint = @"The Pharmacy Cross Street.", Required = false, Scale = 0)]
		public virtual string CrossStreet
		{
			get
			{ 
				if (bllObj != null && !initcrossstreet)
				{
					initcrossstreet = true;
					_crossstreet = bllObj.CrossStreet;
				}
				return _crossstreet;
			}
			
			set
			{
				_crossstreet = value;
				initcrossstreet = true;
			}
		}
		
		/// <summary>
		/// Stored as a plain string. The accessors do not limit it to any set of codes, so whatever
		/// bllObj returns or a caller assigns is kept.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.General, Label = @"Record Change", Hint = @"Indicates if the record is New, Updated or Deactivated.", Required = false, Scale = 0)]
		public virtual string RecordChange
		{
			get
			{ 
				if (bllObj != null && !initrecordchange)
				{
					initrecordchange = true;
					_recordchange = bllObj.RecordChange;
				}
				return _recordchange;
			}
			
			set
			{
				_recordchange = value;
				initrecordchange = true;
			}
		}
		
		/// <summary>
		/// A number, while TextServiceLevel, TextServiceLevelChange and ServiceLevels are strings.
		/// This class converts none of them into another, and setting one leaves the others
		/// unchanged.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.General, Label = @"Old Service Level", Hint = @"The Previous Service Level for the Pharmacy.", Required = false, Scale = 0)]
		public virtual Nullable<int> OldServiceLevel
		{
			get
			{ 
				if (bllObj != null && !initoldservicelevel)
				{
					initoldservicelevel = true;
					_oldservicelevel = bllObj.OldServiceLevel;
				}
				return _oldservicelevel;
			}
			
			set
			{
				_oldservicelevel = value;
				initoldservicelevel = true;
			}
		}
		
		[PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.General, Label = @"Text Service Level", Hint = @"The text value of the Service Level.", Required = false, Scale = 0)]
		public virtual string TextServiceLevel
		{
			get
			{ 
				if (bllObj != null && !inittextservicelevel)
				{
					inittextservicelevel = true;
					_textservicelevel = bllObj.TextServiceLevel;
				}
				return _textservicelevel;
			}
			
			set
			{
				_textservicelevel = value;
				inittextservicelevel = true;
			}
		}
		
		[PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.General, Label = @"Text Service Level Change", Hint = @"The text value of the service level prior to change.", Required = false, Scale = 0)]
		public virtual string TextServiceLevelChange
		{
			get
			{ 
				if (bllObj != null && !inittextservicelevelchange)
				{
					inittextservicelevelchange = true;
					_textservicelevelchange = bllObj.TextServiceLevelChange;
				}
				return _textservicelevelchange;
			}
			
			set
			{
				_textservicelevelchange = value;
				inittextservicelevelchange = true;
			}
		}
		
		[PropertyDescription(MaxLength = 15, LogicalFieldType = LogicalFieldType.General, Label = @"Version", Hint = @"The Version of the Dradara Pharmacy Download.", Required = false, Scale = 0)]
		public virtual string Version
		{
			get
			{ 
				if (bllObj != null && !initversion)
				{
					initversion = true;
					_version = bllObj.Version;
				}
				return _version;
			}
			
			set
			{
				_version = value;
				initversion = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"NPI", Hint = @"The Pharmacy National Provider Identifier.", Required = false, Scale = 0)]
		public virtual string Npi
		{
			get
			{ 
				if (bllObj != null && !initnpi)
				{
					initnpi = true;
					_npi = bllObj.Npi;
				}
				return _npi;
			}
			
			set
			{
				_npi = value;
				initnpi = true;
			}
		}
		
		/// <summary>
		/// The four specialty slots are independent and load lazily. A slot read for the first time
		/// long after the others reflects bllObj as it is at that later moment, so one model can
		/// hold values taken from the wrapped object at different times.
		/// </summary>
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Specialty Type1", Hint = @"The Specialty Type 1 for the pharmacy e.g. Mail Order or Retail.", Required = false, Scale = 0)]
		public virtual string SpecialtyType1
		{
			get
			{ 
				if (bllObj != null && !initspecialtytype1)
				{
					initspecialtytype1 = true;
					_specialtytype1 = bllObj.SpecialtyType1;
				}
				return _specialtytype1;
			}
			
			set
			{
				_specialtytype1 = value;
				initspecialtytype1 = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Specialty Type2", Hint = @"The Specialty Type 2 for the pharmacy e.g. Mail Order or Retail.", Required = false, Scale = 0)]
		public virtual string SpecialtyType2
		{
			get
			{ 
				if (bllObj != null && !initspecialtytype2)
				{
					initspecialtytype2 = true;
					_specialtytype2 = bllObj.SpecialtyType2;
				}
				return _specialtytype2;
			}
			
			set
			{
				_specialtytype2 = value;
				initspecialtytype2 = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Specialty Type3", Hint = @"The Specialty Type 3 for the pharmacy e.g. Mail Order or Retail.", Required = false, Scale = 0)]
		public virtual string SpecialtyType3
		{
			get
			{ 
				if (bllObj != null && !initspecialtytype3)
				{
					initspecialtytype3 = true;
					_specialtytype3 = bllObj.SpecialtyType3;
				}
				return _specialtytype3;
			}
			
			set
			{
				_specialtytype3 = value;
				initspecialtytype3 = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Specialty Type4", Hint = @"The Specialty Type 4 for the pharmacy e.g. Mail Order or Retail.", Required = false, Scale = 0)]
		public virtual string SpecialtyType4
		{
			get
			{ 
				if (bllObj != null && !initspecialtytype4)
				{
					initspecialtytype4 = true;
					_specialtytype4 = bllObj.SpecialtyType4;
				}
				return _specialtytype4;
			}
			
			set
			{
				_specialtytype4 = value;
				initspecialtytype4 = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"File ID", Hint = @"The pharmacy File Id.", Required = false, Scale = 0)]
		public virtual string FileId
		{
			get
			{ 
				if (bllObj != null && !initfileid)
				{
					initfileid = true;
					_fileid = bllObj.FileId;
				}
				return _fileid;
			}
			
			set
			{
				_fileid = value;
				initfileid = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"State License Number", Hint = @"The Pharmacy State License Number.", Required = false, Scale = 0)]
		public virtual string StateLicenseNumber
		{
			get
			{ 
				if (bllObj != null && !initstatelicensenumber)
				{
					initstatelicensenumber = true;
					_statelicensenumber = bllObj.StateLicenseNumber;
				}
				return _statelicensenumber;
			}
			
			set
			{
				_statelicensenumber = value;
				initstatelicensenumber = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Medicare Number", Hint = @"The Pharmacy Medicare Number.", Required = false, Scale = 0)]
		public virtual string MedicareNumber
		{
			get
			{ 
				if (bllObj != null && !initmedicarenumber)
				{
					initmedicarenumber = true;
					_medicarenumber = bllObj.MedicareNumber;
				}
				return _medicarenumber;
			}
			
			set
			{
				_medicarenumber = value;
				initmedicarenumber = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Medicaid Number", Hint = @"The Pharmacy Medicaid Number.", Required = false, Scale = 0)]
		public virtual string MedicaidNumber
		{
			get
			{ 
				if (bllObj != null && !initmedicaidnumber)
				{
					initmedicaidnumber = true;
					_medicaidnumber = bllObj.MedicaidNumber;
				}
				return _medicaidnumber;
			}
			
			set
			{
				_medicaidnumber = value;
				initmedicaidnumber = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"PPO Number", Hint = @"The Pharmacy PPO Number.", Required = false, Scale = 0)]
		public virtual string PpoNumber
		{
			get
			{ 
				if (bllObj != null && !initpponumber)
				{
					initpponumber = true;
					_pponumber = bllObj.PpoNumber;
				}
				return _pponumber;
			}
			
			set
			{
				_pponumber = value;
				initpponumber = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Payer ID", Hint = @"The Pharmacy Payer Id.", Required = false, Scale = 0)]
		public virtual string PayerId
		{
			get
			{ 
				if (bllObj != null && !initpayerid)
				{
					initpayerid = true;
					_payerid = bllObj.PayerId;
				}
				return _payerid;
			}
			
			set
			{
				_payerid = value;
				initpayerid = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"BIN Location Number", Hint = @"The Pharmacy BIN Location Number.", Required = false, Scale = 0)]
		public virtual string BinLocationNumber
		{
			get
			{ 
				if (bllObj != null && !initbinlocationnumber)
				{
					initbinlocationnumber = true;
					_binlocationnumber = bllObj.BinLocationNumber;
				}
				return _binlocationnumber;
			}
			
			set
			{
				_binlocationnumber = value;
				initbinlocationnumber = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"DEA Number", Hint = @"The Pharmacy DEA Number.", Required = false, Scale = 0)]
		public virtual string DeaNumber
		{
			get
			{ 
				if (bllObj != null && !initdeanumber)
				{
					initdeanumber = true;
					_deanumber = bllObj.DeaNumber;
				}
				return _deanumber;
			}
			
			set
			{
				_deanumber = value;
				initdeanumber = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"HIN", Hint = @"The Pharmacy HIN Number.", Required = false, Scale = 0)]
		public virtual string Hin
		{
			get
			{ 
				if (bllObj != null && !inithin)
				{
					inithin = true;
					_hin = bllObj.Hin;
				}
				return _hin;
			}
			
			set
			{
				_hin = value;
				inithin = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Secondary Coverage", Hint = @"The Pharmacy Secondary Coverage Id.", Required = false, Scale = 0)]
		public virtual string SecondaryCoverage
		{
			get
			{ 
				if (bllObj != null && !initsecondarycoverage)
				{
					initsecondarycoverage = true;
					_secondarycoverage = bllObj.SecondaryCoverage;
				}
				return _secondarycoverage;
			}
			
			set
			{
				_secondarycoverage = value;
				initsecondarycoverage = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"NAIC Code", Hint = @"The Pharmacy NAIC Code.", Required = false, Scale = 0)]
		public virtual string NaicCode
		{
			get
			{ 
				if (bllObj != null && !initnaiccode)
				{
					initnaiccode = true;
					_naiccode = bllObj.NaicCode;
				}
				return _naiccode;
			}
			
			set
			{
				_naiccode = value;
				initnaiccode = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Promotion Number", Hint = @"The Pharmacy Promotion Number.", Required = false, Scale = 0)]
		public virtual string PromotionNumber
		{
			get
			{ 
				if (bllObj != null && !initpromotionnumber)
				{
					initpromotionnumber = true;
					_promotionnumber = bllObj.PromotionNumber;
				}
				return _promotionnumber;
			}
			
			set
			{
				_promotionnumber = value;
				initpromotionnumber = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Social Security", Hint = @"The Pharmacy Social Security Number.", Required = false, Scale = 0)]
		public virtual string SocialSecurity
		{
			get
			{ 
				if (bllObj != null && !initsocialsecurity)
				{
					initsocialsecurity = true;
					_socialsecurity = bllObj.SocialSecurity;
				}
				return _socialsecurity;
			}
			
			set
			{
				_socialsecurity = value;
				initsocialsecurity = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Prior Authorization", Hint = @"The Pharmacy Prior Authorization Number.", Required = false, Scale = 0)]
		public virtual string PriorAuthorization
		{
			get
			{ 
				if (bllObj != null && !initpriorauthorization)
				{
					initpriorauthorization = true;
					_priorauthorization = bllObj.PriorAuthorization;
				}
				return _priorauthorization;
			}
			
			set
			{
				_priorauthorization = value;
				initpriorauthorization = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Mutually Defined", Hint = @"A Mutually Defined Identifier for the Pharmacy.", Required = false, Scale = 0)]
		public virtual string MutuallyDefined
		{
			get
			{ 
				if (bllObj != null && !initmutuallydefined)
				{
					initmutuallydefined = true;
					_mutuallydefined = bllObj.MutuallyDefined;
				}
				return _mutuallydefined;
			}
			
			set
			{
				_mutuallydefined = value;
				initmutuallydefined = true;
			}
		}
		
		/// <summary>
		/// A nullable enum that reads null when unset, even though its metadata marks it Required.
		/// The value is copied straight from bllObj.Source, and these accessors do not check that
		/// it is a defined member of OutsidePharmacySource.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.General, Label = @"Source", Hint = @"The source of the Outside Pharmacy information.", Required = true, Scale = 0)]
		public virtual Nullable<OutsidePharmacySource> Source
		{
			get
			{ 
				if (bllObj != null && !initsource)
				{
					initsource = true;
					_source = bllObj.Source;
				}
				return _source;
			}
			
			set
			{
				_source = value;
				initsource = true;
			}
		}
		
		/// <summary>
		/// Null, false and true are kept apart. This class only stores the flag; choosing which
		/// pharmacies to show based on it happens in code that reads the property.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.General, Label = @"Favorite", Hint = @"If true, this pharmacy will display when the outside pharmacy finder is initially opened.", Required = false, Scale = 0)]
		public virtual Nullable<bool> Favorite
		{
			get
			{ 
				if (bllObj != null && !initfavorite)
				{
					initfavorite = true;
					_favorite = bllObj.Favorite;
				}
				return _favorite;
			}
			
			set
			{
				_favorite = value;
				initfavorite = true;
			}
		}
		
		[PropertyDescription(MaxLength = 2, LogicalFieldType = LogicalFieldType.General, Label = @"Country Code", Hint = @"The Country where the Pharmacy is located.", Required = false, Scale = 0)]
		public virtual string CountryCode
		{
			get
			{ 
				if (bllObj != null && !initcountrycode)
				{
					initcountrycode = true;
					_countrycode = bllObj.CountryCode;
				}
				return _countrycode;
			}
			
			set
			{
				_countrycode = value;
				initcountrycode = true;
			}
		}
		
		/// <summary>
		/// The longest text field by its metadata. It is stored whole, with no splitting into
		/// single service levels, and without any tie to OldServiceLevel or TextServiceLevel.
		/// </summary>
		[PropertyDescription(MaxLength = 2600, LogicalFieldType = LogicalFieldType.General, Label = @"Service Levels", Hint = @"The Service Levels for the Pharmacy. ", Required = false, Scale = 0)]
		public virtual string ServiceLevels
		{
			get
			{ 
				if (bllObj != null && !initservicelevels)
				{
					initservicelevels = true;
					_servicelevels = bllObj.ServiceLevels;
				}
				return _servicelevels;
			}
			
			set
			{
				_servicelevels = value;
				initservicelevels = true;
			}
		}
		
		/// <summary>
		/// Its hint speaks of several specialty names, but the value is held as one string, exactly
		/// as loaded or assigned.
		/// </summary>
		[PropertyDescription(MaxLength = 1850, LogicalFieldType = LogicalFieldType.General, Label = @"Directory Specialty Name", Hint = @"The Directory Specialty Names for the Pharmacy.", Required = false, Scale = 0)]
		public virtual string DirectorySpecialtyName
		{
			get
			{ 
				if (bllObj != null && !initdirectoryspecialtyname)
				{
					initdirectoryspecialtyname = true;
					_directoryspecialtyname = bllObj.DirectorySpecialtyName;
				}
				return _directoryspecialtyname;
			}
			
			set
			{
				_directoryspecialtyname = value;
				initdirectoryspecialtyname = true;
			}
		}
		
		/// <summary>
		/// Loads from bllObj.ReplacedNcpdpid like any other field. Nothing here compares it with
		/// Ncpdpid, so the two can hold the same value or unrelated values.
		/// </summary>
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Replaced NCPDPID", Hint = @"Used when a Pharmacy Location obtains a new NCPDPID.  The old NCPDPID is placed in REPLACED_NCPDPID.", Required = false, Scale = 0)]
		public virtual string ReplacedNcpdpid
		{
			get
			{ 
				if (bllObj != null && !initreplacedncpdpid)
				{
					initreplacedncpdpid = true;
					_replacedncpdpid = bllObj.ReplacedNcpdpid;
				}
				return _replacedncpdpid;
			}
			
			set
			{
				_replacedncpdpid = value;
				initreplacedncpdpid = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"UPIN", Hint = @"The UPIN Number of the Pharmacy.", Required = false, Scale = 0)]
		public virtual string Upin
		{
			get
			{ 
				if (bllObj != null && !initupin)
				{
					initupin = true;
					_upin = bllObj.Upin;
				}
				return _upin;
			}
			
			set
			{
				_upin = value;
				initupin = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Facility ID", Hint = @"The Facility ID of the Pharmacy.", Required = false, Scale = 0)]
		public virtual string FacilityId
		{
			get
			{ 
				if (bllObj != null && !initfacilityid)
				{
					initfacilityid = true;
					_facilityid = bllObj.FacilityId;
				}
				return _facilityid;
			}
			
			set
			{
				_facilityid = value;
				initfacilityid = true;
			}
		}
		
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.General, Label = @"Organization Type", Hint = @"The Organization Type.", Required = false, Scale = 0)]
		public virtual string OrganizationType
		{
			get
			{ 
				if (bllObj != null && !initorganizationtype)
				{
					initorganizationtype = true;
					_organizationtype = bllObj.OrganizationType;
				}
				return _organizationtype;
			}
			
			set
			{
				_organizationtype = value;
				initorganizationtype = true;
			}
		}
		
		/// <summary>
		/// OrganizationId and ParentOrganizationId are plain strings. No link between them is
		/// resolved or checked here, so a parent id need not match any organization.
		/// </summary>
		[PropertyDescription(MaxLength = 10, LogicalFieldType = LogicalFieldType.General, Label = @"Organization ID", Hint = @"The Organization ID of the Pharmacy.", Required = false, Scale = 0)]
		public virtual string OrganizationId
		{
			get
			{ 
				if (bllObj != null && !initorganizationid)
				{
					initorganizationid = true;
					_organizationid = bllObj.OrganizationId;
				}
				return _organizationid;
			}
			
			set
			{
				_organizationid = value;
				initorganizationid = true;
			}
		}
		
		[PropertyDescription(MaxLength = 10, LogicalFieldType = LogicalFieldType.General, Label = @"Parent Organization ID", Hint = @"The Parent Organization ID for the Pharmacy.", Required = false, Scale = 0)]
		public virtual string ParentOrganizationId
		{
			get
			{ 
				if (bllObj != null && !initparentorganizationid)
				{
					initparentorganizationid = true;
					_parentorganizationid = bllObj.ParentOrganizationId;
				}
				return _parentorganizationid;
			}
			
			set
			{
				_parentorganizationid = value;
				initparentorganizationid = true;
			}
		}
		
		/// <summary>
		/// Latitude and Longitude are strings, not numbers, so the accessors do no parsing, range
		/// check or culture-specific decimal handling. Callers that need arithmetic must parse
		/// them, and must expect null when nothing was loaded.
		/// </summary>
		[PropertyDescription(MaxLength = 12, LogicalFieldType = LogicalFieldType.General, Label = @"Latitude", Hint = @"Latitude of the Pharmacy Location.", Required = false, Scale = 0)]
		public virtual string Latitude
		{
			get
			{ 
				if (bllObj != null && !initlatitude)
				{
					initlatitude = true;
					_latitude = bllObj.Latitude;
				}
				return _latitude;
			}
			
			set
			{
				_latitude = value;
				initlatitude = true;
			}
		}
		
		[PropertyDescription(MaxLength = 12, LogicalFieldType = LogicalFieldType.General, Label = @"Longitude", Hint = @"Longitude of the Pharmacy Location.", Required = false, Scale = 0)]
		public virtual string Longitude
		{
			get
			{ 
				if (bllObj != null && !initlongitude)
				{
					initlongitude = true;
					_longitude = bllObj.Longitude;
				}
				return _longitude;
			}
			
			set
			{
				_longitude = value;
				initlongitude = true;
			}
		}
		
		/// <summary>
		/// Kept as a string even though its hint describes a yes/no property. The accessors do not
		/// interpret the character it holds.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.General, Label = @"Precise", Hint = @"Indicates whether Latitude and Longitude are precise locations to Pharmacy Address.", Required = false, Scale = 0)]
		public virtual string Precise
		{
			get
			{ 
				if (bllObj != null && !initprecise)
				{
					initprecise = true;
					_precise = bllObj.Precise;
				}
				return _precise;
			}
			
			set
			{
				_precise = value;
				initprecise = true;
			}
		}
		
		/// <summary>
		/// A nullable id for the default fax cover page. It reads null when none has been loaded or
		/// assigned, and it is not checked against any cover page here.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.General, Label = @"Cover Page", Hint = @"The default fax cover page for the Outside Pharmacy.", Required = false, Scale = 0)]
		public virtual Nullable<int> CoverPageId
		{
			get
			{ 
				if (bllObj != null && !initcoverpageid)
				{
					initcoverpageid = true;
					_coverpageid = bllObj.CoverPageId;
				}
				return _coverpageid;
			}
			
			set
			{
				_coverpageid = value;
				initcoverpageid = true;
			}
		}
		
		/// <summary>
		/// The audit properties can be set like every other property. The model never fills in user
		/// names or dates by itself, so their values come only from bllObj or from explicit
		/// assignment.
		/// </summary>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.General, Label = @"Create User", Hint = @"", Required = false, Scale = 0)]
		public virtual string CreateUser
		{
			get
			{ 
				if (bllObj != null && !initcreateuser)
				{
					initcreateuser = true;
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
		
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.General, Label = @"Create Date", Hint = @"", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> CreateDate
		{
			get
			{ 
				if (bllObj != null && !initcreatedate)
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
		
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.General, Label = @"Update User", Hint = @"", Required = false, Scale = 0)]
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
		
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.General, Label = @"Update Date", Hint = @"", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> UpdateDate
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
		/// A non-null DeleteUser or DeleteDate does not change how any other property behaves. A
		/// model whose wrapped object carries delete details loads and returns all its values as
		/// usual.
		/// </summary>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.General, Label = @"Delete User", Hint = @"", Required = false, Scale = 0)]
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
		
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.General, Label = @"Delete Date", Hint = @"", Required = false, Scale = 0)]
		public virtual Nullable<System.DateTime> DeleteDate
		{
			get
			{ 
				if (bllObj != null && !initdeletedate)
				{
					initdeletedate = true;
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
		 /// Gives the base class's identifier from OutsidePharmacyId through that property's
		 /// virtual getter. A derived class that overrides OutsidePharmacyId therefore also changes
		 /// what this returns. Example: wrapping an object whose id is 42 returns 42 on the first
		 /// call, and keeps returning 42 even if the wrapped object's id changes later.
		 /// </summary>
		 public override int? UniqueNumber
		{
			get
			{
				// There is no setter on this override, so the id can only be changed through
				// OutsidePharmacyId's setter. Once that setter runs, this returns the assigned
				// value, including null.
				return OutsidePharmacyId;
			}
		}


	}//End of class
}//End of namespace
