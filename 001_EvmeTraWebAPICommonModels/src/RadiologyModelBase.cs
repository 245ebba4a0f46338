#pragma warning disable 0108 // 'XX' hides inherited member 'YY'. Use the new keyword if hiding was intended



using System;
using System.ComponentModel;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models
{
    /* 
    *  Represents the model for the RadiologyBLL BLL Object
    */
    public class RadiologyModelBase : EntityModelBase<RadiologyBLL>
    {
        /// <summary>
        /// Cached values, one per property. Each stays at its default null until its getter loads
        /// it from bllObj or its setter assigns it. A cached null cannot be told apart from an
        /// unloaded one, which is why the separate init flags below exist.
        /// </summary>
        private System.Nullable<System.DateTime> _completeddate;
        private System.Nullable<int> _clinicalcodeid;
        private System.Nullable<int> _radiologyid;
        private System.Nullable<int> _encounterid;
        private string _code;
        private string _inputcode;
        private string _description;
        private string _shortdescription;
        private System.Nullable<BillStatus> _billstatus;
        private System.Nullable<int> _orderinguserid;
        private System.Nullable<int> _outsideproviderid;
        private string _note;
        private System.Nullable<int> _orderingproviderid;
        private System.Nullable<RadRequestStatus> _requeststatus;
        private System.Nullable<System.DateTime> _testdate;
        private string _pregnancystatusdesc;
        private System.Nullable<PregnancyStatus> _pregnancystatus;
        private string _radiologist;
        private string _completedby;
        private System.Nullable<bool> _active;
        private System.Nullable<bool> _restricted;
        private System.Nullable<bool> _showonstatement;
        private string _actionguid;
        private System.Nullable<int> _interfaceid;
        private string _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;

        /// <summary>
        /// The wrapped business object, assigned only by the one-argument constructor and readonly
        /// afterwards. When it is null, every getter skips loading and simply returns its backing
        /// field.
        /// </summary>
        protected readonly RadiologyBLL bllObj;
        /// <summary>
        /// One flag per cached field; true means the field is authoritative, whether it was loaded
        /// from bllObj or assigned through the setter. Nothing in this class resets a flag, so a
        /// later change to the same property on bllObj is not seen by this model.
        /// </summary>
        private bool initcompleteddate;
        private bool initclinicalcodeid;
        private bool initradiologyid;
        private bool initencounterid;
        private bool initcode;
        private bool initinputcode;
        private bool initdescription;
        private bool initshortdescription;
        private bool initbillstatus;
        private bool initorderinguserid;
        private bool initoutsideproviderid;
        private bool initnote;
        private bool initorderingproviderid;
        private bool initrequeststatus;
        private bool inittestdate;
        private bool initpregnancystatusdesc;
        private bool initpregnancystatus;
        private bool initradiologist;
        private bool initcompletedby;
        private bool initactive;
        private bool initrestricted;
        private bool initshowonstatement;
        private bool initactionguid;
        private bool initinterfaceid;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;

        /// <summary>
        /// Builds an unbacked model: bllObj stays null, so every property reads as null until it is
        /// assigned, and UniqueNumber is null until RadiologyId is set.
        /// </summary>
        protected RadiologyModelBase()
        {
        }

        /// <summary>
        /// Passes the BLL object to the base constructor and also keeps it in this class's own
        /// field, which is the one the property getters read.
        /// </summary>
        protected RadiologyModelBase(RadiologyBLL bllObj)
            : base(bllObj)
        {
            // Without this assignment bllObj would stay null, and every getter would return only
            // what was set on the model.
            this.bllObj = bllObj;
        }

		[PropertyDescriptionAttribute(MaxLength=-1, LogicalFieldType=LogicalFieldType.DateTime, Label="Date Completed", Hint="The date that the Radiology Order was completed.", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> CompletedDate
        {
            // Lazy load: on the first read with a BLL object present, the BLL value is copied into
            // the field, and later reads return the field without touching bllObj.
            get
            {
                // Both conditions are needed. Without the null check, a model built by the
                // parameterless constructor would fail here. Without the flag test, each read
                // would copy the BLL value again and overwrite any value set on the model.
                if(bllObj != null && !initcompleteddate)
                {
                    // The flag is raised before the BLL property is read. If that read throws, the
                    // flag is already true, and later reads return the field's default null
                    // instead of retrying.
                    initcompleteddate = true;
                    _completeddate = bllObj.CompletedDate;
                }
                // Example: with a BLL object whose CompletedDate is null, the first read returns
                // null and marks the field loaded. Assigning a date afterwards makes every later
                // read return that date.
                return _completeddate;
            }
            // Setting counts as initialisation: the assigned value wins over the BLL object's
            // value even if the property was never read, and nothing is passed on to bllObj.
            set
            {
                // Both statements belong together. If only the field were assigned, the next read
                // with a BLL object present would replace the new value with the BLL one.
                _completeddate = value; initcompleteddate = true;
            }
        }

		/// <summary>
		/// Same load-once pattern as CompletedDate. The attribute carries metadata for this value,
		/// including Required=true, but this class applies none of those checks itself.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=LogicalFieldType.String, Label="Clinical Code", Hint="The Code associated with the Radiology Order.", Required=true, Scale=0)]
        public virtual System.Nullable<int> ClinicalCodeId
        {
            get
            {
                if(bllObj != null && !initclinicalcodeid)
                {
                    initclinicalcodeid = true;
                    _clinicalcodeid = bllObj.ClinicalCodeId;
                }
                return _clinicalcodeid;
            }
            set
            {
                _clinicalcodeid = value; initclinicalcodeid = true;
            }
        }

		/// <summary>
		/// This is the key that UniqueNumber returns, so assigning it on the model changes the
		/// reported identity without touching bllObj.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=LogicalFieldType.String, Label="Radiology ID", Hint="The unique number of the Radiology Order.", Required=false, Scale=0)]
        public virtual System.Nullable<int> RadiologyId
        {
            get
            {
                if(bllObj != null && !initradiologyid)
                {
                    initradiologyid = true;
                    _radiologyid = bllObj.RadiologyId;
                }
                return _radiologyid;
            }
            set
            {
                _radiologyid = value; initradiologyid = true;
            }
        }

		/// <summary>
		/// Another independent cache entry: loading EncounterId reads only that one BLL property. A
		/// model can therefore hold a mix of loaded values, assigned values and untouched nulls.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=LogicalFieldType.String, Label="Encounter", Hint="The Encounter that the Radiology Order is associated with.", Required=true, Scale=0)]
        public virtual System.Nullable<int> EncounterId
        {
            get
            {
                if(bllObj != null && !initencounterid)
                {
                    initencounterid = true;
                    _encounterid = bllObj.EncounterId;
                }
                return _encounterid;
            }
            set
            {
                _encounterid = value; initencounterid = true;
            }
        }

		/// <summary>
		/// A null Code can mean the BLL value is null, or that no BLL object is present and nothing
		/// was assigned. Only the private init flag tells these cases apart.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=40, LogicalFieldType=LogicalFieldType.String, Label="Code", Hint="The Clinical Code for the Radiology Order at the time it was placed.", Required=true, Scale=0)]
        public virtual string Code
        {
            get
            {
                if(bllObj != null && !initcode)
                {
                    initcode = true;
                    _code = bllObj.Code;
                }
                return _code;
            }
            set
            {
                _code = value; initcode = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=40, LogicalFieldType=LogicalFieldType.String, Label="Input Code", Hint="The Input Code for the Radiology Order at the time it was placed.", Required=false, Scale=0)]
        public virtual string InputCode
        {
            get
            {
                if(bllObj != null && !initinputcode)
                {
                    initinputcode = true;
                    _inputcode = bllObj.InputCode;
                }
                return _inputcode;
            }
            set
            {
                _inputcode = value; initinputcode = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=2000, LogicalFieldType=LogicalFieldType.String, Label="Description", Hint="The Description of the Radiology Order at the time it was placed.", Required=true, Scale=0)]
        public virtual string Description
        {
            get
            {
                if(bllObj != null && !initdescription)
                {
                    initdescription = true;
                    _description = bllObj.Description;
                }
                return _description;
            }
            set
            {
                _description = value; initdescription = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=255, LogicalFieldType=LogicalFieldType.String, Label="Short Description", Hint="The Short Description of the Radiology Order at the time it was placed.", Required=false, Scale=0)]
        public virtual string ShortDescription
        {
            get
            {
                if(bllObj != null && !initshortdescription)
                {
                    initshortdescription = true;
                    _shortdescription = bllObj.ShortDescription;
                }
                return _shortdescription;
            }
            set
            {
                _shortdescription = value; initshortdescription = true;
            }
        }

		/// <summary>
		/// Copied as-is from the BLL object, with no mapping or defaulting in this class.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=LogicalFieldType.String, Label="Bill Status", Hint="Indicates if the Radiology Order has been invoiced.", Required=true, Scale=0)]
        public virtual System.Nullable<BillStatus> BillStatus
        {
            get
            {
                if(bllObj != null && !initbillstatus)
                {
                    initbillstatus = true;
                    _billstatus = bllObj.BillStatus;
                }
                return _billstatus;
            }
            set
            {
                _billstatus = value; initbillstatus = true;
            }
        }

		/// <summary>
		/// OrderingUserId, OutsideProviderId and OrderingProviderId are cached separately. The
		/// model does not keep them consistent with each other, so setting one leaves the other two
		/// as they were.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=LogicalFieldType.String, Label="Ordered By", Hint="The Dravivel User who placed the Radiology Order.", Required=true, Scale=0)]
        public virtual System.Nullable<int> OrderingUserId
        {
            get
            {
                if(bllObj != null && !initorderinguserid)
                {
                    initorderinguserid = true;
                    _orderinguserid = bllObj.OrderingUserId;
                }
                return _orderinguserid;
            }
            set
            {
                _orderinguserid = value; initorderinguserid = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=LogicalFieldType.String, Label="Outside Provider", Hint="If the Radiology Procedure was ordered by an Outside Provider, it is the Provider who ordered the procedure.", Required=false, Scale=0)]
        public virtual System.Nullable<int> OutsideProviderId
        {
            get
            {
                if(bllObj != null && !initoutsideproviderid)
                {
                    initoutsideproviderid = true;
                    _outsideproviderid = bllObj.OutsideProviderId;
                }
                return _outsideproviderid;
            }
            set
            {
                _outsideproviderid = value; initoutsideproviderid = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=-1, LogicalFieldType=LogicalFieldType.String, Label="Note", Hint="A general note related to the Radiology Order.", Required=false, Scale=0)]
        public virtual string Note
        {
            get
            {
                if(bllObj != null && !initnote)
                {
                    initnote = true;
                    _note = bllObj.Note;
                }
                return _note;
            }
            set
            {
                _note = value; initnote = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=LogicalFieldType.String, Label="Ordering Provider", Hint="The in-house Provider who placed the Radiology Order.", Required=false, Scale=0)]
        public virtual System.Nullable<int> OrderingProviderId
        {
            get
            {
                if(bllObj != null && !initorderingproviderid)
                {
                    initorderingproviderid = true;
                    _orderingproviderid = bllObj.OrderingProviderId;
                }
                return _orderingproviderid;
            }
            set
            {
                _orderingproviderid = value; initorderingproviderid = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=LogicalFieldType.String, Label="Request Status", Hint="The timing for the Radiology Order.", Required=true, Scale=0)]
        public virtual System.Nullable<RadRequestStatus> RequestStatus
        {
            get
            {
                if(bllObj != null && !initrequeststatus)
                {
                    initrequeststatus = true;
                    _requeststatus = bllObj.RequestStatus;
                }
                return _requeststatus;
            }
            set
            {
                _requeststatus = value; initrequeststatus = true;
            }
        }

		/// <summary>
		/// TestDate and CompletedDate are separate caches; the model neither orders nor compares
		/// them.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=-1, LogicalFieldType=LogicalFieldType.Date, Label="Test Date", Hint="The Test Date for the Radiology Order.", Required=true, Scale=0)]
        public virtual System.Nullable<System.DateTime> TestDate
        {
            get
            {
                if(bllObj != null && !inittestdate)
                {
                    inittestdate = true;
                    _testdate = bllObj.TestDate;
                }
                return _testdate;
            }
            set
            {
                _testdate = value; inittestdate = true;
            }
        }

		/// <summary>
		/// PregnancyStatusDesc and PregnancyStatus below load and cache independently. Setting one
		/// on the model does not change the other.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=200, LogicalFieldType=LogicalFieldType.String, Label="Pregnancy Status", Hint="The Pregnancy Status description at the time that the Radiology Order was placed.", Required=false, Scale=0)]
        public virtual string PregnancyStatusDesc
        {
            get
            {
                if(bllObj != null && !initpregnancystatusdesc)
                {
                    initpregnancystatusdesc = true;
                    _pregnancystatusdesc = bllObj.PregnancyStatusDesc;
                }
                return _pregnancystatusdesc;
            }
            set
            {
                _pregnancystatusdesc = value; initpregnancystatusdesc = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=LogicalFieldType.String, Label="Pregnancy Status", Hint="The Pregnancy Status of the Patient at the time that the Radiology Order was placed.", Required=false, Scale=0)]
        public virtual System.Nullable<PregnancyStatus> PregnancyStatus
        {
            get
            {
                if(bllObj != null && !initpregnancystatus)
                {
                    initpregnancystatus = true;
                    _pregnancystatus = bllObj.PregnancyStatus;
                }
                return _pregnancystatus;
            }
            set
            {
                _pregnancystatus = value; initpregnancystatus = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=200, LogicalFieldType=LogicalFieldType.String, Label="Radiologist", Hint="The Radiologist who provided the Radiology Result Report.", Required=false, Scale=0)]
        public virtual string Radiologist
        {
            get
            {
                if(bllObj != null && !initradiologist)
                {
                    initradiologist = true;
                    _radiologist = bllObj.Radiologist;
                }
                return _radiologist;
            }
            set
            {
                _radiologist = value; initradiologist = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=200, LogicalFieldType=LogicalFieldType.String, Label="Completed By", Hint="The user who completed the Radiology Order.", Required=false, Scale=0)]
        public virtual string CompletedBy
        {
            get
            {
                if(bllObj != null && !initcompletedby)
                {
                    initcompletedby = true;
                    _completedby = bllObj.CompletedBy;
                }
                return _completedby;
            }
            set
            {
                _completedby = value; initcompletedby = true;
            }
        }

		/// <summary>
		/// Nullable bool: a null Active means the model has no value, not false. Callers that need
		/// a yes or no answer must decide how to treat null.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=1, LogicalFieldType=LogicalFieldType.String, Label="Active", Hint="Indicates if the Radiology Order is active.", Required=true, Scale=0)]
        public virtual System.Nullable<bool> Active
        {
            get
            {
                if(bllObj != null && !initactive)
                {
                    initactive = true;
                    _active = bllObj.Active;
                }
                return _active;
            }
            set
            {
                _active = value; initactive = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=1, LogicalFieldType=LogicalFieldType.String, Label="Restricted", Hint="Indicates if the Radiology Order is restricted.", Required=true, Scale=0)]
        public virtual System.Nullable<bool> Restricted
        {
            get
            {
                if(bllObj != null && !initrestricted)
                {
                    initrestricted = true;
                    _restricted = bllObj.Restricted;
                }
                return _restricted;
            }
            set
            {
                _restricted = value; initrestricted = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=1, LogicalFieldType=LogicalFieldType.String, Label="Show On Statement", Hint="Indicates if the Clinical Code should be printed on the Patient Statement.", Required=true, Scale=0)]
        public virtual System.Nullable<bool> ShowOnStatement
        {
            get
            {
                if(bllObj != null && !initshowonstatement)
                {
                    initshowonstatement = true;
                    _showonstatement = bllObj.ShowOnStatement;
                }
                return _showonstatement;
            }
            set
            {
                _showonstatement = value; initshowonstatement = true;
            }
        }

		/// <summary>
		/// Held as a plain string; the model does not parse it or check it as a GUID.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=128, LogicalFieldType=LogicalFieldType.String, Label="Action GUID", Hint="Indicates if the Radiology Order was applied as a result of a Form action.", Required=false, Scale=0)]
        public virtual string ActionGuid
        {
            get
            {
                if(bllObj != null && !initactionguid)
                {
                    initactionguid = true;
                    _actionguid = bllObj.ActionGuid;
                }
                return _actionguid;
            }
            set
            {
                _actionguid = value; initactionguid = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=LogicalFieldType.String, Label="Interface ID", Hint="The Interface that the Radiology Order is related to.", Required=false, Scale=0)]
        public virtual System.Nullable<int> InterfaceId
        {
            get
            {
                if(bllObj != null && !initinterfaceid)
                {
                    initinterfaceid = true;
                    _interfaceid = bllObj.InterfaceId;
                }
                return _interfaceid;
            }
            set
            {
                _interfaceid = value; initinterfaceid = true;
            }
        }

		/// <summary>
		/// The audit properties from here on follow the same pattern. They can be overwritten on
		/// the model like any other property, since no setter here is restricted.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=LogicalFieldType.String, Label="Create User", Hint="", Required=false, Scale=0)]
        public virtual string CreateUser
        {
            get
            {
                if(bllObj != null && !initcreateuser)
                {
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
                }
                return _createuser;
            }
            set
            {
                _createuser = value; initcreateuser = true;
            }
        }

		/// <summary>
		/// Audit timestamps are cached like any other field. A value read once is kept by this
		/// model even if the BLL object's timestamp is later refreshed.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=LogicalFieldType.String, Label="Create Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                if(bllObj != null && !initcreatedate)
                {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return _createdate;
            }
            set
            {
                _createdate = value; initcreatedate = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=LogicalFieldType.String, Label="Update User", Hint="", Required=false, Scale=0)]
        public virtual string UpdateUser
        {
            get
            {
                if(bllObj != null && !initupdateuser)
                {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }
            set
            {
                _updateuser = value; initupdateuser = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=LogicalFieldType.String, Label="Update Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                if(bllObj != null && !initupdatedate)
                {
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }
                return _updatedate;
            }
            set
            {
                _updatedate = value; initupdatedate = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=LogicalFieldType.String, Label="Delete User", Hint="", Required=false, Scale=0)]
        public virtual string DeleteUser
        {
            get
            {
                if(bllObj != null && !initdeleteuser)
                {
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
                }
                return _deleteuser;
            }
            set
            {
                _deleteuser = value; initdeleteuser = true;
            }
        }

		/// <summary>
		/// Last of the cached properties. DeleteDate and DeleteUser are independent, so one may be
		/// set on the model while the other still reflects the BLL value.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=LogicalFieldType.String, Label="Delete Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> DeleteDate
        {
            get
            {
                if(bllObj != null && !initdeletedate)
                {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                return _deletedate;
            }
            set
            {
                _deletedate = value; initdeletedate = true;
            }
        }

        /// <summary>
        /// Identifies the record by RadiologyId. It has no setter of its own, so it changes only
        /// when RadiologyId changes.
        /// </summary>
        public override System.Nullable<int> UniqueNumber
        {
            get
            {
                // Goes through the RadiologyId getter rather than the field, so the first
                // UniqueNumber read can be what loads RadiologyId from bllObj. For example, a
                // model whose RadiologyId was set to 42 reports 42 whatever the BLL value is.
                return RadiologyId;
            }
        }
    }
}
