/*
 * Exposes a clinical code record to the web API layer as nullable, overridable properties backed
 * by a ClinicalCodeBLL object. Each property copies its value out of the business object lazily,
 * on the first read, and after that returns only its own backing field, so later changes to the
 * business object are not seen. A setter stores the value and marks the property as loaded, so a
 * value assigned before any read replaces the business object's value for good. When the model is
 * built without a business object, every property just holds what was assigned to it. UniqueNumber
 * reads through ClinicalCodeId, so reading it also triggers that lazy copy.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    using System;
    using System.Web;
    using System.Net.Http;
    using System.Web.Http;
    
    using Newtonsoft.Json;
    
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Enums;
    
    public class ClinicalCodeModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.ClinicalCodeBLL>
    {
        /// <summary>
        /// Backing fields hold each property's cached or assigned value. They start at null and
        /// stay null until a getter copies from bllObj or a setter assigns. Each one pairs with an
        /// init flag declared further down.
        /// </summary>
        private string _code;
        private string _codefoldername;
        private Nullable<int> _clinicalcodeid;
        private Nullable<SelveMex.Common.BLL.ClinicalCodeType> _codetype;
        private Nullable<SelveMex.Common.BLL.ClinicalCodeSource> _codesource;
        private string _inputcode;
        private string _description;
        private string _shortdescription;
        private string _revenuecode;
        private string _bursarcode;
        private Nullable<decimal> _fee;
        private Nullable<decimal> _rvus;
        private Nullable<bool> _showonstatement;
        private Nullable<int> _placeofserviceid;
        private Nullable<bool> _searchable;
        private Nullable<bool> _active;
        private Nullable<bool> _restricted;
        private Nullable<bool> _billable;
        private string _units;
        private Nullable<bool> _publishlabresults;
        private Nullable<bool> _prn;
        private string _createuser;
        private Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        private Nullable<System.DateTime> _deletedate;
        
        /// <summary>
        /// Kept alongside the base class's copy so the getters can read the typed ClinicalCodeBLL
        /// members directly. Because it is readonly, the constructor fixes it: a model created with
        /// the parameterless constructor can never be attached to a business object later, and its
        /// getters always skip the copy step.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.ClinicalCodeBLL bllObj;
        
        /// <summary>
        /// One flag per property records whether its backing field is settled. Once the flag is
        /// true, by a first read or by any assignment, the getter no longer consults bllObj.
        /// Nothing in this class resets a flag, so the cached value lasts for the object's
        /// lifetime.
        /// </summary>
        private bool initcode;
        
        private bool initcodefoldername;
        
        private bool initclinicalcodeid;
        
        private bool initcodetype;
        
        private bool initcodesource;
        
        private bool initinputcode;
        
        private bool initdescription;
        
        private bool initshortdescription;
        
        private bool initrevenuecode;
        
        private bool initbursarcode;
        
        private bool initfee;
        
        private bool initrvus;
        
        private bool initshowonstatement;
        
        private bool initplaceofserviceid;
        
        private bool initsearchable;
        
        private bool initactive;
        
        private bool initrestricted;
        
        private bool initbillable;
        
        private bool initunits;
        
        private bool initpublishlabresults;
        
        private bool initprn;
        
        private bool initcreateuser;
        
        private bool initcreatedate;
        
        private bool initupdateuser;
        
        private bool initupdatedate;
        
        private bool initdeleteuser;
        
        private bool initdeletedate;
        
        /// <summary>
        /// Leaves bllObj null, so every getter returns only what a setter has stored, and null for
        /// anything never assigned.
        /// </summary>
        protected ClinicalCodeModelBase()
        {
        }
        
        /// <summary>
        /// Hands the business object to the base class and keeps a typed reference here. No values
        /// are copied at construction time; each property copies its own value on its first read.
        /// </summary>
        protected ClinicalCodeModelBase(SelveMex.Common.BLL.Lookup.ClinicalCodeBLL bllObj) : 
                base(bllObj)
        {
            this.bllObj = bllObj;
        }
        
        /// <summary>
        /// MaxLength, Required and Scale in the attribute are declared metadata only. The getter
        /// and setter below do not check them, so a longer string, or null on a Required property,
        /// is stored unchanged.
        /// </summary>
        [PropertyDescription(MaxLength=40, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Code", Hint="The Clinical Code that can be used for reporting and billing.", Required=false, Scale=0)]
        public virtual string Code
        {
            get
            {
                // Copies from the business object only when one is attached and this property has
                // not yet been read or set. Example: if bllObj.Code is "A", the first read returns
                // "A". If bllObj.Code later becomes "B", further reads still return "A".
                if ((bllObj != null)
                            && (initcode == false))
                {
                    // The flag is raised before the business object is read. If that read throws,
                    // the exception propagates, but the property is already marked loaded, so
                    // later reads return the backing field (null) without trying again.
                    this.initcode = true;
                    this._code = bllObj.Code;
                }
                // Returns the backing field in every case. It is null when no business object is
                // attached and nothing was assigned.
                return this._code;
            }
            set
            {
                // Assigning any value, even null, marks the property loaded. A value set before
                // any read is therefore never overwritten by the business object's value, which
                // lets callers override single fields of an attached record.
                this._code = value;
                this.initcode = true;
            }
        }
        
        /// <summary>
        /// Same lazy-copy pattern as Code. The attribute declares MaxLength -1 here, unlike the
        /// fixed lengths on the other string properties.
        /// </summary>
        [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Folder", Hint="", Required=false, Scale=0)]
        public virtual string CodeFolderName
        {
            get
            {
                if ((bllObj != null)
                            && (initcodefoldername == false))
                {
                    this.initcodefoldername = true;
                    this._codefoldername = bllObj.CodeFolderName;
                }
                return this._codefoldername;
            }
            set
            {
                this._codefoldername = value;
                this.initcodefoldername = true;
            }
        }
        
        /// <summary>
        /// The record's identifier, which UniqueNumber also returns. When bllObj is null and
        /// nothing has been assigned, it is null, and UniqueNumber then reports null too.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Clinical Code ID", Hint="The unique number of the Clinical Code.", Required=false, Scale=0)]
        public virtual Nullable<int> ClinicalCodeId
        {
            get
            {
                if ((bllObj != null)
                            && (initclinicalcodeid == false))
                {
                    this.initclinicalcodeid = true;
                    this._clinicalcodeid = bllObj.ClinicalCodeId;
                }
                return this._clinicalcodeid;
            }
            set
            {
                this._clinicalcodeid = value;
                this.initclinicalcodeid = true;
            }
        }
        
        /// <summary>
        /// The enum value is copied as-is from bllObj.CodeType on the first read. After that, an
        /// assigned value, including null, takes precedence.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Code Type", Hint="The Clinical Code Type and options include Procedures, Immunizations, Laboratory, Radiology and Custom codes.", Required=true, Scale=0)]
        public virtual Nullable<SelveMex.Common.BLL.ClinicalCodeType> CodeType
        {
            get
            {
                if ((bllObj != null)
                            && (initcodetype == false))
                {
                    this.initcodetype = true;
                    this._codetype = bllObj.CodeType;
                }
                return this._codetype;
            }
            set
            {
                this._codetype = value;
                this.initcodetype = true;
            }
        }
        
        /// <summary>
        /// Like CodeType, the value comes from bllObj.CodeSource on the first read and then stays
        /// fixed in _codesource unless reassigned.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Code Source", Hint="The Source of the Clinical Code and options include CPT, HCPCS or Other.", Required=true, Scale=0)]
        public virtual Nullable<SelveMex.Common.BLL.ClinicalCodeSource> CodeSource
        {
            get
            {
                if ((bllObj != null)
                            && (initcodesource == false))
                {
                    this.initcodesource = true;
                    this._codesource = bllObj.CodeSource;
                }
                return this._codesource;
            }
            set
            {
                this._codesource = value;
                this.initcodesource = true;
            }
        }
        
        /// <summary>
        /// Cached and overridable independently of Code: setting one does not touch the other's
        /// flag. A model can therefore carry an assigned InputCode next to a Code that is still
        /// loaded lazily from the record.
        /// </summary>
        [PropertyDescription(MaxLength=40, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Input Code", Hint="If a Clinical Code needs to be entered more than once then the input code must be different for each entry in order to support reporting and billing.", Required=false, Scale=0)]
        public virtual string InputCode
        {
            get
            {
                if ((bllObj != null)
                            && (initinputcode == false))
                {
                    this.initinputcode = true;
                    this._inputcode = bllObj.InputCode;
                }
                return this._inputcode;
            }
            set
            {
                this._inputcode = value;
                this.initinputcode = true;
            }
        }
        
        /// <summary>
        /// Declared Required with MaxLength 2000. The model enforces neither, so these values only
        /// describe the field.
        /// </summary>
        [PropertyDescription(MaxLength=2000, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Description", Hint="The description associated with the Clinical Code.", Required=true, Scale=0)]
        public virtual string Description
        {
            get
            {
                if ((bllObj != null)
                            && (initdescription == false))
                {
                    this.initdescription = true;
                    this._description = bllObj.Description;
                }
                return this._description;
            }
            set
            {
                this._description = value;
                this.initdescription = true;
            }
        }
        
        [PropertyDescription(MaxLength=255, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Short Description", Hint="A short description associated with the Clinical Code.", Required=false, Scale=0)]
        public virtual string ShortDescription
        {
            get
            {
                if ((bllObj != null)
                            && (initshortdescription == false))
                {
                    this.initshortdescription = true;
                    this._shortdescription = bllObj.ShortDescription;
                }
                return this._shortdescription;
            }
            set
            {
                this._shortdescription = value;
                this.initshortdescription = true;
            }
        }
        
        [PropertyDescription(MaxLength=20, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Revenue Code", Hint="The Revenue Code associated with the Clinical Code, usually used in financial reporting.", Required=false, Scale=0)]
        public virtual string RevenueCode
        {
            get
            {
                if ((bllObj != null)
                            && (initrevenuecode == false))
                {
                    this.initrevenuecode = true;
                    this._revenuecode = bllObj.RevenueCode;
                }
                return this._revenuecode;
            }
            set
            {
                this._revenuecode = value;
                this.initrevenuecode = true;
            }
        }
        
        [PropertyDescription(MaxLength=20, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Bursar Code", Hint="The Bursar Code used for a Clinical Code. This can be utilized for the Bursar Export file.", Required=false, Scale=0)]
        public virtual string BursarCode
        {
            get
            {
                if ((bllObj != null)
                            && (initbursarcode == false))
                {
                    this.initbursarcode = true;
                    this._bursarcode = bllObj.BursarCode;
                }
                return this._bursarcode;
            }
            set
            {
                this._bursarcode = value;
                this.initbursarcode = true;
            }
        }
        
        /// <summary>
        /// Declared with Scale 2 and MaxLength 11, but no rounding happens here. A value such as
        /// 12.345 is stored and returned exactly as given.
        /// </summary>
        [PropertyDescription(MaxLength=11, LogicalFieldType=LogicalFieldType.EntityDecimalValue, Label="Fee", Hint="The default fee associated with the Clinical Code.", Required=false, Scale=2)]
        public virtual Nullable<decimal> Fee
        {
            get
            {
                if ((bllObj != null)
                            && (initfee == false))
                {
                    this.initfee = true;
                    this._fee = bllObj.Fee;
                }
                return this._fee;
            }
            set
            {
                this._fee = value;
                this.initfee = true;
            }
        }
        
        /// <summary>
        /// Also declared with Scale 2. As with Fee, the value passes through without rounding.
        /// </summary>
        [PropertyDescription(MaxLength=5, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="RVUs", Hint="Relative Value Unit (RVU) associated with the Clinical Code.", Required=false, Scale=2)]
        public virtual Nullable<decimal> Rvus
        {
            get
            {
                if ((bllObj != null)
                            && (initrvus == false))
                {
                    this.initrvus = true;
                    this._rvus = bllObj.Rvus;
                }
                return this._rvus;
            }
            set
            {
                this._rvus = value;
                this.initrvus = true;
            }
        }
        
        /// <summary>
        /// The nullable bool lets a model tell "not provided" (null) apart from false when no
        /// business object is attached.
        /// </summary>
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Show on Statement", Hint="Indicates if the Clinical Code should be printed on the Patient Statement.", Required=true, Scale=0)]
        public virtual Nullable<bool> ShowOnStatement
        {
            get
            {
                if ((bllObj != null)
                            && (initshowonstatement == false))
                {
                    this.initshowonstatement = true;
                    this._showonstatement = bllObj.ShowOnStatement;
                }
                return this._showonstatement;
            }
            set
            {
                this._showonstatement = value;
                this.initshowonstatement = true;
            }
        }
        
        /// <summary>
        /// An integer reference copied as a plain number from bllObj. Nothing here validates it.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Place of Service ID", Hint="The default Place of Service for a Clinical Code. This is used when generating Claims.", Required=false, Scale=0)]
        public virtual Nullable<int> PlaceOfServiceId
        {
            get
            {
                if ((bllObj != null)
                            && (initplaceofserviceid == false))
                {
                    this.initplaceofserviceid = true;
                    this._placeofserviceid = bllObj.PlaceOfServiceId;
                }
                return this._placeofserviceid;
            }
            set
            {
                this._placeofserviceid = value;
                this.initplaceofserviceid = true;
            }
        }
        
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Searchable", Hint="Indicates if the Clinical Code is Searchable when using the Code Search tool.", Required=true, Scale=0)]
        public virtual Nullable<bool> Searchable
        {
            get
            {
                if ((bllObj != null)
                            && (initsearchable == false))
                {
                    this.initsearchable = true;
                    this._searchable = bllObj.Searchable;
                }
                return this._searchable;
            }
            set
            {
                this._searchable = value;
                this.initsearchable = true;
            }
        }
        
        /// <summary>
        /// Each flag property caches on its own, so reading Active does not load Restricted or
        /// Billable.
        /// </summary>
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Active", Hint="Indicates if the Clinical Code remains active.", Required=true, Scale=0)]
        public virtual Nullable<bool> Active
        {
            get
            {
                if ((bllObj != null)
                            && (initactive == false))
                {
                    this.initactive = true;
                    this._active = bllObj.Active;
                }
                return this._active;
            }
            set
            {
                this._active = value;
                this.initactive = true;
            }
        }
        
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Restricted", Hint="Indicates if the Clinical Code should automatically be marked as restricted when applied to an Encounter.", Required=true, Scale=0)]
        public virtual Nullable<bool> Restricted
        {
            get
            {
                if ((bllObj != null)
                            && (initrestricted == false))
                {
                    this.initrestricted = true;
                    this._restricted = bllObj.Restricted;
                }
                return this._restricted;
            }
            set
            {
                this._restricted = value;
                this.initrestricted = true;
            }
        }
        
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Billable", Hint="Indicates if the Clinical Code should be included in the billing process.", Required=true, Scale=0)]
        public virtual Nullable<bool> Billable
        {
            get
            {
                if ((bllObj != null)
                            && (initbillable == false))
                {
                    this.initbillable = true;
                    this._billable = bllObj.Billable;
                }
                return this._billable;
            }
            set
            {
                this._billable = value;
                this.initbillable = true;
            }
        }
        
        /// <summary>
        /// A free string that is copied and cached like the other text fields. An empty string from
        /// bllObj is kept as empty, not turned into null.
        /// </summary>
        [PropertyDescription(MaxLength=30, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Units", Hint="The Units associated with the Dose for the Immunization.  Used to reflect the actual quantity of the substance administered.", Required=false, Scale=0)]
        public virtual string Units
        {
            get
            {
                if ((bllObj != null)
                            && (initunits == false))
                {
                    this.initunits = true;
                    this._units = bllObj.Units;
                }
                return this._units;
            }
            set
            {
                this._units = value;
                this.initunits = true;
            }
        }
        
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.EntityAttribute, Label=" Publish Results to Portal", Hint="When true, Results can be automatically published to the Portal.  Requires I-Link.", Required=false, Scale=0)]
        public virtual Nullable<bool> PublishLabResults
        {
            get
            {
                if ((bllObj != null)
                            && (initpublishlabresults == false))
                {
                    this.initpublishlabresults = true;
                    this._publishlabresults = bllObj.PublishLabResults;
                }
                return this._publishlabresults;
            }
            set
            {
                this._publishlabresults = value;
                this.initpublishlabresults = true;
            }
        }
        
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="PRN", Hint="Indiciates if the Medication is PRN.", Required=false, Scale=0)]
        public virtual Nullable<bool> Prn
        {
            get
            {
                if ((bllObj != null)
                            && (initprn == false))
                {
                    this.initprn = true;
                    this._prn = bllObj.Prn;
                }
                return this._prn;
            }
            set
            {
                this._prn = value;
                this.initprn = true;
            }
        }
        
        /// <summary>
        /// The audit fields follow the same rules as the others. They can be set freely here, and
        /// once one is assigned, the record's own value for it is never read.
        /// </summary>
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Create User", Hint="", Required=false, Scale=0)]
        public virtual string CreateUser
        {
            get
            {
                if ((bllObj != null)
                            && (initcreateuser == false))
                {
                    this.initcreateuser = true;
                    this._createuser = bllObj.CreateUser;
                }
                return this._createuser;
            }
            set
            {
                this._createuser = value;
                this.initcreateuser = true;
            }
        }
        
        [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Create Date", Hint="", Required=false, Scale=0)]
        public virtual Nullable<System.DateTime> CreateDate
        {
            get
            {
                if ((bllObj != null)
                            && (initcreatedate == false))
                {
                    this.initcreatedate = true;
                    this._createdate = bllObj.CreateDate;
                }
                return this._createdate;
            }
            set
            {
                this._createdate = value;
                this.initcreatedate = true;
            }
        }
        
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Update User", Hint="", Required=false, Scale=0)]
        public virtual string UpdateUser
        {
            get
            {
                if ((bllObj != null)
                            && (initupdateuser == false))
                {
                    this.initupdateuser = true;
                    this._updateuser = bllObj.UpdateUser;
                }
                return this._updateuser;
            }
            set
            {
                this._updateuser = value;
                this.initupdateuser = true;
            }
        }
        
        [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Update Date", Hint="", Required=false, Scale=0)]
        public virtual Nullable<System.DateTime> UpdateDate
        {
            get
            {
                if ((bllObj != null)
                            && (initupdatedate == false))
                {
                    this.initupdatedate = true;
                    this._updatedate = bllObj.UpdateDate;
                }
                return this._updatedate;
            }
            set
            {
                this._updatedate = value;
                this.initupdatedate = true;
            }
        }
        
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Delete User", Hint="", Required=false, Scale=0)]
        public virtual string DeleteUser
        {
            get
            {
                if ((bllObj != null)
                            && (initdeleteuser == false))
                {
                    this.initdeleteuser = true;
                    this._deleteuser = bllObj.DeleteUser;
                }
                return this._deleteuser;
            }
            set
            {
                this._deleteuser = value;
                this.initdeleteuser = true;
            }
        }
        
        /// <summary>
        /// Reading DeleteDate only returns what was cached or assigned; it has no effect on the
        /// record.
        /// </summary>
        [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Delete Date", Hint="", Required=false, Scale=0)]
        public virtual Nullable<System.DateTime> DeleteDate
        {
            get
            {
                if ((bllObj != null)
                            && (initdeletedate == false))
                {
                    this.initdeletedate = true;
                    this._deletedate = bllObj.DeleteDate;
                }
                return this._deletedate;
            }
            set
            {
                this._deletedate = value;
                this.initdeletedate = true;
            }
        }
        
        /// <summary>
        /// Supplies the base class's identifier by going through the ClinicalCodeId property rather
        /// than reading _clinicalcodeid directly, so the lazy copy runs if needed. It has no
        /// setter; assigning ClinicalCodeId changes what it returns.
        /// </summary>
        public override Nullable<int> UniqueNumber
        {
            get
            {
                return this.ClinicalCodeId;
            }
        }
    }
}
