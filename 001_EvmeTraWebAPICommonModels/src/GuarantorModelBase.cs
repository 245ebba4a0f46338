using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Guarantor;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using System;
using System.Net.Http;
using System.Web.Http;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Contains properties and pseudo-data fields shared between our web service models (GuarantorModel) and the guarantor business object.
	/// </summary>
	public class GuarantorModelBase : EntityModelBase<GuarantorBLL>
	{
		/// <summary>
		/// Default constructor.	
		/// </summary>
		protected GuarantorModelBase()
		{	
		}
		
		/// <summary>
		/// Constructor.	
		/// </summary>
		protected GuarantorModelBase(GuarantorBLL bllObj) : base(bllObj)
		{
			// The base constructor also receives the object, but this class keeps its own readonly
			// copy so every property getter here can read from it. When this constructor is not
			// used, bllObj stays null and every getter simply returns its backing field.
			this.bllObj = bllObj;
		}

		#region Properties

		/// <summary>
		/// All the properties below follow the same pattern: a nullable backing field, an init
		/// flag, a getter that copies on first read and a setter that overrides. A new field needs
		/// all three, plus its own flag in the Variables region, or it will either never load or
		/// always reload.
		/// </summary>
		private Relationship? _relationship;
		/// <summary>
		/// Standard data type of recommended type.
		/// MaxLength 9, label "Relationship", hint "Relationship of the patient to the guarantor.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 9, Label = @"Relationship", Hint = @"Relationship of the patient to the guarantor.", Scale  = 0, Required = true)]
		public virtual Relationship? Relationship
		{
			// The getter copies from the business object only on the first read, and only when a
			// business object is present. Every later read returns the stored field, so the model
			// keeps a snapshot of the business value as it was at first access.
			get
			{
				// This check protects against a null business object. On a model built with the
				// default constructor, the getter returns only what was assigned, or null.
				if(null != bllObj && !initrelationship)
				{
					// The flag is raised before the business object is read. If that read throws,
					// later reads do not try again and return the backing field, which is still
					// null.
					this.initrelationship = true;
					_relationship = bllObj.Relationship;
				}
				
				return _relationship;
			} 
			
			// Assigning raises the flag as well. A value set before any read, including null, is
			// never replaced by the business object's value. This is how a caller or the
			// deserializer overrides a field, because clearing a property to null sticks.
			set 
			{
				// The value is stored without any check against the MaxLength or Required
				// metadata. Any such limits are applied wherever the PropertyDescription
				// attributes are read.
				_relationship = value;
				this.initrelationship = true;	
			}
		}
		
		private string _displayname;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength -1, label "Guarantor", hint "Name of Guarantor".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = -1, Label = @"Guarantor", Hint = @"Name of Guarantor", Scale  = 0, Required = false)]
		public virtual String DisplayName
		{
			// DisplayName has MaxLength -1, which the metadata uses alongside Note and DateOfBirth
			// for fields without a fixed character limit. The value is copied as-is from the
			// business object.
			get
			{
				if(null != bllObj && !initdisplayname)
				{
					this.initdisplayname = true;
					_displayname = bllObj.DisplayName;
				}
				
				return _displayname;
			} 
			
			set 
			{
				_displayname = value;
				this.initdisplayname = true;	
			}
		}
		
		private Int32? _guarantorid;
		/// <summary>
		/// Standard data type of Int32.
		/// MaxLength 9, label "Guarantor ID", hint "Guarantor ID".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 9, Label = @"Guarantor ID", Hint = @"Guarantor ID.", Scale  = 0, Required = false)]
		public virtual Int32? GuarantorId
		{
			// This value also feeds UniqueNumber. Setting it changes the key the model reports,
			// even when it came from a business object.
			get
			{
				if(null != bllObj && !initguarantorid)
				{
					this.initguarantorid = true;
					_guarantorid = bllObj.GuarantorId;
				}
				
				return _guarantorid;
			} 
			
			set 
			{
				_guarantorid = value;
				this.initguarantorid = true;	
			}
		}
		
		private Int32? _patientid;
		/// <summary>
		/// Standard data type of Int32.
		/// MaxLength 9, label "Patient Id", hint "Patient ID".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 9, Label = @"Patient Id", Hint = @"Patient ID", Scale  = 0, Required = true)]
		public virtual Int32? PatientId
		{
			// PatientId is marked Required in the metadata, but the getter can still return null
			// when there is no business object or the business object has no value.
			get
			{
				if(null != bllObj && !initpatientid)
				{
					this.initpatientid = true;
					_patientid = bllObj.PatientId;
				}
				
				return _patientid;
			} 
			
			set 
			{
				_patientid = value;
				this.initpatientid = true;	
			}
		}
		
		private String _lastname;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 40, label "Last Name", hint "Guarantor last name.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 40, Label = @"Last Name", Hint = @"Guarantor last name.", Scale  = 0, Required = true)]
		public virtual String LastName
		{
			get
			{
				if(null != bllObj && !initlastname)
				{
					this.initlastname = true;
					_lastname = bllObj.LastName;
				}
				
				return _lastname;
			} 
			
			set 
			{
				_lastname = value;
				this.initlastname = true;	
			}
		}
		
		private String _firstname;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 30, label "First Name", hint "Guarantor first name.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 30, Label = @"First Name", Hint = @"Guarantor first name.", Scale  = 0, Required = false)]
		public virtual String FirstName
		{
			get
			{
				if(null != bllObj && !initfirstname)
				{
					this.initfirstname = true;
					_firstname = bllObj.FirstName;
				}
				
				return _firstname;
			} 
			
			set 
			{
				_firstname = value;
				this.initfirstname = true;	
			}
		}
		
		private String _middlename;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 30, label "Middle Name", hint "Guarantor middle name.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 30, Label = @"Middle Name", Hint = @"Guarantor middle name.", Scale  = 0, Required = false)]
		public virtual String MiddleName
		{
			get
			{
				if(null != bllObj && !initmiddlename)
				{
					this.initmiddlename = true;
					_middlename = bllObj.MiddleName;
				}
				
				return _middlename;
			} 
			
			set 
			{
				_middlename = value;
				this.initmiddlename = true;	
			}
		}
		
		private NamePrefix? _nameprefix;
		/// <summary>
		/// Standard data type of recommended type.
		/// MaxLength 9, label "Prefix", hint "Guarantor name prefix.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 9, Label = @"Prefix", Hint = @"Guarantor name prefix.", Scale  = 0, Required = false)]
		public virtual NamePrefix? NamePrefix
		{
			get
			{
				if(null != bllObj && !initnameprefix)
				{
					this.initnameprefix = true;
					_nameprefix = bllObj.NamePrefix;
				}
				
				return _nameprefix;
			} 
			
			set 
			{
				_nameprefix = value;
				this.initnameprefix = true;	
			}
		}
		
		private NameSuffix? _namesuffix;
		/// <summary>
		/// Standard data type of recommended type.
		/// MaxLength 9, label "Suffix", hint "Guarantor Name Suffix.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 9, Label = @"Suffix", Hint = @"Guarantor Name Suffix.", Scale  = 0, Required = false)]
		public virtual NameSuffix? NameSuffix
		{
			get
			{
				if(null != bllObj && !initnamesuffix)
				{
					this.initnamesuffix = true;
					_namesuffix = bllObj.NameSuffix;
				}
				
				return _namesuffix;
			} 
			
			set 
			{
				_namesuffix = value;
				this.initnamesuffix = true;	
			}
		}
		
		private DateTime? _dateofbirth;
		/// <summary>
		/// Standard data type of dateTime.
		/// MaxLength -1, label "Birth Date", hint "Guarantor date of birth.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.DateTime, MaxLength = -1, Label = @"Birth Date", Hint = @"Guarantor date of birth.", Scale  = 0, Required = false)]
		public virtual DateTime? DateOfBirth
		{
			get
			{
				if(null != bllObj && !initdateofbirth)
				{
					this.initdateofbirth = true;
					_dateofbirth = bllObj.DateOfBirth;
				}
				
				return _dateofbirth;
			} 
			
			set 
			{
				_dateofbirth = value;
				this.initdateofbirth = true;	
			}
		}
		
		private Gender? _gender;
		/// <summary>
		/// Standard data type of recommended type.
		/// MaxLength 9, label "Gender", hint "Guarantor gender.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 9, Label = @"Gender", Hint = @"Guarantor gender.", Scale  = 0, Required = false)]
		public virtual Gender? Gender
		{
			get
			{
				if(null != bllObj && !initgender)
				{
					this.initgender = true;
					_gender = bllObj.Gender;
				}
				
				return _gender;
			} 
			
			set 
			{
				_gender = value;
				this.initgender = true;	
			}
		}
		
		private String _addressline1;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 200, label "Address 1", hint "Guarantor address line 1.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 200, Label = @"Address 1", Hint = @"Guarantor address line 1.", Scale  = 0, Required = false)]
		public virtual String AddressLine1
		{
			get
			{
				if(null != bllObj && !initaddressline1)
				{
					this.initaddressline1 = true;
					_addressline1 = bllObj.AddressLine1;
				}
				
				return _addressline1;
			} 
			
			set 
			{
				_addressline1 = value;
				this.initaddressline1 = true;	
			}
		}
		
		private String _addressline2;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 200, label "Address 2", hint "Guarantor address line 2.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 200, Label = @"Address 2", Hint = @"Guarantor address line 2.", Scale  = 0, Required = false)]
		public virtual String AddressLine2
		{
			get
			{
				if(null != bllObj && !initaddressline2)
				{
					this.initaddressline2 = true;
					_addressline2 = bllObj.AddressLine2;
				}
				
				return _addressline2;
			} 
			
			set 
			{
				_addressline2 = value;
				this.initaddressline2 = true;	
			}
		}
		
		private String _addressline3;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 200, label "Address 3", hint "Guarantor address line 3.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 200, Label = @"Address 3", Hint = @"Guarantor address line 3.", Scale  = 0, Required = false)]
		public virtual String AddressLine3
		{
			get
			{
				if(null != bllObj && !initaddressline3)
				{
					this.initaddressline3 = true;
					_addressline3 = bllObj.AddressLine3;
				}
				
				return _addressline3;
			} 
			
			set 
			{
				_addressline3 = value;
				this.initaddressline3 = true;	
			}
		}
		
		private String _city;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 60, label "City", hint "Guarantor city.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 60, Label = @"City", Hint = @"Guarantor city.", Scale  = 0, Required = false)]
		public virtual String City
		{
			get
			{
				if(null != bllObj && !initcity)
				{
					this.initcity = true;
					_city = bllObj.City;
				}
				
				return _city;
			} 
			
			set 
			{
				_city = value;
				this.initcity = true;	
			}
		}
		
		/// <summary>
		/// StateId is numeric here while EmployerState is a string of up to 20 characters. The
		/// guarantor's own state and the employer's state are therefore not interchangeable.
		/// </summary>
		private Int32? _stateid;
		/// <summary>
		/// Standard data type of Int32.
		/// MaxLength 9, label "State", hint "Guarantor state.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 9, Label = @"State", Hint = @"Guarantor state.", Scale  = 0, Required = false)]
		public virtual Int32? StateId
		{
			get
			{
				if(null != bllObj && !initstateid)
				{
					this.initstateid = true;
					_stateid = bllObj.StateId;
				}
				
				return _stateid;
			} 
			
			set 
			{
				_stateid = value;
				this.initstateid = true;	
			}
		}
		
		/// <summary>
		/// ZipCode uses the ZipCode logical type with MaxLength 9. This matches the EmployerZipCode
		/// property.
		/// </summary>
		private String _zipcode;
		/// <summary>
		/// Standard data type of zip code.
		/// MaxLength 9, label "Zip Code", hint "Guarantor zip code.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.ZipCode, MaxLength = 9, Label = @"Zip Code", Hint = @"Guarantor zip code.", Scale  = 0, Required = false)]
		public virtual String ZipCode
		{
			get
			{
				if(null != bllObj && !initzipcode)
				{
					this.initzipcode = true;
					_zipcode = bllObj.ZipCode;
				}
				
				return _zipcode;
			} 
			
			set 
			{
				_zipcode = value;
				this.initzipcode = true;	
			}
		}
		
		private String _phone;
		/// <summary>
		/// Standard data type of telephone number.
		/// MaxLength 20, label "Phone", hint "Guarantor phone number.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.TelephoneNumber, MaxLength = 20, Label = @"Phone", Hint = @"Guarantor phone number.", Scale  = 0, Required = false)]
		public virtual String Phone
		{
			get
			{
				if(null != bllObj && !initphone)
				{
					this.initphone = true;
					_phone = bllObj.Phone;
				}
				
				return _phone;
			} 
			
			set 
			{
				_phone = value;
				this.initphone = true;	
			}
		}
		
		private String _employer;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 100, label "Employer", hint "Guarantor's employer information.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 100, Label = @"Employer", Hint = @"Guarantor's employer information.", Scale  = 0, Required = false)]
		public virtual String Employer
		{
			get
			{
				if(null != bllObj && !initemployer)
				{
					this.initemployer = true;
					_employer = bllObj.Employer;
				}
				
				return _employer;
			} 
			
			set 
			{
				_employer = value;
				this.initemployer = true;	
			}
		}
		
		private String _employeraddress1;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 200, label "Address 1", hint "Guarantor's employer address line 1.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 200, Label = @"Address 1", Hint = @"Guarantor's employer address line 1.", Scale  = 0, Required = false)]
		public virtual String EmployerAddress1
		{
			get
			{
				if(null != bllObj && !initemployeraddress1)
				{
					this.initemployeraddress1 = true;
					_employeraddress1 = bllObj.EmployerAddress1;
				}
				
				return _employeraddress1;
			} 
			
			set 
			{
				_employeraddress1 = value;
				this.initemployeraddress1 = true;	
			}
		}
		
		private String _employeraddress2;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 200, label "Address 2", hint "Guarantor's employer address line 2.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 200, Label = @"Address 2", Hint = @"Guarantor's employer address line 2.", Scale  = 0, Required = false)]
		public virtual String EmployerAddress2
		{
			get
			{
				if(null != bllObj && !initemployeraddress2)
				{
					this.initemployeraddress2 = true;
					_employeraddress2 = bllObj.EmployerAddress2;
				}
				
				return _employeraddress2;
			} 
			
			set 
			{
				_employeraddress2 = value;
				this.initemployeraddress2 = true;	
			}
		}
		
		private String _employeraddress3;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 200, label "Address 3", hint "Guarantor's employer address line 3.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 200, Label = @"Address 3", Hint = @"Guarantor's employer address line 3.", Scale  = 0, Required = false)]
		public virtual String EmployerAddress3
		{
			get
			{
				if(null != bllObj && !initemployeraddress3)
				{
					this.initemployeraddress3 = true;
					_employeraddress3 = bllObj.EmployerAddress3;
				}
				
				return _employeraddress3;
			} 
			
			set 
			{
				_employeraddress3 = value;
				this.initemployeraddress3 = true;	
			}
		}
		
		private String _employercity;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 60, label "City", hint "Guarantor's employer city.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 60, Label = @"City", Hint = @"Guarantor's employer city.", Scale  = 0, Required = false)]
		public virtual String EmployerCity
		{
			get
			{
				if(null != bllObj && !initemployercity)
				{
					this.initemployercity = true;
					_employercity = bllObj.EmployerCity;
				}
				
				return _employercity;
			} 
			
			set 
			{
				_employercity = value;
				this.initemployercity = true;	
			}
		}
		
		private String _employerstate;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 20, label "State", hint "Guarantor's employer state.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 20, Label = @"State", Hint = @"Guarantor's employer state.", Scale  = 0, Required = false)]
		public virtual String EmployerState
		{
			get
			{
				if(null != bllObj && !initemployerstate)
				{
					this.initemployerstate = true;
					_employerstate = bllObj.EmployerState;
				}
				
				return _employerstate;
			} 
			
			set 
			{
				_employerstate = value;
				this.initemployerstate = true;	
			}
		}
		
		private String _employerzipcode;
		/// <summary>
		/// Standard data type of zip code.
		/// MaxLength 9, label "Zip Code", hint "Guarantor's employer zip code.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.ZipCode, MaxLength = 9, Label = @"Zip Code", Hint = @"Guarantor's employer zip code.", Scale  = 0, Required = false)]
		public virtual String EmployerZipCode
		{
			get
			{
				if(null != bllObj && !initemployerzipcode)
				{
					this.initemployerzipcode = true;
					_employerzipcode = bllObj.EmployerZipCode;
				}
				
				return _employerzipcode;
			} 
			
			set 
			{
				_employerzipcode = value;
				this.initemployerzipcode = true;	
			}
		}
		
		private String _note;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength -1, label "Note", hint "A general note related to the Guarantor.".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = -1, Label = @"Note", Hint = @"A general note related to the Guarantor.", Scale  = 0, Required = false)]
		public virtual String Note
		{
			get
			{
				if(null != bllObj && !initnote)
				{
					this.initnote = true;
					_note = bllObj.Note;
				}
				
				return _note;
			} 
			
			set 
			{
				_note = value;
				this.initnote = true;	
			}
		}
		
		private String _createuser;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 60, label "Create User".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 60, Label = @"Create User", Hint = @"", Scale  = 0, Required = false)]
		public virtual String CreateUser
		{
			// The audit stamps are lazy and settable like the data fields. A value assigned on the
			// model hides the business object's stamp when the model is read back.
			get
			{
				if(null != bllObj && !initcreateuser)
				{
					this.initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}
				
				return _createuser;
			} 
			
			set 
			{
				_createuser = value;
				this.initcreateuser = true;	
			}
		}
		
		private DateTime? _createdate;
		/// <summary>
		/// Standard data type of dateTime.
		/// MaxLength 0, label "Create Date".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 0, Label = @"Create Date", Hint = @"", Scale  = 0, Required = false)]
		public virtual DateTime? CreateDate
		{
			// CreateDate, UpdateDate and DeleteDate carry MaxLength 0 and the Character logical
			// type in their metadata, unlike DateOfBirth. Their values are still DateTime and are
			// copied unchanged.
			get
			{
				if(null != bllObj && !initcreatedate)
				{
					this.initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}
				
				return _createdate;
			} 
			
			set 
			{
				_createdate = value;
				this.initcreatedate = true;	
			}
		}
		
		private String _updateuser;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 60, label "Update User".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 60, Label = @"Update User", Hint = @"", Scale  = 0, Required = false)]
		public virtual String UpdateUser
		{
			get
			{
				if(null != bllObj && !initupdateuser)
				{
					this.initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				
				return _updateuser;
			} 
			
			set 
			{
				_updateuser = value;
				this.initupdateuser = true;	
			}
		}
		
		private DateTime? _updatedate;
		/// <summary>
		/// Standard data type of dateTime.
		/// MaxLength 0, label "Update Date".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 0, Label = @"Update Date", Hint = @"", Scale  = 0, Required = false)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				if(null != bllObj && !initupdatedate)
				{
					this.initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				
				return _updatedate;
			} 
			
			set 
			{
				_updatedate = value;
				this.initupdatedate = true;	
			}
		}
		
		private String _deleteuser;
		/// <summary>
		/// Standard data type of character.
		/// MaxLength 60, label "Delete User".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 60, Label = @"Delete User", Hint = @"", Scale  = 0, Required = false)]
		public virtual String DeleteUser
		{
			get
			{
				if(null != bllObj && !initdeleteuser)
				{
					this.initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				
				return _deleteuser;
			} 
			
			set 
			{
				_deleteuser = value;
				this.initdeleteuser = true;	
			}
		}
		
		private DateTime? _deletedate;
		/// <summary>
		/// Standard data type of dateTime.
		/// MaxLength 0, label "Delete Date".
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.Character, MaxLength = 0, Label = @"Delete Date", Hint = @"", Scale  = 0, Required = false)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				// DeleteDate is read like any other field. The model does not filter or mark
				// records that have a delete date.
				if(null != bllObj && !initdeletedate)
				{
					this.initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}
				
				return _deletedate;
			} 
			
			set 
			{
				_deletedate = value;
				this.initdeletedate = true;	
			}
		}
		
		/// <summary>
		/// The key of the model is the guarantor id as seen through the GuarantorId property. An id
		/// assigned to the model therefore takes precedence over the business object's id, and with
		/// no business object it is whatever was last set, or null.
		/// </summary>
		public override Int32? UniqueNumber
		{
			get
			{
				// Reading through the property rather than the field triggers the lazy copy. For
				// example, a model built from a business object whose GuarantorId is 42 reports 42
				// here even if GuarantorId was never read before.
				return this.GuarantorId;
			}
		}
		

		#endregion

		#region Variables

		/// <summary>
		/// Get the data object private variable.
		/// </summary>
		protected readonly GuarantorBLL bllObj;
		/// <summary>
		/// Each flag records whether its property's backing field already holds the value to
		/// return. It starts false and only ever becomes true, so each property copies from the
		/// business object at most once per model instance. Once set, later changes on the business
		/// object are not seen by the model.
		/// </summary>
		private bool initrelationship = false;
		private bool initdisplayname = false;
		private bool initguarantorid = false;
		private bool initpatientid = false;
		private bool initlastname = false;
		private bool initfirstname = false;
		private bool initmiddlename = false;
		private bool initnameprefix = false;
		private bool initnamesuffix = false;
		private bool initdateofbirth = false;
		private bool initgender = false;
		private bool initaddressline1 = false;
		private bool initaddressline2 = false;
		private bool initaddressline3 = false;
		private bool initcity = false;
		private bool initstateid = false;
		private bool initzipcode = false;
		private bool initphone = false;
		private bool initemployer = false;
		private bool initemployeraddress1 = false;
		private bool initemployeraddress2 = false;
		private bool initemployeraddress3 = false;
		private bool initemployercity = false;
		private bool initemployerstate = false;
		private bool initemployerzipcode = false;
		private bool initnote = false;
		private bool initcreateuser = false;
		private bool initcreatedate = false;
		private bool initupdateuser = false;
		private bool initupdatedate = false;
		private bool initdeleteuser = false;
		private bool initdeletedate = false;

		#endregion
	}
}
