/*
 * Exposes an immunization record held by an ImmunizationBLL object as a set of nullable,
 * overridable model properties. Each property reads its value from the business object lazily, on
 * its first get, and caches it in a private backing field. A matching init flag records that the
 * field now holds the value to return. Once a value is loaded or set, later reads return the
 * cached field and do not consult the business object again. Setters change only the cached field
 * and never write back to bllObj. A model built without a business object returns only what has
 * been assigned through the setters, or null.
 */
#region --using--
using System;
using System.Web;
using Newtonsoft.Json;

using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Exceptions;
using System.ComponentModel;
#endregion
namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Model wrapper whose public properties mirror the ImmunizationBLL fields one for one. Each
	/// pairs a private backing field in the class vars region with a private init flag in the
	/// initializer region. A new property must add both members and copy the same get and set
	/// pattern, or it will either never load from bllObj or reload on every read.
	/// </summary>
	public class ImmunizationModelBase : EntityModelBase<ImmunizationBLL>  
	{				
        #region --class vars--
		/// <summary>
		/// Backing fields are all nullable or reference types, so a property that was never loaded
		/// or set reads as null. Null here also means "not yet loaded" only while the matching init
		/// flag is false; after that it is a real cached value.
		/// </summary>
		private bool? _onsite;
		private string _onsitedisplay;
		private int? _customvaccinetypeid;
		/// <summary>
		/// Enum-typed backing fields are declared nullable, so an absent value is null rather than
		/// the enum's default member.
		/// </summary>
		private ImmVaccineType? _vaccinetype;
		private int? _immunizationid;
		private int? _patientid;
		private int? _encounterid;
		private int? _clinicalcodeid;
		private string _code;
		private string _inputcode;
		private string _description;
		private string _shortdescription;
		/// <summary>
		/// Holds the cached BillStatus value; the property of the same name below shadows the enum
		/// type name inside this class, which is why the field type and the property share one
		/// identifier.
		/// </summary>
		private BillStatus? _billstatus;
		private int? _orderinguserid;
		private string _note;
		private string _reason;
		private string _route;
		private string _site;
		private string _dose;
		private string _manufacturer;
		private string _lot;
		private DateTime? _expirationdate;
		private bool? _visprovided;
		private DateTime? _visdate;
		private DateTime? _immunizationdate;
		private bool? _restricted;
		private bool? _showonstatement;
		private bool? _includeincompliancecheck;
		private DateTime? _completeddate;
		private int? _completedby;
		private string _actionguid;
		private string _ndccode;
		private DateTime? _registrysentdate;
		private bool? _includedinlocalinventory;
		private string _units;
		private bool? _verified;
		private int? _dosenumber;
		private bool? _seriescomplete;
		/// <summary>
		/// Same naming overlap as BillStatus: the WhiteboardStatus property below carries the
		/// enum's own name as its identifier.
		/// </summary>
		private WhiteboardStatus? _whiteboardstatus;
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;
		#endregion
		#region --business object--
		/// <summary>
		/// Source of every lazily loaded value. Readonly, so it is fixed by whichever constructor
		/// ran; getters check it for null on each first read, which makes a model with no business
		/// object behave as a plain data holder.
		/// </summary>
		protected readonly ImmunizationBLL bllObj;
		#endregion
	    #region --constructors--
		/// <summary>
		/// Leaves bllObj null, so no getter ever loads anything and every property starts out null
		/// until assigned. Useful for building a model from incoming data rather than from a stored
		/// record.
		/// </summary>
		protected ImmunizationModelBase()
		{
		}
				
		/// <summary>
		/// Passes the business object to the base constructor and also keeps its own typed
		/// reference. The getters in this class use that reference. Passing null gives the same
		/// behavior as the parameterless constructor for these properties.
		/// </summary>
		protected ImmunizationModelBase(ImmunizationBLL bllObj)
            : base(bllObj)
		{
			// Must be assigned here because the field is readonly; it cannot be attached later, so
			// a model that needs loading must be created through this constructor.
			this.bllObj = bllObj;
		}
		#endregion
				
        #region --public properties--
		
		/// <summary>
		/// Attribute metadata describing the property (label, hint, maximum length, logical type,
		/// required, scale). The getter and setter here do not read or enforce any of it; for
		/// example, Required = true on other properties does not stop them returning null.
		/// </summary>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, Label = @"On-Site", Hint = @"On-Site", Required = false, Scale = 0)]
		public virtual bool?  OnSite 
		{
			// Lazy load, traced: a model built with a business object whose OnSite is true. The
			// first read finds initonsite false, sets it, copies true into _onsite and returns
			// true. Every later read skips the block and returns the cached true, even if
			// bllObj.OnSite changes afterwards.
			get 
		    { 
		        // Both conditions are needed: the null check keeps the parameterless model from
		        // dereferencing a missing object, and the flag check makes the copy happen at most
		        // once per property per model instance.
		        if(this.bllObj != null && !initonsite)
		        {
                    // The flag is set before the business object is read. If that read throws, the
                    // flag stays true, and the next get returns the still-null backing field
                    // instead of retrying the load.
                    initonsite = true;
					this._onsite = bllObj.OnSite;            
		        }
		        return this._onsite;
		    }
		    // Setting a value wins over any later lazy load. For example, assigning OnSite = false
		    // before the first read sets initonsite, so a following get returns false and never
		    // copies bllObj.OnSite. The business object itself keeps its own value.
		    set 
		    { 
                this._onsite = value;
                // Marking the flag here is what stops a subsequent first read from overwriting the
                // assigned value with the business object's value; assigning null also counts as
                // initialized and is returned as null.
                initonsite = true;
		    }
		}
		
		/// <summary>
		/// Text counterpart of OnSite with the same label and hint, loaded independently from
		/// bllObj.OnSiteDisplay. Setting one of the two does not update or reset the other, so they
		/// can disagree after an assignment.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Other, Label = @"On-Site", Hint = @"On-Site", Required = false, Scale = 0)]
		public virtual string   OnSiteDisplay 
		{
			get 
		    { 
		        if(this.bllObj != null && !initonsitedisplay)
		        {
                    initonsitedisplay = true;
					this._onsitedisplay = bllObj.OnSiteDisplay;            
		        }
		        return this._onsitedisplay;
		    }
		    set 
		    { 
                this._onsitedisplay = value;
                initonsitedisplay = true;
		    }
		}
		
		/// <summary>
		/// Follows the same load-once, set-overrides pattern as OnSite; the cached id is whatever
		/// bllObj.CustomVaccineTypeId returned on first read.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = @"CUSTOM_VACCINATION_TYPE", Hint = @"", Required = false, Scale = 0)]
		public virtual int?  CustomVaccineTypeId 
		{
			get 
		    { 
		        if(this.bllObj != null && !initcustomvaccinetypeid)
		        {
                    initcustomvaccinetypeid = true;
					this._customvaccinetypeid = bllObj.CustomVaccineTypeId;            
		        }
		        return this._customvaccinetypeid;
		    }
		    set 
		    { 
                this._customvaccinetypeid = value;
                initcustomvaccinetypeid = true;
		    }
		}
		
		/// <summary>
		/// Nullable enum copied as-is from the business object on first read; no mapping or
		/// validation of the enum value happens in this getter.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = @"Vaccine Type", Hint = @"The type of Vaccine administered.", Required = false, Scale = 0)]
		public virtual ImmVaccineType?  VaccineType 
		{
			get 
		    { 
		        if(this.bllObj != null && !initvaccinetype)
		        {
                    initvaccinetype = true;
					this._vaccinetype = bllObj.VaccineType;            
		        }
		        return this._vaccinetype;
		    }
		    set 
		    { 
                this._vaccinetype = value;
                initvaccinetype = true;
		    }
		}
		
		/// <summary>
		/// Key value that UniqueNumber below returns, so reading UniqueNumber triggers this
		/// property's lazy load. Assigning ImmunizationId therefore also changes what UniqueNumber
		/// reports.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = @"Immunization ID", Hint = @"The unique number of the Immunization record.", Required = false, Scale = 0)]
		public virtual int?  ImmunizationId 
		{
			get 
		    { 
		        if(this.bllObj != null && !initimmunizationid)
		        {
                    initimmunizationid = true;
					this._immunizationid = bllObj.ImmunizationId;            
		        }
		        return this._immunizationid;
		    }
		    set 
		    { 
                this._immunizationid = value;
                initimmunizationid = true;
		    }
		}
		
		/// <summary>
		/// Marked Required = true in its metadata. The getter still returns null when there is no
		/// business object and nothing was assigned; any required check lives outside this class.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = @"Patient", Hint = @"The patient associated with the Immunization record.", Required = true, Scale = 0)]
		public virtual int?  PatientId 
		{
			get 
		    { 
		        if(this.bllObj != null && !initpatientid)
		        {
                    initpatientid = true;
					this._patientid = bllObj.PatientId;            
		        }
		        return this._patientid;
		    }
		    set 
		    { 
                this._patientid = value;
                initpatientid = true;
		    }
		}
		
		/// <summary>
		/// Optional link to an encounter; loaded on first read like the other properties, and null
		/// both when bllObj has no value and when the model has no business object.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = @"Encounter", Hint = @"The Encounter that the Immunization was applied to.", Required = false, Scale = 0)]
		public virtual int?  EncounterId 
		{
			get 
		    { 
		        if(this.bllObj != null && !initencounterid)
		        {
                    initencounterid = true;
					this._encounterid = bllObj.EncounterId;            
		        }
		        return this._encounterid;
		    }
		    set 
		    { 
                this._encounterid = value;
                initencounterid = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = @"Clinical Code", Hint = @"The unique number of the Clinical Code  associated with the Immunization.", Required = false, Scale = 0)]
		public virtual int?  ClinicalCodeId 
		{
			get 
		    { 
		        if(this.bllObj != null && !initclinicalcodeid)
		        {
                    initclinicalcodeid = true;
					this._clinicalcodeid = bllObj.ClinicalCodeId;            
		        }
		        return this._clinicalcodeid;
		    }
		    set 
		    { 
                this._clinicalcodeid = value;
                initclinicalcodeid = true;
		    }
		}
		
		/// <summary>
		/// String values are copied by reference from the business object on first read. The
		/// declared MaxLength of 40 is metadata only; longer strings assigned through the setter
		/// are stored unchanged.
		/// </summary>
		[PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Other, Label = @"Code", Hint = @"The billing code for the Immunization at the time the Immunization was applied.", Required = false, Scale = 0)]
		public virtual string   Code 
		{
			get 
		    { 
		        if(this.bllObj != null && !initcode)
		        {
                    initcode = true;
					this._code = bllObj.Code;            
		        }
		        return this._code;
		    }
		    set 
		    { 
                this._code = value;
                initcode = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Other, Label = @"Input Code", Hint = @"The Input Code for the Immunization.", Required = false, Scale = 0)]
		public virtual string   InputCode 
		{
			get 
		    { 
		        if(this.bllObj != null && !initinputcode)
		        {
                    initinputcode = true;
					this._inputcode = bllObj.InputCode;            
		        }
		        return this._inputcode;
		    }
		    set 
		    { 
                this._inputcode = value;
                initinputcode = true;
		    }
		}
		
		/// <summary>
		/// Declared with a larger maximum length than ShortDescription. The two are cached
		/// separately, so setting one leaves the other to load from bllObj on its own first read.
		/// </summary>
		[PropertyDescription(MaxLength = 2000, LogicalFieldType = LogicalFieldType.Other, Label = @"Description", Hint = @"The Description of the Immunization at the time the Immunization was applied.", Required = false, Scale = 0)]
		public virtual string   Description 
		{
			get 
		    { 
		        if(this.bllObj != null && !initdescription)
		        {
                    initdescription = true;
					this._description = bllObj.Description;            
		        }
		        return this._description;
		    }
		    set 
		    { 
                this._description = value;
                initdescription = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 255, LogicalFieldType = LogicalFieldType.Other, Label = @"Short Description", Hint = @"The Short Description of the Immunization at the time the Immunization was applied.", Required = false, Scale = 0)]
		public virtual string   ShortDescription 
		{
			get 
		    { 
		        if(this.bllObj != null && !initshortdescription)
		        {
                    initshortdescription = true;
					this._shortdescription = bllObj.ShortDescription;            
		        }
		        return this._shortdescription;
		    }
		    set 
		    { 
                this._shortdescription = value;
                initshortdescription = true;
		    }
		}
		
		/// <summary>
		/// Property name matches its enum type; inside the getter, BillStatus on bllObj refers to
		/// the business object's member, while the return type is the nullable enum.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = @"Bill Status", Hint = @"The Bill Status of the Immunization.", Required = false, Scale = 0)]
		public virtual BillStatus?  BillStatus 
		{
			get 
		    { 
		        if(this.bllObj != null && !initbillstatus)
		        {
                    initbillstatus = true;
					this._billstatus = bllObj.BillStatus;            
		        }
		        return this._billstatus;
		    }
		    set 
		    { 
                this._billstatus = value;
                initbillstatus = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = @"Ordering User", Hint = @"The Dravivel User who applied the Immunization Code in the Encounter.", Required = false, Scale = 0)]
		public virtual int?  OrderingUserId 
		{
			get 
		    { 
		        if(this.bllObj != null && !initorderinguserid)
		        {
                    initorderinguserid = true;
					this._orderinguserid = bllObj.OrderingUserId;            
		        }
		        return this._orderinguserid;
		    }
		    set 
		    { 
                this._orderinguserid = value;
                initorderinguserid = true;
		    }
		}
		
		/// <summary>
		/// Unbounded note text, per the MaxLength value used for free text elsewhere in this class;
		/// loaded and cached like any other string property.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Other, Label = @"Note", Hint = @"A general note related to the Immunization.", Required = false, Scale = 0)]
		public virtual string   Note 
		{
			get 
		    { 
		        if(this.bllObj != null && !initnote)
		        {
                    initnote = true;
					this._note = bllObj.Note;            
		        }
		        return this._note;
		    }
		    set 
		    { 
                this._note = value;
                initnote = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Other, Label = @"Reason", Hint = @"The Reason the Vaccination was received.", Required = false, Scale = 0)]
		public virtual string   Reason 
		{
			get 
		    { 
		        if(this.bllObj != null && !initreason)
		        {
                    initreason = true;
					this._reason = bllObj.Reason;            
		        }
		        return this._reason;
		    }
		    set 
		    { 
                this._reason = value;
                initreason = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Other, Label = @"Route", Hint = @"The Vaccination Route e.g. intramuscular, nasal etc.", Required = false, Scale = 0)]
		public virtual string   Route 
		{
			get 
		    { 
		        if(this.bllObj != null && !initroute)
		        {
                    initroute = true;
					this._route = bllObj.Route;            
		        }
		        return this._route;
		    }
		    set 
		    { 
                this._route = value;
                initroute = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Other, Label = @"Site", Hint = @"The Site where the vaccination was applied.", Required = false, Scale = 0)]
		public virtual string   Site 
		{
			get 
		    { 
		        if(this.bllObj != null && !initsite)
		        {
                    initsite = true;
					this._site = bllObj.Site;            
		        }
		        return this._site;
		    }
		    set 
		    { 
                this._site = value;
                initsite = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.Other, Label = @"Dose", Hint = @"The Vaccination Dose.", Required = false, Scale = 0)]
		public virtual string   Dose 
		{
			get 
		    { 
		        if(this.bllObj != null && !initdose)
		        {
                    initdose = true;
					this._dose = bllObj.Dose;            
		        }
		        return this._dose;
		    }
		    set 
		    { 
                this._dose = value;
                initdose = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Other, Label = @"Manufacturer", Hint = @"The Manufacturer of the Vaccine administered.", Required = false, Scale = 0)]
		public virtual string   Manufacturer 
		{
			get 
		    { 
		        if(this.bllObj != null && !initmanufacturer)
		        {
                    initmanufacturer = true;
					this._manufacturer = bllObj.Manufacturer;            
		        }
		        return this._manufacturer;
		    }
		    set 
		    { 
                this._manufacturer = value;
                initmanufacturer = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Other, Label = @"Lot", Hint = @"The Lot for the vaccine.", Required = false, Scale = 0)]
		public virtual string   Lot 
		{
			get 
		    { 
		        if(this.bllObj != null && !initlot)
		        {
                    initlot = true;
					this._lot = bllObj.Lot;            
		        }
		        return this._lot;
		    }
		    set 
		    { 
                this._lot = value;
                initlot = true;
		    }
		}
		
		/// <summary>
		/// One of only two properties tagged LogicalFieldType.Date. Others holding dates, such as
		/// VisDate, CompletedDate or RegistrySentDate, are tagged Other, so consumers that branch
		/// on the logical type will treat them differently.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = @"Expiration Date", Hint = @"The Expiration Date for the vaccine administered.", Required = false, Scale = 0)]
		public virtual DateTime?  ExpirationDate 
		{
			get 
		    { 
		        if(this.bllObj != null && !initexpirationdate)
		        {
                    initexpirationdate = true;
					this._expirationdate = bllObj.ExpirationDate;            
		        }
		        return this._expirationdate;
		    }
		    set 
		    { 
                this._expirationdate = value;
                initexpirationdate = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, Label = @"VIS Provided", Hint = @"Indicates if a Vaccination Information Statement was provided to the Patient.", Required = false, Scale = 0)]
		public virtual bool?  VisProvided 
		{
			get 
		    { 
		        if(this.bllObj != null && !initvisprovided)
		        {
                    initvisprovided = true;
					this._visprovided = bllObj.VisProvided;            
		        }
		        return this._visprovided;
		    }
		    set 
		    { 
                this._visprovided = value;
                initvisprovided = true;
		    }
		}
		
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Other, Label = @"VIS Date", Hint = @"The date of the Vaccination Information Statement provided.", Required = false, Scale = 0)]
		public virtual DateTime?  VisDate 
		{
			get 
		    { 
		        if(this.bllObj != null && !initvisdate)
		        {
                    initvisdate = true;
					this._visdate = bllObj.VisDate;            
		        }
		        return this._visdate;
		    }
		    set 
		    { 
                this._visdate = value;
                initvisdate = true;
		    }
		}
		
		/// <summary>
		/// Required = true and LogicalFieldType.Date in the metadata; the value itself is a plain
		/// cached copy of bllObj.ImmunizationDate taken on first read.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = @"Immunization Date", Hint = @"The date that the Immunization was administered.", Required = true, Scale = 0)]
		public virtual DateTime?  ImmunizationDate 
		{
			get 
		    { 
		        if(this.bllObj != null && !initimmunizationdate)
		        {
                    initimmunizationdate = true;
					this._immunizationdate = bllObj.ImmunizationDate;            
		        }
		        return this._immunizationdate;
		    }
		    set 
		    { 
                this._immunizationdate = value;
                initimmunizationdate = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, Label = @"Restricted", Hint = @"Indicates if the Immunization is restricted.", Required = false, Scale = 0)]
		public virtual bool?  Restricted 
		{
			get 
		    { 
		        if(this.bllObj != null && !initrestricted)
		        {
                    initrestricted = true;
					this._restricted = bllObj.Restricted;            
		        }
		        return this._restricted;
		    }
		    set 
		    { 
                this._restricted = value;
                initrestricted = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, Label = @"Show On Statement", Hint = @"Indicates if the Clinical Code should be printed on the Patient Statement.", Required = false, Scale = 0)]
		public virtual bool?  ShowOnStatement 
		{
			get 
		    { 
		        if(this.bllObj != null && !initshowonstatement)
		        {
                    initshowonstatement = true;
					this._showonstatement = bllObj.ShowOnStatement;            
		        }
		        return this._showonstatement;
		    }
		    set 
		    { 
                this._showonstatement = value;
                initshowonstatement = true;
		    }
		}
		
		/// <summary>
		/// Required = true in the metadata, yet a nullable bool; callers reading it must handle
		/// null as well as true and false.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, Label = @"Include In Compliance Check", Hint = @"Indicates if the vaccination should be included in the Compliance calculation.", Required = true, Scale = 0)]
		public virtual bool?  IncludeInComplianceCheck 
		{
			get 
		    { 
		        if(this.bllObj != null && !initincludeincompliancecheck)
		        {
                    initincludeincompliancecheck = true;
					this._includeincompliancecheck = bllObj.IncludeInComplianceCheck;            
		        }
		        return this._includeincompliancecheck;
		    }
		    set 
		    { 
                this._includeincompliancecheck = value;
                initincludeincompliancecheck = true;
		    }
		}
		
		/// <summary>
		/// Cached separately from ImmunizationDate even though both hints describe when the
		/// vaccination was given; the two can hold different values, and setting one does not
		/// affect the other.
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Other, Label = @"Completed Date", Hint = @"The date that the vaccination was administered.", Required = false, Scale = 0)]
		public virtual DateTime?  CompletedDate 
		{
			get 
		    { 
		        if(this.bllObj != null && !initcompleteddate)
		        {
                    initcompleteddate = true;
					this._completeddate = bllObj.CompletedDate;            
		        }
		        return this._completeddate;
		    }
		    set 
		    { 
                this._completeddate = value;
                initcompleteddate = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = @"Completed By", Hint = @"The Dravivel User who administered the vaccination.", Required = false, Scale = 0)]
		public virtual int?  CompletedBy 
		{
			get 
		    { 
		        if(this.bllObj != null && !initcompletedby)
		        {
                    initcompletedby = true;
					this._completedby = bllObj.CompletedBy;            
		        }
		        return this._completedby;
		    }
		    set 
		    { 
                this._completedby = value;
                initcompletedby = true;
		    }
		}
		
		/// <summary>
		/// Stored as a plain string, with no parsing or format check on the value in either
		/// direction.
		/// </summary>
		[PropertyDescription(MaxLength = 128, LogicalFieldType = LogicalFieldType.Other, Label = @"Action GUID", Hint = @"Indicates if the Immunization was applied as a result of a Form action.", Required = false, Scale = 0)]
		public virtual string   ActionGuid 
		{
			get 
		    { 
		        if(this.bllObj != null && !initactionguid)
		        {
                    initactionguid = true;
					this._actionguid = bllObj.ActionGuid;            
		        }
		        return this._actionguid;
		    }
		    set 
		    { 
                this._actionguid = value;
                initactionguid = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 50, LogicalFieldType = LogicalFieldType.Other, Label = @"NDC Code", Hint = @"The NDC Code associated with the Immunization Code.", Required = false, Scale = 0)]
		public virtual string   NdcCode 
		{
			get 
		    { 
		        if(this.bllObj != null && !initndccode)
		        {
                    initndccode = true;
					this._ndccode = bllObj.NdcCode;            
		        }
		        return this._ndccode;
		    }
		    set 
		    { 
                this._ndccode = value;
                initndccode = true;
		    }
		}
		
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Other, Label = @"Registry Sent Date", Hint = @"The date that the Immunization information was sent to an outside registry.", Required = false, Scale = 0)]
		public virtual DateTime?  RegistrySentDate 
		{
			get 
		    { 
		        if(this.bllObj != null && !initregistrysentdate)
		        {
                    initregistrysentdate = true;
					this._registrysentdate = bllObj.RegistrySentDate;            
		        }
		        return this._registrysentdate;
		    }
		    set 
		    { 
                this._registrysentdate = value;
                initregistrysentdate = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, Label = @"Included in local inventory", Hint = @"When true this immunization was dispensed from local inventory", Required = false, Scale = 0)]
		public virtual bool?  IncludedInLocalInventory 
		{
			get 
		    { 
		        if(this.bllObj != null && !initincludedinlocalinventory)
		        {
                    initincludedinlocalinventory = true;
					this._includedinlocalinventory = bllObj.IncludedInLocalInventory;            
		        }
		        return this._includedinlocalinventory;
		    }
		    set 
		    { 
                this._includedinlocalinventory = value;
                initincludedinlocalinventory = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Other, Label = @"Units", Hint = @"The type of units administered.", Required = false, Scale = 0)]
		public virtual string   Units 
		{
			get 
		    { 
		        if(this.bllObj != null && !initunits)
		        {
                    initunits = true;
					this._units = bllObj.Units;            
		        }
		        return this._units;
		    }
		    set 
		    { 
                this._units = value;
                initunits = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, Label = @"Verified", Hint = @"Indicates if the Immunization has been verified.", Required = false, Scale = 0)]
		public virtual bool?  Verified 
		{
			get 
		    { 
		        if(this.bllObj != null && !initverified)
		        {
                    initverified = true;
					this._verified = bllObj.Verified;            
		        }
		        return this._verified;
		    }
		    set 
		    { 
                this._verified = value;
                initverified = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = @"Dose Number", Hint = @"The Vaccination Series Dose number.", Required = false, Scale = 0)]
		public virtual int?  DoseNumber 
		{
			get 
		    { 
		        if(this.bllObj != null && !initdosenumber)
		        {
                    initdosenumber = true;
					this._dosenumber = bllObj.DoseNumber;            
		        }
		        return this._dosenumber;
		    }
		    set 
		    { 
                this._dosenumber = value;
                initdosenumber = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Other, Label = @"Series Complete", Hint = @"Indicates if the Vaccination Series is complete.", Required = false, Scale = 0)]
		public virtual bool?  SeriesComplete 
		{
			get 
		    { 
		        if(this.bllObj != null && !initseriescomplete)
		        {
                    initseriescomplete = true;
					this._seriescomplete = bllObj.SeriesComplete;            
		        }
		        return this._seriescomplete;
		    }
		    set 
		    { 
                this._seriescomplete = value;
                initseriescomplete = true;
		    }
		}
		
		/// <summary>
		/// Property name matches its enum type, as with BillStatus; value comes straight from
		/// bllObj.WhiteboardStatus on first read.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Other, Label = @"Whiteboard Status", Hint = @"The status of the Immunization displayed on the Whiteboard.", Required = false, Scale = 0)]
		public virtual WhiteboardStatus?  WhiteboardStatus 
		{
			get 
		    { 
		        if(this.bllObj != null && !initwhiteboardstatus)
		        {
                    initwhiteboardstatus = true;
					this._whiteboardstatus = bllObj.WhiteboardStatus;            
		        }
		        return this._whiteboardstatus;
		    }
		    set 
		    { 
                this._whiteboardstatus = value;
                initwhiteboardstatus = true;
		    }
		}
		
		/// <summary>
		/// Audit fields (create, update, delete user and date) use the same lazy pattern and
		/// setters. Assigning them changes only this model's cached copy, not the business object.
		/// </summary>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, Label = @"Create User", Hint = @"", Required = false, Scale = 0)]
		public virtual string   CreateUser 
		{
			get 
		    { 
		        if(this.bllObj != null && !initcreateuser)
		        {
                    initcreateuser = true;
					this._createuser = bllObj.CreateUser;            
		        }
		        return this._createuser;
		    }
		    set 
		    { 
                this._createuser = value;
                initcreateuser = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, Label = @"Create Date", Hint = @"", Required = false, Scale = 0)]
		public virtual DateTime?  CreateDate 
		{
			get 
		    { 
		        if(this.bllObj != null && !initcreatedate)
		        {
                    initcreatedate = true;
					this._createdate = bllObj.CreateDate;            
		        }
		        return this._createdate;
		    }
		    set 
		    { 
                this._createdate = value;
                initcreatedate = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, Label = @"Update User", Hint = @"", Required = false, Scale = 0)]
		public virtual string   UpdateUser 
		{
			get 
		    { 
		        if(this.bllObj != null && !initupdateuser)
		        {
                    initupdateuser = true;
					this._updateuser = bllObj.UpdateUser;            
		        }
		        return this._updateuser;
		    }
		    set 
		    { 
                this._updateuser = value;
                initupdateuser = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, Label = @"Update Date", Hint = @"", Required = false, Scale = 0)]
		public virtual DateTime?  UpdateDate 
		{
			get 
		    { 
		        if(this.bllObj != null && !initupdatedate)
		        {
                    initupdatedate = true;
					this._updatedate = bllObj.UpdateDate;            
		        }
		        return this._updatedate;
		    }
		    set 
		    { 
                this._updatedate = value;
                initupdatedate = true;
		    }
		}
		
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Other, Label = @"Delete User", Hint = @"", Required = false, Scale = 0)]
		public virtual string   DeleteUser 
		{
			get 
		    { 
		        if(this.bllObj != null && !initdeleteuser)
		        {
                    initdeleteuser = true;
					this._deleteuser = bllObj.DeleteUser;            
		        }
		        return this._deleteuser;
		    }
		    set 
		    { 
                this._deleteuser = value;
                initdeleteuser = true;
		    }
		}
		
		/// <summary>
		/// DeleteDate is loaded like any other value. This class applies no filtering based on
		/// whether it is set.
		/// </summary>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Other, Label = @"Delete Date", Hint = @"", Required = false, Scale = 0)]
		public virtual DateTime?  DeleteDate 
		{
			get 
		    { 
		        if(this.bllObj != null && !initdeletedate)
		        {
                    initdeletedate = true;
					this._deletedate = bllObj.DeleteDate;            
		        }
		        return this._deletedate;
		    }
		    set 
		    { 
                this._deletedate = value;
                initdeletedate = true;
		    }
		}
		#endregion
  		
		#region --properties with specific name mapping--
		
		/// <summary>
		/// Overrides the base member with a read-only view of ImmunizationId. Because it goes
		/// through that property rather than the field, the first call can load the id from bllObj,
		/// and an id assigned through the setter is returned here too.
		/// </summary>
		public override int? UniqueNumber 
		{
			get { return ImmunizationId; }			
		} 
		
		#endregion
		#region --property initializer dictionary--
		/// <summary>
		/// Per-property load flags, all false on construction. A flag turns true on the first get
		/// when a business object exists, or on any set, and never goes back to false. So each
		/// property is loaded from bllObj at most once per instance.
		/// </summary>
		private bool initonsite;			
		private bool initonsitedisplay;			
		private bool initcustomvaccinetypeid;			
		private bool initvaccinetype;			
		private bool initimmunizationid;			
		private bool initpatientid;			
		private bool initencounterid;			
		private bool initclinicalcodeid;			
		private bool initcode;			
		private bool initinputcode;			
		private bool initdescription;			
		private bool initshortdescription;			
		private bool initbillstatus;			
		private bool initorderinguserid;			
		private bool initnote;			
		private bool initreason;			
		private bool initroute;			
		private bool initsite;			
		private bool initdose;			
		private bool initmanufacturer;			
		private bool initlot;			
		private bool initexpirationdate;			
		private bool initvisprovided;			
		private bool initvisdate;			
		private bool initimmunizationdate;			
		private bool initrestricted;			
		private bool initshowonstatement;			
		private bool initincludeincompliancecheck;			
		private bool initcompleteddate;			
		private bool initcompletedby;			
		private bool initactionguid;			
		private bool initndccode;			
		private bool initregistrysentdate;			
		private bool initincludedinlocalinventory;			
		private bool initunits;			
		private bool initverified;			
		private bool initdosenumber;			
		private bool initseriescomplete;			
		private bool initwhiteboardstatus;			
		private bool initcreateuser;			
		private bool initcreatedate;			
		private bool initupdateuser;			
		private bool initupdatedate;			
		private bool initdeleteuser;			
		/// <summary>
		/// Last flag, paired with DeleteDate. Every property above must have exactly one matching
		/// flag here, named after its backing field with an init prefix, for the lazy pattern to
		/// work.
		/// </summary>
		private bool initdeletedate;		
		#endregion
		  
	}
}
