/*
 * Wraps a PatientPlanBLL object as a model whose properties each copy one BLL value the first time
 * they are read, then keep it. Every property pairs a private backing field with an init flag. The
 * first get copies the value from bllObj when bllObj is not null and sets the flag. Any set stores
 * the value and sets the flag, so later gets never read the BLL again. Nothing in this class
 * writes values back to bllObj, and the attributes only add display and validation metadata to
 * each property.
 */
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace EvmeTra.WebAPI.Common.Models
{
    using System;
    using SelveMex.Common.BLL.Patient;

    /// <summary>
    /// Because every public property is virtual, a subclass that overrides a getter without calling
    /// base skips the lazy copy from bllObj for that property.
    /// </summary>
    public class PatientPlanModelBase : EntityModelBase<PatientPlanBLL>
    {
        /// <summary>
        /// Assigned only by the one-argument constructor and never changed afterwards. When it is
        /// null, every getter skips the BLL and returns its backing field, which starts as null.
        /// </summary>
        protected readonly PatientPlanBLL bllObj;

        /// <summary>
        /// Leaves bllObj null, so each property acts as a plain nullable field that reads null
        /// until it is set.
        /// </summary>
        protected PatientPlanModelBase()
        {
        }

        /// <summary>
        /// Hands the BLL object to the base class and also keeps a local reference to it. The
        /// getters below check only this local field.
        /// </summary>
        protected PatientPlanModelBase(PatientPlanBLL bllObj) : base(bllObj)
        {
            // Without this assignment bllObj would stay null, and no getter would ever load a
            // value from the BLL object.
            this.bllObj = bllObj;
        }

        private string _planname;
        /// <summary>
        /// The flag is needed because a null backing field can mean "not yet read" or "read or set
        /// to null". Without it, a null from the BLL would be fetched again on every get, and a
        /// null set by the caller would be replaced by the BLL value.
        /// </summary>
        private bool initplanname;
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =-1,  Hint  = "", Label  = "Plan Name", Required = false)]
        public virtual string PlanName
        {
            get
            {
                // Reads from the BLL only on the first get, and only if no set happened before it.
                if(bllObj != null && !this.initplanname)
                {
                    // The flag is raised before the BLL is read. If reading bllObj.PlanName
                    // throws, later gets no longer retry and return the unset field, which is
                    // null.
                    this.initplanname = true;
                    this._planname = bllObj.PlanName;
                }
                return this._planname;
            }
            // A set fixes the value for the life of the model, even a null. For example, if
            // bllObj.PlanName is "Gold" and PlanName is set to null, later gets return null, not
            // "Gold".
            set
            {
                this._planname = value;
                this.initplanname = true;
            }
        }

        private System.Nullable<int> _planid;
        private bool initplanid;
        /// <summary>
        /// Required = true and MaxLength = 9 are attribute metadata only. The property itself
        /// accepts and returns null without checking them.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =9,  Hint  = "The Plan associated with the Patient.", Label  = "Plan", Required = true)]
        public virtual System.Nullable<int> PlanId
        {
            get
            {
                // Same first-read copy as PlanName. A BLL PlanId of null is cached as null and not
                // fetched again.
                if(bllObj != null && !this.initplanid)
                {
                    this.initplanid = true;
                    this._planid = bllObj.PlanId;
                }
                return this._planid;
            }
            set
            {
                this._planid = value;
                this.initplanid = true;
            }
        }

        private System.Nullable<int> _guarantorid;
        private bool initguarantorid;
        /// <summary>
        /// Loads lazily like PlanId. The guarantor is held only as an id, and no related object is
        /// loaded here.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =9,  Hint  = "The Guarantor for the Patient Plan.", Label  = "Guarantor", Required = true)]
        public virtual System.Nullable<int> GuarantorId
        {
            get
            {
                if(bllObj != null && !this.initguarantorid)
                {
                    this.initguarantorid = true;
                    this._guarantorid = bllObj.GuarantorId;
                }
                return this._guarantorid;
            }
            set
            {
                this._guarantorid = value;
                this.initguarantorid = true;
            }
        }

        private System.Nullable<int> _patientplanid;
        private bool initpatientplanid;
        /// <summary>
        /// UniqueNumber reads this property, so the first UniqueNumber call can be what copies this
        /// value from the BLL.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =9,  Hint  = "The unique number of the Patient Plan.", Label  = "Patient Plan ID", Required = false)]
        public virtual System.Nullable<int> PatientPlanId
        {
            get
            {
                // Lazy copy shared with UniqueNumber. Setting PatientPlanId before any read also
                // changes what UniqueNumber returns, and the BLL id is then never consulted.
                if(bllObj != null && !this.initpatientplanid)
                {
                    this.initpatientplanid = true;
                    this._patientplanid = bllObj.PatientPlanId;
                }
                return this._patientplanid;
            }
            set
            {
                this._patientplanid = value;
                this.initpatientplanid = true;
            }
        }

        private System.Nullable<int> _patientid;
        private bool initpatientid;
        /// <summary>
        /// Required in the metadata, but nothing here enforces it: a model built with the
        /// parameterless constructor returns null until PatientId is set.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =9,  Hint  = "Patient's Unique Number", Label  = "Patient", Required = true)]
        public virtual System.Nullable<int> PatientId
        {
            get
            {
                if(bllObj != null && !this.initpatientid)
                {
                    this.initpatientid = true;
                    this._patientid = bllObj.PatientId;
                }
                return this._patientid;
            }
            set
            {
                this._patientid = value;
                this.initpatientid = true;
            }
        }

        private string _insuredinsid;
        private bool initinsuredinsid;
        /// <summary>
        /// The 40-character limit is metadata. The setter stores longer strings unchanged.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =40,  Hint  = "The Insurance Identification number for the Guarantor.", Label  = "Insured ID", Required = false)]
        public virtual string InsuredInsid
        {
            get
            {
                if(bllObj != null && !this.initinsuredinsid)
                {
                    this.initinsuredinsid = true;
                    this._insuredinsid = bllObj.InsuredInsid;
                }
                return this._insuredinsid;
            }
            set
            {
                this._insuredinsid = value;
                this.initinsuredinsid = true;
            }
        }

        private string _patientinsid;
        private bool initpatientinsid;
        /// <summary>
        /// Loads from bllObj.PatientInsid on first read, separately from InsuredInsid. Setting one
        /// leaves the other's cached state alone.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =40,  Hint  = "The Insurance Identification number for the Patient.", Label  = "Patient ID", Required = false)]
        public virtual string PatientInsid
        {
            get
            {
                if(bllObj != null && !this.initpatientinsid)
                {
                    this.initpatientinsid = true;
                    this._patientinsid = bllObj.PatientInsid;
                }
                return this._patientinsid;
            }
            set
            {
                this._patientinsid = value;
                this.initpatientinsid = true;
            }
        }

        private string _groupnumber;
        private bool initgroupnumber;
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =40,  Hint  = "The Group Number associated with the Insurance Plan.", Label  = "Group Number", Required = false)]
        public virtual string GroupNumber
        {
            get
            {
                if(bllObj != null && !this.initgroupnumber)
                {
                    this.initgroupnumber = true;
                    this._groupnumber = bllObj.GroupNumber;
                }
                return this._groupnumber;
            }
            set
            {
                this._groupnumber = value;
                this.initgroupnumber = true;
            }
        }

        private System.Nullable<DateTime> _effectivedate;
        private bool initeffectivedate;
        /// <summary>
        /// Nullable date, copied as-is on first read. Nothing here compares it with ExpirationDate,
        /// so an effective date after the expiration date is stored without complaint.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =-1,  Hint  = "The date that the insurance became effective for the patient.", Label  = "Effective Date", Required = false)]
        public virtual System.Nullable<DateTime> EffectiveDate
        {
            get
            {
                if(bllObj != null && !this.initeffectivedate)
                {
                    this.initeffectivedate = true;
                    this._effectivedate = bllObj.EffectiveDate;
                }
                return this._effectivedate;
            }
            set
            {
                this._effectivedate = value;
                this.initeffectivedate = true;
            }
        }

        private System.Nullable<DateTime> _expirationdate;
        private bool initexpirationdate;
        /// <summary>
        /// Loads independently of EffectiveDate. Reading one date does not raise the other's flag.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =-1,  Hint  = "The date that the insurance expired for the patient.", Label  = "Expiration Date", Required = false)]
        public virtual System.Nullable<DateTime> ExpirationDate
        {
            get
            {
                if(bllObj != null && !this.initexpirationdate)
                {
                    this.initexpirationdate = true;
                    this._expirationdate = bllObj.ExpirationDate;
                }
                return this._expirationdate;
            }
            set
            {
                this._expirationdate = value;
                this.initexpirationdate = true;
            }
        }

        private System.Nullable<decimal> _priority;
        private bool initpriority;
        /// <summary>
        /// Scale = 2 is metadata only. The getter and setter pass the decimal through unchanged, so
        /// 1.005 is stored and returned as 1.005.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =5,  Hint  = "Within a Plan Type it is the priority of the Plan.  This is used in Plan selection for Charge Creation and in Claim Submission.  The plans with the lower priority assigned will be selected/used first.", Label  = "Priority", Required = false, Scale = 2)]
        public virtual System.Nullable<decimal> Priority
        {
            get
            {
                // Same first-read rule. A null BLL priority stays null and is not replaced by any
                // default here.
                if(bllObj != null && !this.initpriority)
                {
                    this.initpriority = true;
                    this._priority = bllObj.Priority;
                }
                return this._priority;
            }
            set
            {
                this._priority = value;
                this.initpriority = true;
            }
        }

        private string _subcode;
        private bool initsubcode;
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =20,  Hint  = "Subcode associated with the Plan.  ", Label  = "Subcode", Required = false)]
        public virtual string Subcode
        {
            get
            {
                if(bllObj != null && !this.initsubcode)
                {
                    this.initsubcode = true;
                    this._subcode = bllObj.Subcode;
                }
                return this._subcode;
            }
            set
            {
                this._subcode = value;
                this.initsubcode = true;
            }
        }

        private System.Nullable<decimal> _premium;
        private bool initpremium;
        /// <summary>
        /// Marked as a money field in the metadata, but the value is held as a plain nullable
        /// decimal with no rounding.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Money,  MaxLength =11,  Hint  = "The cost of the insurance plan.", Label  = "Premium", Required = false, Scale = 2)]
        public virtual System.Nullable<decimal> Premium
        {
            get
            {
                if(bllObj != null && !this.initpremium)
                {
                    this.initpremium = true;
                    this._premium = bllObj.Premium;
                }
                return this._premium;
            }
            set
            {
                this._premium = value;
                this.initpremium = true;
            }
        }

        private string _note;
        private bool initnote;
        /// <summary>
        /// Same lazy pattern as the other strings. The text is returned exactly as the BLL or the
        /// caller supplied it.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =-1,  Hint  = "A general note related to the Patient Plan.", Label  = "Note", Required = false)]
        public virtual string Note
        {
            get
            {
                if(bllObj != null && !this.initnote)
                {
                    this.initnote = true;
                    this._note = bllObj.Note;
                }
                return this._note;
            }
            set
            {
                this._note = value;
                this.initnote = true;
            }
        }

        private System.Nullable<DateTime> _lastverifydate;
        private bool initlastverifydate;
        /// <summary>
        /// Holds whatever date the BLL or caller provides. This class does not update it when
        /// LastVerifyResult changes.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =-1,  Hint  = "The last time that eligibility was verified.", Label  = "Last Verify Date", Required = false)]
        public virtual System.Nullable<DateTime> LastVerifyDate
        {
            get
            {
                if(bllObj != null && !this.initlastverifydate)
                {
                    this.initlastverifydate = true;
                    this._lastverifydate = bllObj.LastVerifyDate;
                }
                return this._lastverifydate;
            }
            set
            {
                this._lastverifydate = value;
                this.initlastverifydate = true;
            }
        }

        private string _lastverifyresult;
        private bool initlastverifyresult;
        /// <summary>
        /// Returned as an unparsed string. Any parsing of the message content happens outside this
        /// model.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =-1,  Hint  = "The HL7 message from the last eligibility verification.", Label  = "Last Verify Result", Required = false)]
        public virtual string LastVerifyResult
        {
            get
            {
                // Even a large message is read from the BLL only once per model, on the first get.
                if(bllObj != null && !this.initlastverifyresult)
                {
                    this.initlastverifyresult = true;
                    this._lastverifyresult = bllObj.LastVerifyResult;
                }
                return this._lastverifyresult;
            }
            set
            {
                this._lastverifyresult = value;
                this.initlastverifyresult = true;
            }
        }

        private System.Nullable<decimal> _copayamount;
        private bool initcopayamount;
        /// <summary>
        /// Money metadata with scale 2. The setter does no rounding or range check, so negative
        /// amounts are stored as given.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Money,  MaxLength =11,  Hint  = "Default amount for a copay on this Patient Plan.", Label  = "Copay Amount", Required = false, Scale = 2)]
        public virtual System.Nullable<decimal> CopayAmount
        {
            get
            {
                if(bllObj != null && !this.initcopayamount)
                {
                    this.initcopayamount = true;
                    this._copayamount = bllObj.CopayAmount;
                }
                return this._copayamount;
            }
            set
            {
                this._copayamount = value;
                this.initcopayamount = true;
            }
        }

        private string _createuser;
        private bool initcreateuser;
        /// <summary>
        /// The audit fields below all follow the same lazy pattern. Setting one changes only this
        /// model, so it does not stamp the BLL object.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =60,  Hint  = "", Label  = "Create User", Required = false)]
        public virtual string CreateUser
        {
            get
            {
                if(bllObj != null && !this.initcreateuser)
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

        private System.Nullable<DateTime> _createdate;
        private bool initcreatedate;
        /// <summary>
        /// MaxLength = 0 is passed to the attribute as given. The property itself stores any
        /// DateTime or null.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =0,  Hint  = "", Label  = "Create Date", Required = false)]
        public virtual System.Nullable<DateTime> CreateDate
        {
            get
            {
                if(bllObj != null && !this.initcreatedate)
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

        private string _updateuser;
        private bool initupdateuser;
        /// <summary>
        /// Copied from bllObj.UpdateUser on first read. A later change to the BLL object is not
        /// seen once the flag is set.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =60,  Hint  = "", Label  = "Update User", Required = false)]
        public virtual string UpdateUser
        {
            get
            {
                if(bllObj != null && !this.initupdateuser)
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

        private System.Nullable<DateTime> _updatedate;
        private bool initupdatedate;
        /// <summary>
        /// Like CreateDate, cached after the first get. This model does not set the time
        /// automatically on any change.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =0,  Hint  = "", Label  = "Update Date", Required = false)]
        public virtual System.Nullable<DateTime> UpdateDate
        {
            get
            {
                if(bllObj != null && !this.initupdatedate)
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

        private string _deleteuser;
        private bool initdeleteuser;
        /// <summary>
        /// Copied on first read like the other audit user fields. A null here only means the BLL
        /// value was null or the caller set null.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =60,  Hint  = "", Label  = "Delete User", Required = false)]
        public virtual string DeleteUser
        {
            get
            {
                if(bllObj != null && !this.initdeleteuser)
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

        private System.Nullable<DateTime> _deletedate;
        private bool initdeletedate;
        /// <summary>
        /// Nullable date copied lazily. No logic in this class treats a non-null DeleteDate
        /// differently from any other value.
        /// </summary>
        [PropertyDescriptionAttribute(LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Text,  MaxLength =0,  Hint  = "", Label  = "Delete Date", Required = false)]
        public virtual System.Nullable<DateTime> DeleteDate
        {
            get
            {
                if(bllObj != null && !this.initdeletedate)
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
        /// Read-only override that exposes the patient plan id as the base model's unique number.
        /// It returns null when no id was set and either bllObj is null or its PatientPlanId is
        /// null.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                // Goes through the virtual property, not the backing field, so the lazy load and
                // any subclass override both apply. For example, with bllObj.PatientPlanId = 42
                // this returns 42, and after PatientPlanId = 7 is set it returns 7.
                return this.PatientPlanId;
            }
        }
    }
}
