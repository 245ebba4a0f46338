/*
 * Exposes a local-inventory transaction's fields as nullable, attribute-described properties that
 * are filled lazily from an attached transaction BLL object. Each property has a backing field and
 * an init flag. The first get with a BLL object present copies the value and raises the flag,
 * while a set stores the value locally and raises the flag, after which that property never
 * consults the BLL object again. Transaction columns are read through LITransactionBLLBase and
 * audit columns through EntityBase. UniqueNumber reports the transaction id through the same
 * cache.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;
using EvmeTra.WebAPI.Common.Models;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Model for one transaction against a lot, built over LITransactionBLL.
    /// </summary>
    public class LITransactionModelBase : EntityModelBase<SelveMex.Common.BLL.Inventory.LITransactionBLL>
    {
        /// <summary>
        /// Same once-only pattern for every property here. Example: with a BLL object whose id is
        /// 42, the first get caches and returns 42. A set to 7 then makes later gets return 7, and
        /// the BLL object's id is left as it was.
        /// </summary>
        [PropertyDescription(Label = "LI Transaction ID", MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "The unique number of a Transaction against a lot within Local Inventory.", Scale = 0)]
        public virtual int? LiTransactionId
        {
            get
            {
                // Skips the BLL object when it is null or the value was already cached or
                // assigned, and then returns the backing field, which starts as null.
                if (bllObj != null && ! initlitransactionid)
                {
                    // The flag goes up before the read, so a read that throws is not retried and
                    // later gets return the unchanged backing field.
                    initlitransactionid = true;
                    // The LITransactionBLLBase cast reaches the transaction columns; the audit
                    // properties below cast to EntityBase.
                    _litransactionid = ((SelveMex.Common.BLL.LITransactionBLLBase)(bllObj)).LiTransactionId;
                }
                return _litransactionid;
            }
            set
            {
                // A set replaces only the model's copy and prevents any later read from the BLL
                // object for this property.
                _litransactionid = value;
                initlitransactionid = true;
            }
        }
        /// <summary>
        /// The cached date is returned exactly as the BLL object gave it; no conversion or range
        /// check is done here.
        /// </summary>
        [PropertyDescription(Label = "Transaction Date", MaxLength = -1, LogicalFieldType = LogicalFieldType.Text, Required = true, Hint = "The date that the Transaction took place.", Scale = 0)]
        public virtual DateTime? TransactionDate
        {
            get
            {
                if (bllObj != null && ! inittransactiondate)
                {
                    inittransactiondate = true;
                    _transactiondate = ((SelveMex.Common.BLL.LITransactionBLLBase)(bllObj)).TransactionDate;
                }
                return _transactiondate;
            }
            set
            {
                _transactiondate = value;
                inittransactiondate = true;
            }
        }
        /// <summary>
        /// The hint describes units added or subtracted, but the setter accepts any decimal,
        /// including zero or a negative amount, and does not apply the attribute's scale.
        /// </summary>
        [PropertyDescription(Label = "Quantity", MaxLength = 11, LogicalFieldType = LogicalFieldType.Text, Required = true, Hint = "The number of units added or subtracted from Local Inventory Lot.", Scale = 3)]
        public virtual decimal? Quantity
        {
            get
            {
                if (bllObj != null && ! initquantity)
                {
                    initquantity = true;
                    _quantity = ((SelveMex.Common.BLL.LITransactionBLLBase)(bllObj)).Quantity;
                }
                return _quantity;
            }
            set
            {
                _quantity = value;
                initquantity = true;
            }
        }
        /// <summary>
        /// One of four optional links, to a medication fill, an immunization, a procedure or a kit
        /// item fill. Each is cached on its own, and nothing here requires any particular one, or
        /// only one, of them to be set.
        /// </summary>
        [PropertyDescription(Label = "Medication Fill ID", MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "The unique number of the Medication Fill record that the Transaction is related to.", Scale = 0)]
        public virtual int? MedicationFillId
        {
            get
            {
                if (bllObj != null && ! initmedicationfillid)
                {
                    initmedicationfillid = true;
                    _medicationfillid = ((SelveMex.Common.BLL.LITransactionBLLBase)(bllObj)).MedicationFillId;
                }
                return _medicationfillid;
            }
            set
            {
                _medicationfillid = value;
                initmedicationfillid = true;
            }
        }
        /// <summary>
        /// Refers to the lot by id only; this model neither loads the lot nor checks that the id
        /// exists.
        /// </summary>
        [PropertyDescription(Label = "Lot ID", MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Required = true, Hint = "The unique number of the Lot that the Transaction is related to.", Scale = 0)]
        public virtual int? LiLotId
        {
            get
            {
                if (bllObj != null && ! initlilotid)
                {
                    initlilotid = true;
                    _lilotid = ((SelveMex.Common.BLL.LITransactionBLLBase)(bllObj)).LiLotId;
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
        /// Required and MaxLength in the attribute are not checked by the setter; any string,
        /// including null, is stored.
        /// </summary>
        [PropertyDescription(Label = "Description", MaxLength = 100, LogicalFieldType = LogicalFieldType.Text, Required = true, Hint = "The description of the Transaction.", Scale = 0)]
        public virtual string Description
        {
            get
            {
                if (bllObj != null && ! initdescription)
                {
                    initdescription = true;
                    _description = ((SelveMex.Common.BLL.LITransactionBLLBase)(bllObj)).Description;
                }
                return _description;
            }
            set
            {
                _description = value;
                initdescription = true;
            }
        }
        /// <summary>
        /// Nullable enum, so it reads as null when nothing was read or assigned rather than as any
        /// default member of LITransactionType.
        /// </summary>
        [PropertyDescription(Label = "Transaction Type", MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Required = true, Hint = "The Type of the Local Inventory Transaction.", Scale = 0)]
        public virtual LITransactionType? TransactionType
        {
            get
            {
                if (bllObj != null && ! inittransactiontype)
                {
                    inittransactiontype = true;
                    _transactiontype = ((SelveMex.Common.BLL.LITransactionBLLBase)(bllObj)).TransactionType;
                }
                return _transactiontype;
            }
            set
            {
                _transactiontype = value;
                inittransactiontype = true;
            }
        }
        /// <summary>
        /// Cached independently of the other link ids; setting it does not clear them.
        /// </summary>
        [PropertyDescription(Label = "Immunization ID", MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "The unique number of the Immunization record that the Transaction is related to.", Scale = 0)]
        public virtual int? ImmunizationId
        {
            get
            {
                if (bllObj != null && ! initimmunizationid)
                {
                    initimmunizationid = true;
                    _immunizationid = ((SelveMex.Common.BLL.LITransactionBLLBase)(bllObj)).ImmunizationId;
                }
                return _immunizationid;
            }
            set
            {
                _immunizationid = value;
                initimmunizationid = true;
            }
        }
        [PropertyDescription(Label = "Procedure ID", MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "The unique number of the Procedure record that the Transaction is related to.", Scale = 0)]
        public virtual int? ProcedureId
        {
            get
            {
                if (bllObj != null && ! initprocedureid)
                {
                    initprocedureid = true;
                    _procedureid = ((SelveMex.Common.BLL.LITransactionBLLBase)(bllObj)).ProcedureId;
                }
                return _procedureid;
            }
            set
            {
                _procedureid = value;
                initprocedureid = true;
            }
        }
        /// <summary>
        /// Last of the optional link ids, following the same lazy read and local override.
        /// </summary>
        [PropertyDescription(Label = "Kit Item Fill Id", MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Required = false, Hint = "The unique number of the Kit Item Fill record that the Transaction is related to.", Scale = 0)]
        public virtual int? KitItemFillId
        {
            get
            {
                if (bllObj != null && ! initkititemfillid)
                {
                    initkititemfillid = true;
                    _kititemfillid = ((SelveMex.Common.BLL.LITransactionBLLBase)(bllObj)).KitItemFillId;
                }
                return _kititemfillid;
            }
            set
            {
                _kititemfillid = value;
                initkititemfillid = true;
            }
        }
        /// <summary>
        /// Audit properties read through the EntityBase view instead of LITransactionBLLBase;
        /// caching and overriding work the same way.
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
        /// <summary>
        /// Once cached, this value no longer follows later changes to the BLL object's update date.
        /// </summary>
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
        /// A set here changes only the model's copy; the BLL object's delete date is not touched.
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
        /// Read-only override that returns LiTransactionId, so it can trigger that property's first
        /// read from the BLL object and reflects any assigned id.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return LiTransactionId;
            }
        }
        /// <summary>
        /// With no BLL object, every property is null until assigned.
        /// </summary>
        protected LITransactionModelBase()
        {
        }
        /// <summary>
        /// The BLL object goes to the base constructor and into the read-only field that the
        /// getters use.
        /// </summary>
        protected LITransactionModelBase(SelveMex.Common.BLL.Inventory.LITransactionBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }
        /// <summary>
        /// Set only by the constructor; null when the parameterless constructor was used.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Inventory.LITransactionBLL bllObj;
        /// <summary>
        /// Per-property flags; each becomes true on first read with a BLL object or on first set,
        /// and nothing here resets it.
        /// </summary>
        private bool initlitransactionid = false;
        private bool inittransactiondate = false;
        private bool initquantity = false;
        private bool initmedicationfillid = false;
        private bool initlilotid = false;
        private bool initdescription = false;
        private bool inittransactiontype = false;
        private bool initimmunizationid = false;
        private bool initprocedureid = false;
        private bool initkititemfillid = false;
        private bool initcreateuser = false;
        private bool initcreatedate = false;
        private bool initupdateuser = false;
        private bool initupdatedate = false;
        private bool initdeleteuser = false;
        private bool initdeletedate = false;
        /// <summary>
        /// Backing fields for the cached or assigned values, each null until its property is read
        /// with a BLL object attached or is assigned.
        /// </summary>
        private int? _litransactionid;
        private DateTime? _transactiondate;
        private decimal? _quantity;
        private int? _medicationfillid;
        private int? _lilotid;
        private string _description;
        private LITransactionType? _transactiontype;
        private int? _immunizationid;
        private int? _procedureid;
        private int? _kititemfillid;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;
    }
}
