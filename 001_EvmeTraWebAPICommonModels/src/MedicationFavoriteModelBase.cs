/*
 * Wraps a medication favorite business object as a Web API model whose data properties read
 * through to that object lazily, one value at a time. Each data property pairs a nullable backing
 * field with a boolean flag. The first read copies the matching value from bllObj when one was
 * supplied, and later reads return the cached copy. Any assignment stores the value and raises the
 * flag, so from then on the model's own value wins over the wrapped object. UniqueNumber reports
 * the favorite's ID through the same lazy path.
 */
using System;
using System.Linq;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication;
using System.Web.Http;
using Newtonsoft.Json;

using EvmeTra.WebAPI.Common.Models;


namespace EvmeTra.WebAPI.Common.Models
 {
/// <summary>
/// The wrapped business object type is fixed by the generic argument and is also handed to the base
/// constructor. The per-property fields below are kept here so that values can be read and
/// overridden without writing back to that object.
/// </summary>
public class MedicationFavoriteModelBase : EntityModelBase<SelveMex.Common.BLL.Medication.MedicationFavoriteBLL> 
{
    
    /// <summary>
    /// Each data property uses the same pair of members: a backing field holding the model's value,
    /// and an init flag saying whether that value has been settled.
    /// </summary>
    private bool? _isinstitutional ;

    /// <summary>
    /// False until the first read (with bllObj present) or the first assignment, then true for the
    /// life of the instance. Later changes made on bllObj itself are therefore not seen once this
    /// flag is set.
    /// </summary>
    private bool initisinstitutional = false;

    /// <summary>
    /// The type is nullable, so null can mean either that no value has been loaded or that the
    /// wrapped object's own Owner was null; the init flag is what tells these apart.
    /// </summary>
    private SelveMex.Common.BLL.Medication.MedicationFavoriteOwner? _owner ;

    private bool initowner = false;

    /// <summary>
    /// Cached favorite ID. UniqueNumber reads it through the property, so it shares this lazy-load
    /// behaviour.
    /// </summary>
    private int? _medicationfavoriteid ;

    private bool initmedicationfavoriteid = false;

    private int? _draviveluserid ;

    private bool initdraviveluserid = false;

    private int? _medid ;

    private bool initmedid = false;

    private string _pmid ;

    private bool initpmid = false;

    private int? _clinicalcodeid ;

    private bool initclinicalcodeid = false;

    private string _description ;

    private bool initdescription = false;

    private decimal? _quantity ;

    private bool initquantity = false;

    private string _sig ;

    private bool initsig = false;

    private string _specialinstructions ;

    private bool initspecialinstructions = false;

    private bool? _dispenseaswritten ;

    private bool initdispenseaswritten = false;

    private string _internalnote ;

    private bool initinternalnote = false;

    private bool? _restricted ;

    private bool initrestricted = false;

    private int? _refills ;

    private bool initrefills = false;

    private int? _dayssupply ;

    private bool initdayssupply = false;

    private SelveMex.Common.BLL.MedicationType? _medicationtype ;

    private bool initmedicationtype = false;

    private bool? _custom ;

    private bool initcustom = false;

    private string _quantityunits ;

    private bool initquantityunits = false;

    private bool? _active ;

    private bool initactive = false;

    private SelveMex.Common.BLL.CompoundType? _compoundtype ;

    private bool initcompoundtype = false;

    private int? _compoundmedid ;

    private bool initcompoundmedid = false;

    private bool? _medicaldevice ;

    private bool initmedicaldevice = false;

    private bool? _prn ;

    private bool initprn = false;

    private string _createuser ;

    private bool initcreateuser = false;

    private DateTime? _createdate ;

    private bool initcreatedate = false;

    private string _updateuser ;

    private bool initupdateuser = false;

    private DateTime? _updatedate ;

    private bool initupdatedate = false;

    private string _deleteuser ;

    private bool initdeleteuser = false;

    private DateTime? _deletedate ;

    private bool initdeletedate = false;

    /// <summary>
    /// The source object for lazy reads. It is readonly, so an instance built without one can never
    /// gain one later. Every getter checks it for null before touching it.
    /// </summary>
    protected readonly SelveMex.Common.BLL.Medication.MedicationFavoriteBLL bllObj = null;

    /// <summary>
    /// Without a source object, every getter skips its copy step. Each property then returns null
    /// until assigned, and the init flags stay false until a setter runs.
    /// </summary>
    protected MedicationFavoriteModelBase()
      : base()
    {

    }

    /// <summary>
    /// Passing null here gives the same getter behaviour as the parameterless constructor, because
    /// each getter tests bllObj for null before reading from it.
    /// </summary>
    protected MedicationFavoriteModelBase(SelveMex.Common.BLL.Medication.MedicationFavoriteBLL bllObj)
      : base(bllObj)
    {
        // The getters read this field, not anything held by the base class, so without this
        // assignment no property would ever load from the wrapped object.
        this.bllObj = bllObj;
    }




    #region Public Properties



        /// <summary>
        /// The attribute only carries metadata such as Required and MaxLength. Neither this getter
        /// nor this setter checks the value against it, so null is accepted and returned like any
        /// other value.
        /// </summary>
        [PropertyDescription(Hint = "Whether the favorite belongs to the current user or is shared institution-wide.", Label = "Is Institutional", MaxLength = 0, Required = true, Scale = 0)]
        public virtual bool? IsInstitutional
        {
            get
            {
                // The flag is raised before the read from bllObj. If that read throws, the flag is
                // already true and the field keeps its old value, so later reads return that value
                // without retrying. Example: with bllObj.IsInstitutional true, the first read
                // caches true; if bllObj is then changed to false, reads here still return true.
                if (bllObj != null && !initisinstitutional) { initisinstitutional = true; _isinstitutional = bllObj.IsInstitutional ; }
                return _isinstitutional;
            }
            set
            {
                // Assigning null also raises the flag below. Null therefore replaces the wrapped
                // object's value rather than falling back to it; for example, setting null and
                // then reading returns null even if bllObj holds false.
                _isinstitutional = value;
                initisinstitutional = true;
            }
        }

        [PropertyDescription(Hint = "Indicates if the Medcation Favorite is User specific or is available to other Users.", Label = "Owner", MaxLength = 0, Required = false, Scale = 0)]
        public virtual SelveMex.Common.BLL.Medication.MedicationFavoriteOwner? Owner
        {
            get
            {
                // Same lazy copy as IsInstitutional: one read from bllObj.Owner, then the cached
                // enum value or null.
                if (bllObj != null && !initowner) { initowner = true; _owner = bllObj.Owner ; }
                return _owner;
            }
            set
            {
                _owner = value;
                initowner = true;
            }
        }

        [PropertyDescription(Hint = "The unique number of the Medication Favorite.", Label = "Medication Favorite ID", MaxLength = 9, Required = false, Scale = 0)]
        public virtual int? MedicationFavoriteId
        {
            get
            {
                // Both the first read here and any later assignment decide what UniqueNumber
                // reports, since that property simply returns this one.
                if (bllObj != null && !initmedicationfavoriteid) { initmedicationfavoriteid = true; _medicationfavoriteid = bllObj.MedicationFavoriteId ; }
                return _medicationfavoriteid;
            }
            set
            {
                _medicationfavoriteid = value;
                initmedicationfavoriteid = true;
            }
        }

        [PropertyDescription(Hint = "The User who created the Medication Favorite.", Label = "User", MaxLength = 9, Required = false, Scale = 0)]
        public virtual int? DravivelUserId
        {
            get
            {
                if (bllObj != null && !initdraviveluserid) { initdraviveluserid = true; _draviveluserid = bllObj.DravivelUserId ; }
                return _draviveluserid;
            }
            set
            {
                _draviveluserid = value;
                initdraviveluserid = true;
            }
        }

        [PropertyDescription(Hint = "The unique number from the FDB_DISPENDABLE Table.", Label = "MEDID", MaxLength = 9, Required = false, Scale = 0)]
        public virtual int? Medid
        {
            get
            {
                // A value assigned here is held only in this model; the setter does not write it
                // into bllObj.
                if (bllObj != null && !initmedid) { initmedid = true; _medid = bllObj.Medid ; }
                return _medid;
            }
            set
            {
                _medid = value;
                initmedid = true;
            }
        }

        [PropertyDescription(Hint = "The unique number from the FDB_PACKAGEDDRUG Table.", Label = "PMID", MaxLength = 20, Required = false, Scale = 0)]
        public virtual string Pmid
        {
            get
            {
                // MaxLength 20 in the attribute is not enforced here. A longer string is stored
                // and returned unchanged, and a null from bllObj is cached like any other value.
                if (bllObj != null && !initpmid) { initpmid = true; _pmid = bllObj.Pmid ; }
                return _pmid;
            }
            set
            {
                _pmid = value;
                initpmid = true;
            }
        }

        [PropertyDescription(Hint = "The Clinical Code for the Medication Favorite.", Label = "Clinical Code", MaxLength = 9, Required = false, Scale = 0)]
        public virtual int? ClinicalCodeId
        {
            get
            {
                if (bllObj != null && !initclinicalcodeid) { initclinicalcodeid = true; _clinicalcodeid = bllObj.ClinicalCodeId ; }
                return _clinicalcodeid;
            }
            set
            {
                _clinicalcodeid = value;
                initclinicalcodeid = true;
            }
        }

        /// <summary>
        /// Required is true in the metadata, but the getter can still return null: either when no
        /// source object exists or when bllObj.Description is null.
        /// </summary>
        [PropertyDescription(Hint = "The Description of the Medication Favorite.", Label = "Description", MaxLength = 200, Required = true, Scale = 0)]
        public virtual string Description
        {
            get
            {
                if (bllObj != null && !initdescription) { initdescription = true; _description = bllObj.Description ; }
                return _description;
            }
            set
            {
                _description = value;
                initdescription = true;
            }
        }

        [PropertyDescription(Hint = "The default Quantity for the Medication Favorite.", Label = "Quantity", MaxLength = 8, Required = false, Scale = 3)]
        public virtual decimal? Quantity
        {
            get
            {
                // Scale 3 and MaxLength 8 are metadata only; no rounding or range check happens
                // here. For example, assigning 1.23456m stores and returns 1.23456m.
                if (bllObj != null && !initquantity) { initquantity = true; _quantity = bllObj.Quantity ; }
                return _quantity;
            }
            set
            {
                _quantity = value;
                initquantity = true;
            }
        }

        [PropertyDescription(Hint = "The default Sig for the Medication Favorite.", Label = "Sig", MaxLength = -1, Required = false, Scale = 0)]
        public virtual string Sig
        {
            get
            {
                // A null or empty Sig from bllObj is cached as is; neither case triggers a second
                // read.
                if (bllObj != null && !initsig) { initsig = true; _sig = bllObj.Sig ; }
                return _sig;
            }
            set
            {
                _sig = value;
                initsig = true;
            }
        }

        [PropertyDescription(Hint = "The default Notes to Pharmacist for the Medication Favorite.", Label = "Notes to Pharmacist", MaxLength = -1, Required = false, Scale = 0)]
        public virtual string SpecialInstructions
        {
            get
            {
                if (bllObj != null && !initspecialinstructions) { initspecialinstructions = true; _specialinstructions = bllObj.SpecialInstructions ; }
                return _specialinstructions;
            }
            set
            {
                _specialinstructions = value;
                initspecialinstructions = true;
            }
        }

        [PropertyDescription(Hint = "The default DAW (Default as Written) status for the Medication Favorite.", Label = "DAW", MaxLength = 1, Required = true, Scale = 0)]
        public virtual bool? DispenseAsWritten
        {
            get
            {
                // Nullable, so three states can come back: true, false, or null when nothing has
                // been loaded or the wrapped object has no value.
                if (bllObj != null && !initdispenseaswritten) { initdispenseaswritten = true; _dispenseaswritten = bllObj.DispenseAsWritten ; }
                return _dispenseaswritten;
            }
            set
            {
                _dispenseaswritten = value;
                initdispenseaswritten = true;
            }
        }

        [PropertyDescription(Hint = "The default Internal Note for the Medication Favorite.", Label = "Internal Note", MaxLength = -1, Required = false, Scale = 0)]
        public virtual string InternalNote
        {
            get
            {
                if (bllObj != null && !initinternalnote) { initinternalnote = true; _internalnote = bllObj.InternalNote ; }
                return _internalnote;
            }
            set
            {
                _internalnote = value;
                initinternalnote = true;
            }
        }

        [PropertyDescription(Hint = "The default Restricted status for the Medication Favorite.", Label = "Restricted", MaxLength = 1, Required = false, Scale = 0)]
        public virtual bool? Restricted
        {
            get
            {
                if (bllObj != null && !initrestricted) { initrestricted = true; _restricted = bllObj.Restricted ; }
                return _restricted;
            }
            set
            {
                _restricted = value;
                initrestricted = true;
            }
        }

        [PropertyDescription(Hint = "The default number of Refills for the Medication Favorite.", Label = "Refills", MaxLength = 9, Required = false, Scale = 0)]
        public virtual int? Refills
        {
            get
            {
                // Values are not range-checked here; a negative count assigned through the setter
                // is returned unchanged.
                if (bllObj != null && !initrefills) { initrefills = true; _refills = bllObj.Refills ; }
                return _refills;
            }
            set
            {
                _refills = value;
                initrefills = true;
            }
        }

        [PropertyDescription(Hint = "The default Days Supply for the Medication Favorite.", Label = "Days Supply", MaxLength = 9, Required = false, Scale = 0)]
        public virtual int? DaysSupply
        {
            get
            {
                if (bllObj != null && !initdayssupply) { initdayssupply = true; _dayssupply = bllObj.DaysSupply ; }
                return _dayssupply;
            }
            set
            {
                _dayssupply = value;
                initdayssupply = true;
            }
        }

        [PropertyDescription(Hint = "The default Medication Type for the Medication Favorite.", Label = "Medication Type", MaxLength = 9, Required = true, Scale = 0)]
        public virtual SelveMex.Common.BLL.MedicationType? MedicationType
        {
            get
            {
                // The enum value is copied as is from bllObj, with no check that it is a defined
                // member of MedicationType.
                if (bllObj != null && !initmedicationtype) { initmedicationtype = true; _medicationtype = bllObj.MedicationType ; }
                return _medicationtype;
            }
            set
            {
                _medicationtype = value;
                initmedicationtype = true;
            }
        }

        [PropertyDescription(Hint = "Indicates if the Medication Favorite is a custom Medication.", Label = "Custom", MaxLength = 1, Required = true, Scale = 0)]
        public virtual bool? Custom
        {
            get
            {
                if (bllObj != null && !initcustom) { initcustom = true; _custom = bllObj.Custom ; }
                return _custom;
            }
            set
            {
                _custom = value;
                initcustom = true;
            }
        }

        [PropertyDescription(Hint = "The Quantity Units indicator.", Label = "Quantity Units", MaxLength = 100, Required = false, Scale = 0)]
        public virtual string QuantityUnits
        {
            get
            {
                if (bllObj != null && !initquantityunits) { initquantityunits = true; _quantityunits = bllObj.QuantityUnits ; }
                return _quantityunits;
            }
            set
            {
                _quantityunits = value;
                initquantityunits = true;
            }
        }

        [PropertyDescription(Hint = "Whether or not the Medication Favorite is active.", Label = "Active", MaxLength = 1, Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                // Read lazily like every other data property, so a model that was assigned Active
                // directly never consults bllObj for it.
                if (bllObj != null && !initactive) { initactive = true; _active = bllObj.Active ; }
                return _active;
            }
            set
            {
                _active = value;
                initactive = true;
            }
        }

        [PropertyDescription(Hint = "If null, favorite is not a compound. Otherwise represents the type of compound.", Label = "Compound Type", MaxLength = 9, Required = false, Scale = 0)]
        public virtual SelveMex.Common.BLL.CompoundType? CompoundType
        {
            get
            {
                // The hint gives null a meaning of its own (not a compound). Once the flag is set,
                // a null loaded from bllObj and a null assigned by a caller both return null here,
                // and bllObj is not read again.
                if (bllObj != null && !initcompoundtype) { initcompoundtype = true; _compoundtype = bllObj.CompoundType ; }
                return _compoundtype;
            }
            set
            {
                _compoundtype = value;
                initcompoundtype = true;
            }
        }

        [PropertyDescription(Hint = "If the favorite is a compound that contains a Controlled Substance, the Compound MEDID represents the most restrained Controlled Substance in the Compound.", Label = "Compound Medid", MaxLength = 9, Required = false, Scale = 0)]
        public virtual int? CompoundMedid
        {
            get
            {
                // Independent of CompoundType: this getter does not look at the compound type
                // before loading, so it returns whatever bllObj holds.
                if (bllObj != null && !initcompoundmedid) { initcompoundmedid = true; _compoundmedid = bllObj.CompoundMedid ; }
                return _compoundmedid;
            }
            set
            {
                _compoundmedid = value;
                initcompoundmedid = true;
            }
        }

        [PropertyDescription(Hint = "If true, Favorite is a medical device.", Label = "Medical Device", MaxLength = 1, Required = false, Scale = 0)]
        public virtual bool? MedicalDevice
        {
            get
            {
                if (bllObj != null && !initmedicaldevice) { initmedicaldevice = true; _medicaldevice = bllObj.MedicalDevice ; }
                return _medicaldevice;
            }
            set
            {
                _medicaldevice = value;
                initmedicaldevice = true;
            }
        }

        [PropertyDescription(Hint = "Indiciates if the Medication is PRN.", Label = "PRN", MaxLength = 1, Required = false, Scale = 0)]
        public virtual bool? Prn
        {
            get
            {
                if (bllObj != null && !initprn) { initprn = true; _prn = bllObj.Prn ; }
                return _prn;
            }
            set
            {
                _prn = value;
                initprn = true;
            }
        }

        [PropertyDescription(Hint = "", Label = "Create User", MaxLength = 60, Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
                // The audit fields (create, update, delete) follow the same lazy pattern. Setting
                // them here changes only this model's copy, not the wrapped object.
                if (bllObj != null && !initcreateuser) { initcreateuser = true; _createuser = bllObj.CreateUser ; }
                return _createuser;
            }
            set
            {
                _createuser = value;
                initcreateuser = true;
            }
        }

        [PropertyDescription(Hint = "", Label = "Create Date", MaxLength = 0, Required = false, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                // DateTime? is a value type, so the cached value cannot change when bllObj's value
                // changes later.
                if (bllObj != null && !initcreatedate) { initcreatedate = true; _createdate = bllObj.CreateDate ; }
                return _createdate;
            }
            set
            {
                _createdate = value;
                initcreatedate = true;
            }
        }

        [PropertyDescription(Hint = "", Label = "Update User", MaxLength = 60, Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
                if (bllObj != null && !initupdateuser) { initupdateuser = true; _updateuser = bllObj.UpdateUser ; }
                return _updateuser;
            }
            set
            {
                _updateuser = value;
                initupdateuser = true;
            }
        }

        [PropertyDescription(Hint = "", Label = "Update Date", MaxLength = 0, Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if (bllObj != null && !initupdatedate) { initupdatedate = true; _updatedate = bllObj.UpdateDate ; }
                return _updatedate;
            }
            set
            {
                _updatedate = value;
                initupdatedate = true;
            }
        }

        [PropertyDescription(Hint = "", Label = "Delete User", MaxLength = 60, Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
                if (bllObj != null && !initdeleteuser) { initdeleteuser = true; _deleteuser = bllObj.DeleteUser ; }
                return _deleteuser;
            }
            set
            {
                _deleteuser = value;
                initdeleteuser = true;
            }
        }

        [PropertyDescription(Hint = "", Label = "Delete Date", MaxLength = 0, Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                // Null is cached after the first read just like a real date. A later read cannot
                // tell a null that came from bllObj from one that was assigned.
                if (bllObj != null && !initdeletedate) { initdeletedate = true; _deletedate = bllObj.DeleteDate ; }
                return _deletedate;
            }
            set
            {
                _deletedate = value;
                initdeletedate = true;
            }
        }
        #endregion


        #region Override Methods

        /// <summary>
        /// Read-only override with no backing field of its own. Each read goes through
        /// MedicationFavoriteId's getter, so the first call may trigger that property's lazy load
        /// from bllObj.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                // Example: a model wrapping a favorite with ID 42 returns 42 here; if
                // MedicationFavoriteId was first set to 7, this returns 7. With no source object
                // and no assignment, it returns null.
                return this.MedicationFavoriteId;
            }
        }






        #endregion
    }


}
