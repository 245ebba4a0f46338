/*
 * Exposes a local-inventory medication code record as nullable properties backed by a
 * LocalInventoryMedCodeBLL object passed in at construction. Each property pairs a private cache
 * field with a private init flag. The first get copies the matching member from bllObj into the
 * cache, and later gets return the cache without reading bllObj again. A set writes only the cache
 * and raises the flag, so a value assigned on the model takes precedence over bllObj and is never
 * written back to it by this class. Every property also carries PropertyDescription metadata
 * (label, hint, length, scale, required) for whatever code reads those attributes.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using System;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Both constructors are protected, so instances come only through a subclass. The generic
    /// argument binds the base type to the same BLL type that this class reads from. Every property
    /// is virtual, so a subclass that overrides one replaces its load-once behaviour entirely.
    /// </summary>
    public class LocalInventoryMedCodeModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.LocalInventoryMedCodeBLL>
    {
        /// <summary>
        /// PackageSize has no summary and an empty hint. A null result means bllObj held null, or
        /// there was no bllObj and nothing was assigned.
        /// </summary>
        [PropertyDescription(MaxLength = 11, LogicalFieldType = LogicalFieldType.Number, Label = "Package Size", Hint = "", Required = false, Scale = 3)]
        public virtual Nullable<decimal> PackageSize
        {
            get
            {
                // Loading is tried only when a BLL object exists and this property has not yet
                // been loaded or assigned. With a null bllObj the flag stays false. Because bllObj
                // is readonly and set only in a constructor, it never becomes non-null later, so
                // the getter simply returns the field.
                if (!(this.bllObj == null) && !this.initpackagesize)
                {
                    // The flag is raised in the same step as the copy, so the BLL member is read
                    // at most once per model instance. If bllObj.PackageSize is 2.5 at the first
                    // read and later becomes 3, this property still returns 2.5.
                    this.initpackagesize = true; this._packagesize = this.bllObj.PackageSize;
                }

                // Returns the cache whether it was loaded from bllObj, assigned through the
                // setter, or left at its default null.
                return this._packagesize;
            }
            set
            {
                // Only the cache changes here; nothing in this setter touches bllObj, so the BLL
                // object keeps its own value.
                this._packagesize = value; 
                // Raising the flag stops a later get from replacing the assigned value with
                // bllObj's. Without it, assigning a value before the first read would be
                // overwritten on that read.
                this.initpackagesize = true;
            }
        }

        /// <summary>
        /// The cost of the Medication.
        /// </summary>        
        [PropertyDescription(MaxLength = 11, LogicalFieldType = LogicalFieldType.Currency, Label = "Cost", Hint = "The cost of the Medication.", Required = false, Scale = 2)]
        public virtual Nullable<decimal> Cost
        {
            get
            {
                // Cost follows the same load-once test, reading bllObj.Cost only while initcost is
                // still false.
                if (!(this.bllObj == null) && !this.initcost)
                {
                    // After this copy, Cost is detached from bllObj. A model that loaded 12.50
                    // keeps returning 12.50 even if the BLL cost changes afterward.
                    this.initcost = true; this._cost = this.bllObj.Cost;
                }

                return this._cost;
            }
            set
            {
                this._cost = value; 
                // Because the flag, not a null check, decides whether to load, assigning null
                // sticks. If Cost was loaded as 12.50 and then set to null, later reads return
                // null rather than reloading 12.50 from bllObj.
                this.initcost = true;
            }
        }

        /// <summary>
        /// The number of remaining Medication units on Hand.
        /// </summary>        
        [PropertyDescription(MaxLength = 11, LogicalFieldType = LogicalFieldType.Number, Label = "On Hand", Hint = "The number of remaining Medication units on Hand.", Required = false, Scale = 3)]
        public virtual Nullable<decimal> OnHand
        {
            get
            {
                // OnHand is loaded the same way, so a model held for a long time reports the
                // on-hand quantity as of its first read, not bllObj's current value.
                if (!(this.bllObj == null) && !this.initonhand)
                {
                    // OnHand is a decimal? copied as-is; no rounding to the attribute's scale
                    // happens in this getter.
                    this.initonhand = true; this._onhand = this.bllObj.OnHand;
                }

                return this._onhand;
            }
            set
            {
                this._onhand = value; 
                this.initonhand = true;
            }
        }

        /// <summary>
        /// The point at which a Medication should be reordered.
        /// </summary>        
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Reorder Point", Hint = "The point at which a Medication should be reordered.", Required = false, Scale = 0)]
        public virtual Nullable<int> ReorderPoint
        {
            get
            {
                if (!(this.bllObj == null) && !this.initreorderpoint)
                {
                    // ReorderPoint is an int? while OnHand is a decimal?. Comparing them uses C#'s
                    // lifted operators, which yield false when either side is null, so an unloaded
                    // or null value never satisfies a comparison.
                    this.initreorderpoint = true; this._reorderpoint = this.bllObj.ReorderPoint;
                }

                return this._reorderpoint;
            }
            set
            {
                this._reorderpoint = value; 
                this.initreorderpoint = true;
            }
        }

        /// <summary>
        /// The default days supply when dispensed via barcode scanner.
        /// </summary>        
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Default Days Supply", Hint = "The default days supply when dispensed via barcode scanner.", Required = false, Scale = 0)]
        public virtual Nullable<int> DefaultDaysSupply
        {
            get
            {
                if (!(this.bllObj == null) && !this.initdefaultdayssupply)
                {
                    // DefaultDaysSupply is copied once from bllObj, and it has its own flag,
                    // separate from DefaultRefills and DefaultQuantity.
                    this.initdefaultdayssupply = true; this._defaultdayssupply = this.bllObj.DefaultDaysSupply;
                }

                return this._defaultdayssupply;
            }
            set
            {
                this._defaultdayssupply = value; 
                this.initdefaultdayssupply = true;
            }
        }

        /// <summary>
        /// The default refills when dispensed via barcode scanner.
        /// </summary>        
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Default Refills", Hint = "The default refills when dispensed via barcode scanner.", Required = false, Scale = 0)]
        public virtual Nullable<int> DefaultRefills
        {
            get
            {
                if (!(this.bllObj == null) && !this.initdefaultrefills)
                {
                    // DefaultRefills loads on its own first read; reading DefaultDaysSupply does
                    // not load it.
                    this.initdefaultrefills = true; this._defaultrefills = this.bllObj.DefaultRefills;
                }

                return this._defaultrefills;
            }
            set
            {
                this._defaultrefills = value; 
                this.initdefaultrefills = true;
            }
        }

        /// <summary>
        /// The default sig when dispensed via barcode scanner.
        /// </summary>        
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Number, Label = "Default Sig", Hint = "The default sig when dispensed via barcode scanner.", Required = false, Scale = 0)]
        public virtual System.String DefaultSig
        {
            get
            {
                if (!(this.bllObj == null) && !this.initdefaultsig)
                {
                    // DefaultSig is a string, so the cache can hold null, an empty string, or any
                    // text exactly as bllObj supplied it. No trimming or defaulting happens here.
                    this.initdefaultsig = true; this._defaultsig = this.bllObj.DefaultSig;
                }

                return this._defaultsig;
            }
            set
            {
                // Assigning DefaultSig replaces it only in this model; bllObj.DefaultSig keeps
                // whatever it held.
                this._defaultsig = value; 
                this.initdefaultsig = true;
            }
        }

        /// <summary>
        /// The default quantity when dispensed.
        /// </summary>        
        [PropertyDescription(MaxLength = 8, LogicalFieldType = LogicalFieldType.Number, Label = "Default Quantity", Hint = "The default quantity when dispensed.", Required = false, Scale = 3)]
        public virtual Nullable<decimal> DefaultQuantity
        {
            get
            {
                if (!(this.bllObj == null) && !this.initdefaultquantity)
                {
                    // DefaultQuantity is a decimal?, unlike DefaultDaysSupply and DefaultRefills,
                    // which are int?. Callers that combine them must convert types and handle
                    // null.
                    this.initdefaultquantity = true; this._defaultquantity = this.bllObj.DefaultQuantity;
                }

                return this._defaultquantity;
            }
            set
            {
                this._defaultquantity = value; 
                this.initdefaultquantity = true;
            }
        }

        /// <summary>
        /// The Clinical Code that can be used for reporting and billing.
        /// </summary>        
        [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Number, Label = "Code", Hint = "The Clinical Code that can be used for reporting and billing.", Required = true, Scale = 0)]
        public virtual System.String Code
        {
            get
            {
                if (!(this.bllObj == null) && !this.initcode)
                {
                    // The attribute marks Code as required, but this getter and setter accept and
                    // return null unchanged. The requirement is only recorded as metadata here.
                    this.initcode = true; this._code = this.bllObj.Code;
                }

                return this._code;
            }
            set
            {
                // Assigning Code does not change ClinicalCodeId or any other property, even though
                // they describe the same clinical code. Each property caches independently.
                this._code = value; 
                this.initcode = true;
            }
        }

        /// <summary>
        /// Medid has no summary and an empty hint. Like the others, it is an int? copied from
        /// bllObj on first read.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "MEDID", Hint = "", Required = false, Scale = 0)]
        public virtual Nullable<int> Medid
        {
            get
            {
                if (!(this.bllObj == null) && !this.initmedid)
                {
                    // Medid loads independently of Pmid, even though both are identifiers; each
                    // has its own flag.
                    this.initmedid = true; this._medid = this.bllObj.Medid;
                }

                return this._medid;
            }
            set
            {
                this._medid = value; 
                this.initmedid = true;
            }
        }

        /// <summary>
        /// Pmid is stored as a string, while Medid is an int?, so the two cannot be compared
        /// directly without conversion.
        /// </summary>
        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.Number, Label = "PMID", Hint = "", Required = false, Scale = 0)]
        public virtual System.String Pmid
        {
            get
            {
                if (!(this.bllObj == null) && !this.initpmid)
                {
                    // Pmid text is copied as-is from bllObj, with no trimming or parsing.
                    this.initpmid = true; this._pmid = this.bllObj.Pmid;
                }

                return this._pmid;
            }
            set
            {
                this._pmid = value; 
                this.initpmid = true;
            }
        }

        /// <summary>
        /// The Manufacturer of the Medication.
        /// </summary>        
        [PropertyDescription(MaxLength = 50, LogicalFieldType = LogicalFieldType.Number, Label = "Manufacturer", Hint = "The Manufacturer of the Medication.", Required = false, Scale = 0)]
        public virtual System.String Labeler
        {
            // The property is named Labeler while its attribute label reads Manufacturer. Code
            // that binds by property name must use Labeler.
            get
            {
                if (!(this.bllObj == null) && !this.initlabeler)
                {
                    // Labeler is copied once and then detached from bllObj, like every other
                    // property in this class.
                    this.initlabeler = true; this._labeler = this.bllObj.Labeler;
                }

                return this._labeler;
            }
            set
            {
                this._labeler = value; 
                this.initlabeler = true;
            }
        }

        /// <summary>
        /// CustomMedication is marked required yet typed bool?. A model built without a BLL object
        /// returns null here until something assigns it.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Number, Label = "Custom Medication", Hint = "", Required = true, Scale = 0)]
        public virtual Nullable<bool> CustomMedication
        {
            get
            {
                if (!(this.bllObj == null) && !this.initcustommedication)
                {
                    // Once loaded, the three-state value is kept, including null, and is not
                    // reloaded on later reads.
                    this.initcustommedication = true; this._custommedication = this.bllObj.CustomMedication;
                }

                return this._custommedication;
            }
            set
            {
                this._custommedication = value; 
                this.initcustommedication = true;
            }
        }

        /// <summary>
        /// CodeFolderName has no summary. It is a string copied once from bllObj and returned
        /// unchanged.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Number, Label = "Folder", Hint = "", Required = false, Scale = 0)]
        public virtual System.String CodeFolderName
        {
            get
            {
                if (!(this.bllObj == null) && !this.initcodefoldername)
                {
                    // Reading CodeFolderName does not load Code or any other property; only its
                    // own flag is raised.
                    this.initcodefoldername = true; this._codefoldername = this.bllObj.CodeFolderName;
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
        /// The unique number of the Clinical Code.
        /// </summary>        
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Clinical Code ID", Hint = "The unique number of the Clinical Code.", Required = false, Scale = 0)]
        public virtual Nullable<int> ClinicalCodeId
        {
            get
            {
                if (!(this.bllObj == null) && !this.initclinicalcodeid)
                {
                    // ClinicalCodeId also backs UniqueNumber, so whichever happens first, loading
                    // from bllObj or an assignment, fixes what UniqueNumber returns from then on.
                    this.initclinicalcodeid = true; this._clinicalcodeid = this.bllObj.ClinicalCodeId;
                }

                return this._clinicalcodeid;
            }
            set
            {
                // Assigning ClinicalCodeId changes UniqueNumber immediately, because UniqueNumber
                // reads this property rather than bllObj.
                this._clinicalcodeid = value; 
                this.initclinicalcodeid = true;
            }
        }

        /// <summary>
        /// The Clinical Code Type and options include Procedures, Immunizations, Laboratory, Radiology and Custom codes.
        /// </summary>        
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Code Type", Hint = "The Clinical Code Type and options include Procedures, Immunizations, Laboratory, Radiology and Custom codes.", Required = true, Scale = 0)]
        public virtual Nullable<SelveMex.Common.BLL.ClinicalCodeType> CodeType
        {
            get
            {
                if (!(this.bllObj == null) && !this.initcodetype)
                {
                    // The value is cached as a nullable ClinicalCodeType. A model with no bllObj
                    // and no assignment yields null rather than the enum's zero member.
                    this.initcodetype = true; this._codetype = this.bllObj.CodeType;
                }

                return this._codetype;
            }
            set
            {
                // Any ClinicalCodeType value, or null, can be assigned; this setter does no range
                // or membership check.
                this._codetype = value; 
                this.initcodetype = true;
            }
        }

        /// <summary>
        /// The Source of the Clinical Code and options include CPT, HCPCS or Other.
        /// </summary>        
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Code Source", Hint = "The Source of the Clinical Code and options include CPT, HCPCS or Other.", Required = true, Scale = 0)]
        public virtual Nullable<SelveMex.Common.BLL.ClinicalCodeSource> CodeSource
        {
            get
            {
                if (!(this.bllObj == null) && !this.initcodesource)
                {
                    // CodeSource uses the same nullable-enum caching as CodeType, with its own
                    // flag, so loading one does not load the other.
                    this.initcodesource = true; this._codesource = this.bllObj.CodeSource;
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
        /// If a Clinical Code needs to be entered more than once then the input code must be different for each entry in order to support reporting and billing.
        /// </summary>        
        [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Number, Label = "Input Code", Hint = "If a Clinical Code needs to be entered more than once then the input code must be different for each entry in order to support reporting and billing.", Required = false, Scale = 0)]
        public virtual System.String InputCode
        {
            get
            {
                if (!(this.bllObj == null) && !this.initinputcode)
                {
                    // The hint asks for InputCode to differ between repeated entries, but this
                    // class does no uniqueness check; the value is copied and returned as given.
                    this.initinputcode = true; this._inputcode = this.bllObj.InputCode;
                }

                return this._inputcode;
            }
            set
            {
                // An assigned InputCode is kept even if it matches another record's. Any
                // uniqueness check has to happen elsewhere.
                this._inputcode = value; 
                this.initinputcode = true;
            }
        }

        /// <summary>
        /// The description associated with the Clinical Code.
        /// </summary>        
        [PropertyDescription(MaxLength = 2000, LogicalFieldType = LogicalFieldType.Number, Label = "Description", Hint = "The description associated with the Clinical Code.", Required = true, Scale = 0)]
        public virtual System.String Description
        {
            get
            {
                if (!(this.bllObj == null) && !this.initdescription)
                {
                    // Description and ShortDescription load separately; reading one leaves the
                    // other's flag false until it is read or assigned.
                    this.initdescription = true; this._description = this.bllObj.Description;
                }

                return this._description;
            }
            set
            {
                this._description = value; 
                this.initdescription = true;
            }
        }

        /// <summary>
        /// A short description associated with the Clinical Code.
        /// </summary>        
        [PropertyDescription(MaxLength = 255, LogicalFieldType = LogicalFieldType.Number, Label = "Short Description", Hint = "A short description associated with the Clinical Code.", Required = false, Scale = 0)]
        public virtual System.String ShortDescription
        {
            get
            {
                if (!(this.bllObj == null) && !this.initshortdescription)
                {
                    // ShortDescription is copied as-is. Nothing here derives it from Description
                    // or shortens text to fit the attribute's length.
                    this.initshortdescription = true; this._shortdescription = this.bllObj.ShortDescription;
                }

                return this._shortdescription;
            }
            set
            {
                this._shortdescription = value; 
                this.initshortdescription = true;
            }
        }

        /// <summary>
        /// The Revenue Code associated with the Clinical Code, usually used in financial reporting.
        /// </summary>        
        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.Number, Label = "Revenue Code", Hint = "The Revenue Code associated with the Clinical Code, usually used in financial reporting.", Required = false, Scale = 0)]
        public virtual System.String RevenueCode
        {
            get
            {
                if (!(this.bllObj == null) && !this.initrevenuecode)
                {
                    // RevenueCode is copied once from bllObj and returned unchanged on later
                    // reads.
                    this.initrevenuecode = true; this._revenuecode = this.bllObj.RevenueCode;
                }

                return this._revenuecode;
            }
            set
            {
                this._revenuecode = value; 
                this.initrevenuecode = true;
            }
        }

        /// <summary>
        /// The Bursar Code used for a Clinical Code. This can be utilized for the Bursar Export file.
        /// </summary>        
        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.Number, Label = "Bursar Code", Hint = "The Bursar Code used for a Clinical Code. This can be utilized for the Bursar Export file.", Required = false, Scale = 0)]
        public virtual System.String BursarCode
        {
            get
            {
                if (!(this.bllObj == null) && !this.initbursarcode)
                {
                    // BursarCode loads independently of RevenueCode; each keeps its own cached
                    // copy.
                    this.initbursarcode = true; this._bursarcode = this.bllObj.BursarCode;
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
        /// The default fee associated with the Clinical Code.
        /// </summary>        
        [PropertyDescription(MaxLength = 11, LogicalFieldType = LogicalFieldType.Currency, Label = "Fee", Hint = "The default fee associated with the Clinical Code.", Required = false, Scale = 2)]
        public virtual Nullable<decimal> Fee
        {
            get
            {
                if (!(this.bllObj == null) && !this.initfee)
                {
                    // Fee and Cost are both currency decimals, but they are cached separately.
                    // Assigning Fee leaves Cost still tied to bllObj until Cost is first read.
                    this.initfee = true; this._fee = this.bllObj.Fee;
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
        /// Relative Value Unit (RVU) associated with the Clinical Code.
        /// </summary>        
        [PropertyDescription(MaxLength = 5, LogicalFieldType = LogicalFieldType.Number, Label = "RVUs", Hint = "Relative Value Unit (RVU) associated with the Clinical Code.", Required = false, Scale = 2)]
        public virtual Nullable<decimal> Rvus
        {
            get
            {
                if (!(this.bllObj == null) && !this.initrvus)
                {
                    // Rvus is a decimal? copied once. Null means bllObj had no value, or no bllObj
                    // was supplied and nothing was assigned.
                    this.initrvus = true; this._rvus = this.bllObj.Rvus;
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
        /// Indicates if the Clinical Code should be printed on the Patient Statement.
        /// </summary>        
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Number, Label = "Show on Statement", Hint = "Indicates if the Clinical Code should be printed on the Patient Statement.", Required = true, Scale = 0)]
        public virtual Nullable<bool> ShowOnStatement
        {
            get
            {
                if (!(this.bllObj == null) && !this.initshowonstatement)
                {
                    // ShowOnStatement is bool? despite being marked required. A test such as
                    // ShowOnStatement == true treats null the same as false.
                    this.initshowonstatement = true; this._showonstatement = this.bllObj.ShowOnStatement;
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
        /// The default Place of Service for a Clinical Code. This is used when generating Claims.
        /// </summary>        
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Place of Service ID", Hint = "The default Place of Service for a Clinical Code. This is used when generating Claims.", Required = false, Scale = 0)]
        public virtual Nullable<int> PlaceOfServiceId
        {
            get
            {
                if (!(this.bllObj == null) && !this.initplaceofserviceid)
                {
                    // PlaceOfServiceId is kept as a plain int?; this class does no lookup of what
                    // the id refers to.
                    this.initplaceofserviceid = true; this._placeofserviceid = this.bllObj.PlaceOfServiceId;
                }

                return this._placeofserviceid;
            }
            set
            {
                this._placeofserviceid = value; 
                this.initplaceofserviceid = true;
            }
        }

        /// <summary>
        /// Indicates if the Clinical Code is Searchable when using the Code Search tool.
        /// </summary>        
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Number, Label = "Searchable", Hint = "Indicates if the Clinical Code is Searchable when using the Code Search tool.", Required = true, Scale = 0)]
        public virtual Nullable<bool> Searchable
        {
            get
            {
                if (!(this.bllObj == null) && !this.initsearchable)
                {
                    // Searchable is a three-state flag. After loading, null, true and false are
                    // each preserved exactly as bllObj gave them.
                    this.initsearchable = true; this._searchable = this.bllObj.Searchable;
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
        /// Indicates if the Clinical Code remains active.
        /// </summary>        
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Number, Label = "Active", Hint = "Indicates if the Clinical Code remains active.", Required = true, Scale = 0)]
        public virtual Nullable<bool> Active
        {
            get
            {
                if (!(this.bllObj == null) && !this.initactive)
                {
                    // Active is loaded once, so a model whose record is deactivated after the
                    // first read still reports the earlier value.
                    this.initactive = true; this._active = this.bllObj.Active;
                }

                return this._active;
            }
            set
            {
                this._active = value; 
                this.initactive = true;
            }
        }

        /// <summary>
        /// Indicates if the Clinical Code should automatically be marked as restricted when applied to an Encounter.
        /// </summary>        
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Number, Label = "Restricted", Hint = "Indicates if the Clinical Code should automatically be marked as restricted when applied to an Encounter.", Required = true, Scale = 0)]
        public virtual Nullable<bool> Restricted
        {
            get
            {
                if (!(this.bllObj == null) && !this.initrestricted)
                {
                    // Restricted follows the same pattern: nothing in this class applies the
                    // restriction, it only carries the value.
                    this.initrestricted = true; this._restricted = this.bllObj.Restricted;
                }

                return this._restricted;
            }
            set
            {
                this._restricted = value; 
                this.initrestricted = true;
            }
        }

        /// <summary>
        /// Indicates if the Clinical Code should be included in the billing process.
        /// </summary>        
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Number, Label = "Billable", Hint = "Indicates if the Clinical Code should be included in the billing process.", Required = true, Scale = 0)]
        public virtual Nullable<bool> Billable
        {
            get
            {
                if (!(this.bllObj == null) && !this.initbillable)
                {
                    // Billable is loaded independently of Fee, so a model can hold a fee while
                    // Billable is null, false or true.
                    this.initbillable = true; this._billable = this.bllObj.Billable;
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
        /// The Units associated with the Dose for the Immunization.  Used to reflect the actual quantity of the substance administered.
        /// </summary>        
        [PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.Number, Label = "Units", Hint = "The Units associated with the Dose for the Immunization.  Used to reflect the actual quantity of the substance administered.", Required = false, Scale = 0)]
        public virtual System.String Units
        {
            get
            {
                if (!(this.bllObj == null) && !this.initunits)
                {
                    // Units is a string copied once; no unit parsing or validation is done here.
                    this.initunits = true; this._units = this.bllObj.Units;
                }

                return this._units;
            }
            set
            {
                this._units = value; 
                this.initunits = true;
            }
        }

        /// <summary>
        /// When true, Results can be automatically published to the Portal.  Requires I-Link.
        /// </summary>        
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Number, Label = " Publish Results to Portal", Hint = "When true, Results can be automatically published to the Portal.  Requires I-Link.", Required = false, Scale = 0)]
        public virtual Nullable<bool> PublishLabResults
        {
            get
            {
                if (!(this.bllObj == null) && !this.initpublishlabresults)
                {
                    // PublishLabResults is copied from bllObj once. Its attribute label starts
                    // with a space, which shows wherever that label text is used directly.
                    this.initpublishlabresults = true; this._publishlabresults = this.bllObj.PublishLabResults;
                }

                return this._publishlabresults;
            }
            set
            {
                this._publishlabresults = value; 
                this.initpublishlabresults = true;
            }
        }

        /// <summary>
        /// Indiciates if the Medication is PRN.
        /// </summary>        
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Number, Label = "PRN", Hint = "Indiciates if the Medication is PRN.", Required = false, Scale = 0)]
        public virtual Nullable<bool> Prn
        {
            get
            {
                if (!(this.bllObj == null) && !this.initprn)
                {
                    // Prn is another bool?; null is kept distinct from false once loaded.
                    this.initprn = true; this._prn = this.bllObj.Prn;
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
        /// Audit fields have public setters like the data fields. Assigning one changes only the
        /// model's cached copy, not the BLL object.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Number, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual System.String CreateUser
        {
            get
            {
                if (!(this.bllObj == null) && !this.initcreateuser)
                {
                    this.initcreateuser = true; this._createuser = this.bllObj.CreateUser;
                }

                return this._createuser;
            }
            set
            {
                this._createuser = value; 
                this.initcreateuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Number, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                if (!(this.bllObj == null) && !this.initcreatedate)
                {
                    // CreateDate keeps the DateTime exactly as bllObj held it; no time-zone
                    // conversion happens here.
                    this.initcreatedate = true; this._createdate = this.bllObj.CreateDate;
                }

                return this._createdate;
            }
            set
            {
                this._createdate = value; 
                this.initcreatedate = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Number, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual System.String UpdateUser
        {
            get
            {
                if (!(this.bllObj == null) && !this.initupdateuser)
                {
                    // UpdateUser is detached from bllObj after the first read, so later updates to
                    // the BLL object are not seen through this model.
                    this.initupdateuser = true; this._updateuser = this.bllObj.UpdateUser;
                }

                return this._updateuser;
            }
            set
            {
                this._updateuser = value; 
                this.initupdateuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Number, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                if (!(this.bllObj == null) && !this.initupdatedate)
                {
                    // UpdateDate is copied once, so a long-lived model keeps the update time from
                    // its first read.
                    this.initupdatedate = true; this._updatedate = this.bllObj.UpdateDate;
                }

                return this._updatedate;
            }
            set
            {
                this._updatedate = value; 
                this.initupdatedate = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Number, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual System.String DeleteUser
        {
            get
            {
                if (!(this.bllObj == null) && !this.initdeleteuser)
                {
                    // DeleteUser is loaded independently of DeleteDate; each has its own flag.
                    this.initdeleteuser = true; this._deleteuser = this.bllObj.DeleteUser;
                }

                return this._deleteuser;
            }
            set
            {
                this._deleteuser = value; 
                this.initdeleteuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Number, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual System.Nullable<System.DateTime> DeleteDate
        {
            get
            {
                if (!(this.bllObj == null) && !this.initdeletedate)
                {
                    // A null DeleteDate after loading only means the BLL member was null; this
                    // class attaches no further meaning to it.
                    this.initdeletedate = true; this._deletedate = this.bllObj.DeleteDate;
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
        /// Cache fields hold either the value copied from bllObj or one assigned through a setter.
        /// Their default null is what a getter returns when neither has happened.
        /// </summary>
        private System.Nullable<decimal> _packagesize;

        private System.Nullable<decimal> _cost;

        private System.Nullable<decimal> _onhand;

        private System.Nullable<int> _reorderpoint;

        private System.Nullable<int> _defaultdayssupply;

        private System.Nullable<int> _defaultrefills;

        private System.String _defaultsig;

        private System.Nullable<decimal> _defaultquantity;

        private System.String _code;

        private System.Nullable<int> _medid;

        private System.String _pmid;

        private System.String _labeler;

        private System.Nullable<bool> _custommedication;

        private System.String _codefoldername;

        private System.Nullable<int> _clinicalcodeid;

        private System.Nullable<SelveMex.Common.BLL.ClinicalCodeType> _codetype;

        private System.Nullable<SelveMex.Common.BLL.ClinicalCodeSource> _codesource;

        private System.String _inputcode;

        private System.String _description;

        private System.String _shortdescription;

        private System.String _revenuecode;

        private System.String _bursarcode;

        private System.Nullable<decimal> _fee;

        private System.Nullable<decimal> _rvus;

        private System.Nullable<bool> _showonstatement;

        private System.Nullable<int> _placeofserviceid;

        private System.Nullable<bool> _searchable;

        private System.Nullable<bool> _active;

        private System.Nullable<bool> _restricted;

        private System.Nullable<bool> _billable;

        private System.String _units;

        private System.Nullable<bool> _publishlabresults;

        private System.Nullable<bool> _prn;

        private System.String _createuser;

        private System.Nullable<System.DateTime> _createdate;

        private System.String _updateuser;

        private System.Nullable<System.DateTime> _updatedate;

        private System.String _deleteuser;

        private System.Nullable<System.DateTime> _deletedate;

        /// <summary>
        /// Readonly and assigned only by the one-argument constructor. It stays null for instances
        /// made through the parameterless constructor, in which case getters return only what
        /// setters stored.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.LocalInventoryMedCodeBLL bllObj;

        /// <summary>
        /// Init flags come one per property and record that the matching cache field is current.
        /// They start false and nothing in this class resets them, so a property cannot be made to
        /// reload from bllObj once read or assigned.
        /// </summary>
        private bool initpackagesize;

        private bool initcost;

        private bool initonhand;

        private bool initreorderpoint;

        private bool initdefaultdayssupply;

        private bool initdefaultrefills;

        private bool initdefaultsig;

        private bool initdefaultquantity;

        private bool initcode;

        private bool initmedid;

        private bool initpmid;

        private bool initlabeler;

        private bool initcustommedication;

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
        /// The record's identity for the base type is the clinical code id, not a separate key.
        /// </summary>
        public override System.Nullable<int> UniqueNumber
        {
            get
            {
                // This goes through the ClinicalCodeId getter, so it can trigger that property's
                // one-time load. If ClinicalCodeId was first set to 42, UniqueNumber returns 42
                // whatever bllObj holds.
                return ClinicalCodeId;
            }
        }

        /// <summary>
        /// Chains implicitly to the base type's parameterless constructor and leaves bllObj null,
        /// so no property ever loads from a BLL object.
        /// </summary>
        protected LocalInventoryMedCodeModelBase()
        {
            // This is to force the use of the constructor pattern
        }

        /// <summary>
        /// Passes the BLL object to the base type and keeps a typed reference here, so the getters
        /// can read its members directly.
        /// </summary>
        protected LocalInventoryMedCodeModelBase(SelveMex.Common.BLL.Lookup.LocalInventoryMedCodeBLL bllObj)
            : base(bllObj)
        {
            // This assignment runs after the base constructor. If that constructor read any of
            // these virtual properties, bllObj would still be null then, so the read would return
            // the default and leave the flag false.
            this.bllObj = bllObj;
        }
    }
}
