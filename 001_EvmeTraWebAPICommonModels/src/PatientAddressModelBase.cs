/*
 * Wraps a PatientAddressBLL as an API model whose address, contact, date and audit properties each
 * copy their value from the wrapped object on first read and keep it locally afterwards. Every
 * property pairs a private backing field with a Boolean flag. The getter fills the field from
 * bllObj only while bllObj is non-null and the flag is false. The setter writes the field and
 * raises the flag, so an assignment, made before or after the first read, always wins over the
 * wrapped object. Built with the parameterless constructor, the model is a plain property bag
 * whose unset members read as null. UniqueNumber exposes PatientAddressId through the same path.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    using System;
    using SelveMex.Common.BLL;
    using SelveMex.Common.BLL.Patient;
    using SelveMex.Common.BLL.ORMapping;
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Enums;

    /// <summary>
    /// Every public property is virtual and carries PropertyDescription metadata (label, hint,
    /// maximum length, required flag, scale). The getters and setters themselves do no validation
    /// against that metadata.
    /// </summary>
    public class PatientAddressModelBase : EntityModelBase<PatientAddressBLL>
    {
        #region Constructors

        /// <summary>
        /// Leaves bllObj null, so no getter ever reads from a business object. Every property
        /// starts at null and changes only through its setter.
        /// </summary>
        protected PatientAddressModelBase()
        {
        }

        /// <summary>
        /// Passes the business object to the base constructor and also keeps it in this class's
        /// readonly field, which the lazy getters read. A null argument gives the same property
        /// behavior as the parameterless constructor.
        /// </summary>
        protected PatientAddressModelBase(PatientAddressBLL bllObj)
            : base(bllObj)
        {
            // The getters below read only this field. Without this assignment every property would
            // stay at its null default even when a business object was passed in.
            this.bllObj = bllObj;
        }

        #endregion

        #region BLLObject with Lazy Loading

        /// <summary>
        /// Readonly, so it can be assigned only in a constructor. Binding a model to a different
        /// business object therefore takes a new instance.
        /// </summary>
        protected readonly PatientAddressBLL bllObj;

        #endregion

        #region Properties with PropertyDescriptionAttribute
        /// <summary>
        /// StateName, StateAbbreviation, CountryName and StreetAddress are cached independently of
        /// StateId, CountryId and the address lines. Setting StateId, for example, leaves StateName
        /// holding whatever it already had.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "State", Hint = "", Required = false, Scale = 0)]
        public virtual String StateName
        {
            get
            {
                // Once the flag is true the wrapped object is not consulted again for this
                // property. A StateName that changes on bllObj after the first read is therefore
                // not seen here.
                if (bllObj != null && !initstatename ) {
                	// The flag is raised before the copy. If reading bllObj.StateName throws, the
                	// flag stays true, and the next read returns the cached null without trying
                	// again.
                	initstatename = true;
                    _statename = bllObj.StateName;
                }

                return _statename;
            }
            set
            {
                _statename = value;
                // Because the flag is raised, a value assigned before the first read, including
                // null, is never overwritten by bllObj. Setting StateName to null and then reading
                // it returns null even when the wrapped object holds a name.
                initstatename = true;
            }
        }
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "State Abbreviation", Hint = "", Required = false, Scale = 0)]
        public virtual String StateAbbreviation
        {
            get
            {
                // With a wrapped object holding an abbreviation, the first get stores it in
                // _stateabbreviation. Every later get returns that stored copy.
                if (bllObj != null && !initstateabbreviation ) {
                	initstateabbreviation = true;
                    _stateabbreviation = bllObj.StateAbbreviation;
                }

                return _stateabbreviation;
            }
            set
            {
                _stateabbreviation = value;
                initstateabbreviation = true;
            }
        }
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Country", Hint = "", Required = false, Scale = 0)]
        public virtual String CountryName
        {
            get
            {
                if (bllObj != null && !initcountryname ) {
                	initcountryname = true;
                    _countryname = bllObj.CountryName;
                }

                return _countryname;
            }
            set
            {
                // Assigning here changes only the model's copy of the country name. CountryId is
                // left as it is.
                _countryname = value;
                initcountryname = true;
            }
        }
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Street Address", Hint = "", Required = false, Scale = 0)]
        public virtual String StreetAddress
        {
            get
            {
                // StreetAddress is read from bllObj as one value and is not built here from
                // AddressLine1 to AddressLine3. The two sets of properties are cached and set
                // separately.
                if (bllObj != null && !initstreetaddress ) {
                	initstreetaddress = true;
                    _streetaddress = bllObj.StreetAddress;
                }

                return _streetaddress;
            }
            set
            {
                _streetaddress = value;
                initstreetaddress = true;
            }
        }
        /// The Patient Address ID.
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Patient Address ID", Hint = "The Patient Address ID.", Required = false, Scale = 0)]
        public virtual Int32? PatientAddressId
        {
            get
            {
                // PatientAddressId also backs UniqueNumber, so the first read of either one
                // triggers this copy.
                if (bllObj != null && !initpatientaddressid ) {
                	initpatientaddressid = true;
                    _patientaddressid = bllObj.PatientAddressId;
                }

                return _patientaddressid;
            }
            set
            {
                // Assigning an id here changes what UniqueNumber returns from then on, because
                // UniqueNumber keeps no cache of its own.
                _patientaddressid = value;
                initpatientaddressid = true;
            }
        }
        /// Dravivel ID number of the Patient.
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Patient ID", Hint = "Dravivel ID number of the Patient.", Required = true, Scale = 0)]
        public virtual Int32? PatientId
        {
            get
            {
                // Required = true in the attribute is not enforced here. With no wrapped object,
                // or one without a patient id, this returns null like any optional property.
                if (bllObj != null && !initpatientid ) {
                	initpatientid = true;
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
        /// Address Types including Primary, Permanent, Temporary, Employer.
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Type", Hint = "Address Types including Primary, Permanent, Temporary, Employer.", Required = true, Scale = 0)]
        public virtual AddressType? AddressType
        {
            get
            {
                // The nullable enum is copied as is, with no mapping or default. An address
                // without a type reads as null.
                if (bllObj != null && !initaddresstype ) {
                	initaddresstype = true;
                    _addresstype = bllObj.AddressType;
                }

                return _addresstype;
            }
            set
            {
                _addresstype = value;
                initaddresstype = true;
            }
        }
        /// Address Line 1
        [PropertyDescription(MaxLength = 200, LogicalFieldType = default(LogicalFieldType), Label = "Address 1", Hint = "Address Line 1", Required = true, Scale = 0)]
        public virtual String AddressLine1
        {
            get
            {
                if (bllObj != null && !initaddressline1 ) {
                	initaddressline1 = true;
                    _addressline1 = bllObj.AddressLine1;
                }

                return _addressline1;
            }
            set
            {
                // The setter neither trims the text nor checks it against the 200 declared in the
                // attribute. A longer string is stored and returned unchanged.
                _addressline1 = value;
                initaddressline1 = true;
            }
        }
        /// Address Line 2
        [PropertyDescription(MaxLength = 200, LogicalFieldType = default(LogicalFieldType), Label = "Address 2", Hint = "Address Line 2", Required = false, Scale = 0)]
        public virtual String AddressLine2
        {
            get
            {
                if (bllObj != null && !initaddressline2 ) {
                	// When the wrapped object has no second line, null is cached. The raised flag
                	// keeps later reads from asking bllObj again.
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
        /// Address Line 3
        [PropertyDescription(MaxLength = 200, LogicalFieldType = default(LogicalFieldType), Label = "Address 3", Hint = "Address Line 3", Required = false, Scale = 0)]
        public virtual String AddressLine3
        {
            get
            {
                if (bllObj != null && !initaddressline3 ) {
                	initaddressline3 = true;
                    _addressline3 = bllObj.AddressLine3;
                }

                return _addressline3;
            }
            set
            {
                // Assigning AddressLine3 leaves AddressLine1, AddressLine2 and StreetAddress as
                // they are.
                _addressline3 = value;
                initaddressline3 = true;
            }
        }
        /// Address City.
        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "City", Hint = "Address City.", Required = false, Scale = 0)]
        public virtual String City
        {
            get
            {
                if (bllObj != null && !initcity ) {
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
        /// Address State.
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "State", Hint = "Address State.", Required = false, Scale = 0)]
        public virtual Int32? StateId
        {
            get
            {
                // StateId shares the label "State" with StateName, but the two are read and cached
                // separately. They can disagree if only one of them is set.
                if (bllObj != null && !initstateid ) {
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
        /// Address Zip Code.
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NumericString, Label = "Zip Code", Hint = "Address Zip Code.", Required = false, Scale = 0)]
        public virtual String ZipCode
        {
            get
            {
                // Held as a string even though marked NumericString, so leading zeros are kept.
                // Nothing here rejects non-digit text.
                if (bllObj != null && !initzipcode ) {
                	initzipcode = true;
                    _zipcode = bllObj.ZipCode;
                }

                return _zipcode;
            }
            set
            {
                _zipcode = value;
                initzipcode = true;
            }
        }
        /// Country associated with address.
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Country", Hint = "Country associated with address.", Required = false, Scale = 0)]
        public virtual Int32? CountryId
        {
            get
            {
                if (bllObj != null && !initcountryid ) {
                	initcountryid = true;
                    // Same lazy copy as StateId. Setting this does not refresh CountryName.
                    _countryid = bllObj.CountryId;
                }

                return _countryid;
            }
            set
            {
                _countryid = value;
                initcountryid = true;
            }
        }
        /// Primary Phone Number.
        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.StringPhone, Label = "Phone 1", Hint = "Primary Phone Number.", Required = false, Scale = 0)]
        public virtual String Phone1
        {
            get
            {
                if (bllObj != null && !initphone1 ) {
                	initphone1 = true;
                    _phone1 = bllObj.Phone1;
                }

                return _phone1;
            }
            set
            {
                // No formatting is applied for the StringPhone type. The text is stored exactly as
                // given.
                _phone1 = value;
                initphone1 = true;
            }
        }
        /// Secondary Phone Number.
        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.StringPhone, Label = "Phone 2", Hint = "Secondary Phone Number.", Required = false, Scale = 0)]
        public virtual String Phone2
        {
            get
            {
                if (bllObj != null && !initphone2 ) {
                	initphone2 = true;
                    _phone2 = bllObj.Phone2;
                }

                return _phone2;
            }
            set
            {
                _phone2 = value;
                initphone2 = true;
            }
        }
        /// General Note.
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Note", Hint = "General Note.", Required = false, Scale = 0)]
        public virtual String Note
        {
            get
            {
                if (bllObj != null && !initnote ) {
                	initnote = true;
                    _note = bllObj.Note;
                }

                return _note;
            }
            set
            {
                _note = value;
                initnote = true;
            }
        }
        /// Effective Date of Address.
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateEdit, Label = "Effective Date", Hint = "Effective Date of Address.", Required = false, Scale = 0)]
        public virtual DateTime? EffectiveDate
        {
            get
            {
                if (bllObj != null && !initeffectivedate ) {
                	initeffectivedate = true;
                    _effectivedate = bllObj.EffectiveDate;
                }

                return _effectivedate;
            }
            set
            {
                // Nothing here compares EffectiveDate with ExpirationDate. Each date is cached on
                // its own, and an expiration earlier than the effective date is stored as given.
                _effectivedate = value;
                initeffectivedate = true;
            }
        }
        /// Expiration Date of Address.
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Expiration Date", Hint = "Expiration Date of Address.", Required = false, Scale = 0)]
        public virtual DateTime? ExpirationDate
        {
            get
            {
                if (bllObj != null && !initexpirationdate ) {
                	initexpirationdate = true;
                    _expirationdate = bllObj.ExpirationDate;
                }

                return _expirationdate;
            }
            set
            {
                _expirationdate = value;
                initexpirationdate = true;
            }
        }
        /// User Defined Address Field 1.
        [PropertyDescription(MaxLength = 100, LogicalFieldType = default(LogicalFieldType), Label = "User Defined 1", Hint = "User Defined Address Field 1.", Required = false, Scale = 0)]
        public virtual String UserDefined1
        {
            get
            {
                // Both user-defined fields are free text passed through unchanged. The model
                // attaches no meaning to their contents.
                if (bllObj != null && !inituserdefined1 ) {
                	inituserdefined1 = true;
                    _userdefined1 = bllObj.UserDefined1;
                }

                return _userdefined1;
            }
            set
            {
                _userdefined1 = value;
                inituserdefined1 = true;
            }
        }
        /// User Defined Address Field 2.
        [PropertyDescription(MaxLength = 100, LogicalFieldType = default(LogicalFieldType), Label = "User Defined 2", Hint = "User Defined Address Field 2.", Required = false, Scale = 0)]
        public virtual String UserDefined2
        {
            get
            {
                if (bllObj != null && !inituserdefined2 ) {
                	inituserdefined2 = true;
                    _userdefined2 = bllObj.UserDefined2;
                }

                return _userdefined2;
            }
            set
            {
                _userdefined2 = value;
                inituserdefined2 = true;
            }
        }
        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual String CreateUser
        {
            get
            {
                if (bllObj != null && !initcreateuser ) {
                	initcreateuser = true;
                    // The audit properties from CreateUser to DeleteDate are plain copies of the
                    // wrapped object's values. Nothing in this class stamps users or times when
                    // another property changes.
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
        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if (bllObj != null && !initcreatedate ) {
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
        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual String UpdateUser
        {
            get
            {
                if (bllObj != null && !initupdateuser ) {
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
        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if (bllObj != null && !initupdatedate ) {
                	initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }

                return _updatedate;
            }
            set
            {
                // Assigning UpdateDate changes only the model's copy. No setter in this class
                // writes back to bllObj, so the business object keeps its own value.
                _updatedate = value;
                initupdatedate = true;
            }
        }
        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual String DeleteUser
        {
            get
            {
                if (bllObj != null && !initdeleteuser ) {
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
        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if (bllObj != null && !initdeletedate ) {
                	initdeletedate = true;
                    // Same pattern as the other audit dates. A wrapped object without a delete
                    // date yields null, and that null stays cached.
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

        #endregion

        #region Instance Variables

        /// <summary>
        /// One backing field per property. Each holds null until the first lazy read copies a value
        /// from bllObj or a setter assigns one.
        /// </summary>
        private String _statename;
        private String _stateabbreviation;
        private String _countryname;
        private String _streetaddress;
        private Int32? _patientaddressid;
        private Int32? _patientid;
        private AddressType? _addresstype;
        private String _addressline1;
        private String _addressline2;
        private String _addressline3;
        private String _city;
        private Int32? _stateid;
        private String _zipcode;
        private Int32? _countryid;
        private String _phone1;
        private String _phone2;
        private String _note;
        private DateTime? _effectivedate;
        private DateTime? _expirationdate;
        private String _userdefined1;
        private String _userdefined2;
        private String _createuser;
        private DateTime? _createdate;
        private String _updateuser;
        private DateTime? _updatedate;
        private String _deleteuser;
        private DateTime? _deletedate;

        /// <summary>
        /// Flags marking which backing fields are settled. Each starts false and is only ever set
        /// to true, so every property is copied from bllObj at most once per instance.
        /// </summary>
        private Boolean initstatename;
        private Boolean initstateabbreviation;
        private Boolean initcountryname;
        private Boolean initstreetaddress;
        private Boolean initpatientaddressid;
        private Boolean initpatientid;
        private Boolean initaddresstype;
        private Boolean initaddressline1;
        private Boolean initaddressline2;
        private Boolean initaddressline3;
        private Boolean initcity;
        private Boolean initstateid;
        private Boolean initzipcode;
        private Boolean initcountryid;
        private Boolean initphone1;
        private Boolean initphone2;
        private Boolean initnote;
        private Boolean initeffectivedate;
        private Boolean initexpirationdate;
        private Boolean inituserdefined1;
        private Boolean inituserdefined2;
        private Boolean initcreateuser;
        private Boolean initcreatedate;
        private Boolean initupdateuser;
        private Boolean initupdatedate;
        private Boolean initdeleteuser;
        private Boolean initdeletedate;

        #endregion
        /// Unique Number for the object.
        public override Int32? UniqueNumber
        {
            get
            {
                // Goes through the PatientAddressId property rather than the field so the lazy
                // copy runs. With a wrapped object whose id is 42, the first UniqueNumber read
                // copies and returns 42. After PatientAddressId is set to 7, it returns 7.
                return PatientAddressId;
            }
        }
    }
}
