/*
 * Exposes a lot's fields as nullable, attribute-described properties that are filled lazily from
 * an attached inventory BLL object. Each property pairs a backing field with an init flag. The
 * first get copies the value from the BLL object and raises the flag, and any set stores the value
 * locally and raises the flag too, so from then on the BLL object is never read for that property.
 * Lot columns are read through the LILotBLLBase view of the object and audit columns through the
 * EntityBase view. Without a BLL object, as after the parameterless constructor, each property
 * acts as a plain nullable field.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Models;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Model for one inventory lot built over LILotBLL; its UniqueNumber is the lot id.
    /// </summary>
    public class LILotModelBase : EntityModelBase<SelveMex.Common.BLL.Inventory.LILotBLL>
    {
        /// <summary>
        /// Every property in this class follows the pattern shown here. Example: with a BLL object
        /// whose StartingUnits is 10, the first get copies 10 into _startingunits and returns it.
        /// If the BLL value later becomes 8, gets still return 10. After a set to 12, gets return
        /// 12 and the BLL object keeps its own value.
        /// </summary>
        [PropertyDescription(Label = "Starting Units", MaxLength = 11, LogicalFieldType = LogicalFieldType.Text, Required = true, Hint = "The starting number of units when a Lot is initially entered.", Scale = 3)]
        public virtual decimal? StartingUnits
        {
            get
            {
                // The flag is false only until the first get or set, so the BLL object is read at
                // most once per property. A null bllObj skips the read, and the backing field,
                // null by default, is returned.
                if (bllObj != null && ! initstartingunits)
                {
                    // The flag is raised before the read. If reading the BLL property throws, the
                    // flag stays set, and later gets return the unchanged backing field instead of
                    // trying again.
                    initstartingunits = true;
                    // Casting to LILotBLLBase reaches the lot columns; the audit properties
                    // further down cast to EntityBase instead.
                    _startingunits = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).StartingUnits;
                }
                return _startingunits;
            }
            set
            {
                // Assigning updates only the model's copy; nothing is written back to the BLL
                // object here.
                _startingunits = value;
                // Raising the flag on set keeps a later get from replacing the assigned value,
                // even an assigned null, with the BLL value.
                initstartingunits = true;
            }
        }
        /// <summary>
        /// Required is false for the id. UniqueNumber returns this property, so reading
        /// UniqueNumber can also trigger this lazy read.
        /// </summary>
        [PropertyDescription(Label = "LI Lot ID", MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "The unique number of the Lot.", Scale = 0)]
        public virtual int? LiLotId
        {
            get
            {
                if (bllObj != null && ! initlilotid)
                {
                    initlilotid = true;
                    _lilotid = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).LiLotId;
                }
                return _lilotid;
            }
            set
            {
                _lilotid = value;
                initlilotid = true;
            }
        }
        /// <summary>
        /// Required in the attribute is not enforced by the getter or setter; a null id is stored
        /// and returned like any other value.
        /// </summary>
        [PropertyDescription(Label = "Clinical Code", MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Required = true, Hint = "The Clinical Code that the Lot is associated with.", Scale = 0)]
        public virtual int? ClinicalCodeId
        {
            get
            {
                if (bllObj != null && ! initclinicalcodeid)
                {
                    initclinicalcodeid = true;
                    _clinicalcodeid = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).ClinicalCodeId;
                }
                return _clinicalcodeid;
            }
            set
            {
                _clinicalcodeid = value;
                initclinicalcodeid = true;
            }
        }
        /// <summary>
        /// RemainingUnits is cached separately from StartingUnits; nothing in this class keeps one
        /// in line with the other or bounds one by the other.
        /// </summary>
        [PropertyDescription(Label = "Remaining Units", MaxLength = 11, LogicalFieldType = LogicalFieldType.Text, Required = true, Hint = "The number of units remaining for a Lot.", Scale = 3)]
        public virtual decimal? RemainingUnits
        {
            get
            {
                if (bllObj != null && ! initremainingunits)
                {
                    initremainingunits = true;
                    _remainingunits = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).RemainingUnits;
                }
                return _remainingunits;
            }
            set
            {
                _remainingunits = value;
                initremainingunits = true;
            }
        }
        /// <summary>
        /// The cached date is returned exactly as the BLL object supplied it; no time zone or
        /// date-only conversion happens here.
        /// </summary>
        [PropertyDescription(Label = "Received", MaxLength = -1, LogicalFieldType = LogicalFieldType.DateDatetime, Required = true, Hint = "The date that the Lot was received.", Scale = 0)]
        public virtual DateTime? DateReceived
        {
            get
            {
                if (bllObj != null && ! initdatereceived)
                {
                    initdatereceived = true;
                    _datereceived = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).DateReceived;
                }
                return _datereceived;
            }
            set
            {
                _datereceived = value;
                initdatereceived = true;
            }
        }
        /// <summary>
        /// ExpirationDate and DateReceived are independent caches; no ordering between the two
        /// dates is checked here.
        /// </summary>
        [PropertyDescription(Label = "Expires", MaxLength = -1, LogicalFieldType = LogicalFieldType.Text, Required = true, Hint = "The Expiration date for the the Lot.", Scale = 0)]
        public virtual DateTime? ExpirationDate
        {
            get
            {
                if (bllObj != null && ! initexpirationdate)
                {
                    initexpirationdate = true;
                    _expirationdate = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).ExpirationDate;
                }
                return _expirationdate;
            }
            set
            {
                _expirationdate = value;
                initexpirationdate = true;
            }
        }
        /// <summary>
        /// The setter does not check the attribute's MaxLength or Required, so a longer, empty or
        /// null string is stored as given.
        /// </summary>
        [PropertyDescription(Label = "Supplier", MaxLength = 100, LogicalFieldType = LogicalFieldType.Text, Required = true, Hint = "The Supplier for the Lot.", Scale = 0)]
        public virtual string Supplier
        {
            get
            {
                if (bllObj != null && ! initsupplier)
                {
                    initsupplier = true;
                    _supplier = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).Supplier;
                }
                return _supplier;
            }
            set
            {
                _supplier = value;
                initsupplier = true;
            }
        }
        /// <summary>
        /// Same lazy pattern as Supplier; a set value is not trimmed or checked against MaxLength.
        /// </summary>
        [PropertyDescription(Label = "Lot Number", MaxLength = 100, LogicalFieldType = LogicalFieldType.Text, Required = true, Hint = "The Lot number.", Scale = 0)]
        public virtual string LotNumber
        {
            get
            {
                if (bllObj != null && ! initlotnumber)
                {
                    initlotnumber = true;
                    _lotnumber = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).LotNumber;
                }
                return _lotnumber;
            }
            set
            {
                _lotnumber = value;
                initlotnumber = true;
            }
        }
        /// <summary>
        /// Optional in the attribute; once its flag is raised, a null here is returned as is, not
        /// replaced from the BLL object.
        /// </summary>
        [PropertyDescription(Label = "Altername Lot Number", MaxLength = 100, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "The Alternate Lot number.", Scale = 0)]
        public virtual string AlternateLotNumber
        {
            get
            {
                if (bllObj != null && ! initalternatelotnumber)
                {
                    initalternatelotnumber = true;
                    _alternatelotnumber = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).AlternateLotNumber;
                }
                return _alternatelotnumber;
            }
            set
            {
                _alternatelotnumber = value;
                initalternatelotnumber = true;
            }
        }
        /// <summary>
        /// Holds only the funding source id; the funding source itself is not loaded or validated
        /// by this model.
        /// </summary>
        [PropertyDescription(Label = "Imm Funding Source Id", MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "The default Immunization Funding Source for the Immunization Lot.", Scale = 0)]
        public virtual int? ImmFundingSourceId
        {
            get
            {
                if (bllObj != null && ! initimmfundingsourceid)
                {
                    initimmfundingsourceid = true;
                    _immfundingsourceid = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).ImmFundingSourceId;
                }
                return _immfundingsourceid;
            }
            set
            {
                _immfundingsourceid = value;
                initimmfundingsourceid = true;
            }
        }
        [PropertyDescription(Label = "Note", MaxLength = -1, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "A general note related to the Lot.", Scale = 0)]
        public virtual string Note
        {
            get
            {
                if (bllObj != null && ! initnote)
                {
                    initnote = true;
                    _note = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).Note;
                }
                return _note;
            }
            set
            {
                _note = value;
                initnote = true;
            }
        }
        /// <summary>
        /// Cached as a raw string; no barcode format is parsed or checked here.
        /// </summary>
        [PropertyDescription(Label = "Barcode", MaxLength = 100, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "A Barcode related to the Lot.", Scale = 0)]
        public virtual string Barcode
        {
            get
            {
                if (bllObj != null && ! initbarcode)
                {
                    initbarcode = true;
                    _barcode = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).Barcode;
                }
                return _barcode;
            }
            set
            {
                _barcode = value;
                initbarcode = true;
            }
        }
        /// <summary>
        /// Cost carries Scale 2 in its attribute where the unit quantities carry Scale 3. The
        /// decimal itself is not rounded by this class.
        /// </summary>
        [PropertyDescription(Label = "Cost", MaxLength = 11, LogicalFieldType = LogicalFieldType.Currency, Required = false, Hint = "The Cost of the Lot.", Scale = 2)]
        public virtual decimal? Cost
        {
            get
            {
                if (bllObj != null && ! initcost)
                {
                    initcost = true;
                    _cost = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).Cost;
                }
                return _cost;
            }
            set
            {
                _cost = value;
                initcost = true;
            }
        }
        /// <summary>
        /// Active is a nullable bool, so with no BLL object, or after null is assigned, it reads as
        /// null rather than false.
        /// </summary>
        [PropertyDescription(Label = "Active", MaxLength = 1, LogicalFieldType = LogicalFieldType.Text, Required = true, Hint = "Indicates if the Lot is active.", Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                if (bllObj != null && ! initactive)
                {
                    initactive = true;
                    _active = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).Active;
                }
                return _active;
            }
            set
            {
                _active = value;
                initactive = true;
            }
        }
        /// <summary>
        /// Only the location id is cached; the location is not looked up here.
        /// </summary>
        [PropertyDescription(Label = "Location", MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "The Location of the Lot.", Scale = 0)]
        public virtual int? InventoryLocationId
        {
            get
            {
                if (bllObj != null && ! initinventorylocationid)
                {
                    initinventorylocationid = true;
                    _inventorylocationid = ((SelveMex.Common.BLL.LILotBLLBase)(bllObj)).InventoryLocationId;
                }
                return _inventorylocationid;
            }
            set
            {
                _inventorylocationid = value;
                initinventorylocationid = true;
            }
        }
        /// <summary>
        /// The audit properties read through the EntityBase view of the BLL object rather than
        /// LILotBLLBase, but cache and override exactly like the lot fields.
        /// </summary>
        [PropertyDescription(Label = "Create User", MaxLength = 60, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "", Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
                if (bllObj != null && ! initcreateuser)
                {
                    initcreateuser = true;
                    _createuser = ((SelveMex.Common.BLL.ORMapping.EntityBase)(bllObj)).CreateUser;
                }
                return _createuser;
            }
            set
            {
                _createuser = value;
                initcreateuser = true;
            }
        }
        /// <summary>
        /// Like the other audit values, a set here only changes the model's copy, not the BLL
        /// object's audit data.
        /// </summary>
        [PropertyDescription(Label = "Create Date", MaxLength = 0, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "", Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if (bllObj != null && ! initcreatedate)
                {
                    initcreatedate = true;
                    _createdate = ((SelveMex.Common.BLL.ORMapping.EntityBase)(bllObj)).CreateDate;
                }
                return _createdate;
            }
            set
            {
                _createdate = value;
                initcreatedate = true;
            }
        }
        [PropertyDescription(Label = "Update User", MaxLength = 60, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "", Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
                if (bllObj != null && ! initupdateuser)
                {
                    initupdateuser = true;
                    _updateuser = ((SelveMex.Common.BLL.ORMapping.EntityBase)(bllObj)).UpdateUser;
                }
                return _updateuser;
            }
            set
            {
                _updateuser = value;
                initupdateuser = true;
            }
        }
        [PropertyDescription(Label = "Update Date", MaxLength = 0, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "", Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if (bllObj != null && ! initupdatedate)
                {
                    initupdatedate = true;
                    _updatedate = ((SelveMex.Common.BLL.ORMapping.EntityBase)(bllObj)).UpdateDate;
                }
                return _updatedate;
            }
            set
            {
                _updatedate = value;
                initupdatedate = true;
            }
        }
        [PropertyDescription(Label = "Delete User", MaxLength = 60, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "", Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
                if (bllObj != null && ! initdeleteuser)
                {
                    initdeleteuser = true;
                    _deleteuser = ((SelveMex.Common.BLL.ORMapping.EntityBase)(bllObj)).DeleteUser;
                }
                return _deleteuser;
            }
            set
            {
                _deleteuser = value;
                initdeleteuser = true;
            }
        }
        /// <summary>
        /// Last of the audit properties; after the first read it no longer follows changes on the
        /// BLL object.
        /// </summary>
        [PropertyDescription(Label = "Delete Date", MaxLength = 0, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "", Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if (bllObj != null && ! initdeletedate)
                {
                    initdeletedate = true;
                    _deletedate = ((SelveMex.Common.BLL.ORMapping.EntityBase)(bllObj)).DeleteDate;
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
        /// Read-only override that returns LiLotId. Its value follows that property's cache: the
        /// first read may pull the id from the BLL object, and an assigned LiLotId is returned
        /// afterward.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return LiLotId;
            }
        }
        /// <summary>
        /// Leaves bllObj null, so every property starts as null and returns only what is assigned
        /// to it.
        /// </summary>
        protected LILotModelBase()
        {
        }
        /// <summary>
        /// The same object is passed to the base constructor and kept in this class's own read-only
        /// field, which the getters check and read.
        /// </summary>
        protected LILotModelBase(SelveMex.Common.BLL.Inventory.LILotBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }
        /// <summary>
        /// Assigned only in the constructor; null when the parameterless constructor was used.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Inventory.LILotBLL bllObj;
        /// <summary>
        /// One flag per property; each turns true once its property has been read from bllObj or
        /// assigned, and nothing here resets it.
        /// </summary>
        private bool initstartingunits = false;
        private bool initlilotid = false;
        private bool initclinicalcodeid = false;
        private bool initremainingunits = false;
        private bool initdatereceived = false;
        private bool initexpirationdate = false;
        private bool initsupplier = false;
        private bool initlotnumber = false;
        private bool initalternatelotnumber = false;
        private bool initimmfundingsourceid = false;
        private bool initnote = false;
        private bool initbarcode = false;
        private bool initcost = false;
        private bool initactive = false;
        private bool initinventorylocationid = false;
        private bool initcreateuser = false;
        private bool initcreatedate = false;
        private bool initupdateuser = false;
        private bool initupdatedate = false;
        private bool initdeleteuser = false;
        private bool initdeletedate = false;
        /// <summary>
        /// Backing fields for the cached or assigned values; each stays null until its property is
        /// read with a BLL object attached or is assigned.
        /// </summary>
        private decimal? _startingunits;
        private int? _lilotid;
        private int? _clinicalcodeid;
        private decimal? _remainingunits;
        private DateTime? _datereceived;
        private DateTime? _expirationdate;
        private string _supplier;
        private string _lotnumber;
        private string _alternatelotnumber;
        private int? _immfundingsourceid;
        private string _note;
        private string _barcode;
        private decimal? _cost;
        private bool? _active;
        private int? _inventorylocationid;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;
    }
}
