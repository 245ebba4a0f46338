/*
 * Wraps an InhalationTherapyBLL as a model with twenty properties: INH treatment dates and a note,
 * the TB information ID, patient and type, the PPD administration details, and audit users and
 * dates. Each property copies its value from bllObj on first access and caches it in a backing
 * field, guarded by a per-property init flag. A setter stores its value and raises that flag,
 * after which the business object is no longer read for that property. When bllObj is null, as
 * after the parameterless constructor, properties hold only assigned values or defaults.
 * UniqueNumber is derived from ImmTbInfoId.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using System;


namespace EvmeTra.WebAPI.Common.Models
{
    public class InhalationTherapyModelBase : EntityModelBase<InhalationTherapyBLL>
    {
        /// <summary>
        /// Each field pairs with the init flag of the same name below. The field's content only
        /// counts once that flag is true, because until then the getter overwrites it from bllObj.
        /// </summary>
        private DateTime? _inhcompletiondate;
        private string _note;
        private int? _immtbinfoid;
        private int? _patientid;
        /// <summary>
        /// Nullable, so before any value is set or copied the property reads as null instead of the
        /// enum's zero value.
        /// </summary>
        private ImmTbInfoType? _immtbinfotype;
        private DateTime? _inhstartdate;
        private string _reason;
        private string _dose;
        private string _units;
        private string _route;
        private string _site;
        private string _manufacturer;
        private string _lot;
        private DateTime? _expirationdate;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;


        /// <summary>
        /// Every getter uses this reference as the source for its lazy copy. It is readonly, so a
        /// model stays bound to the object it was built with, and it is null for models made with
        /// the parameterless constructor.
        /// </summary>
        protected readonly InhalationTherapyBLL bllObj;

        /// <summary>
        /// Flags start false. Each is raised by the first read when bllObj exists, or by any write,
        /// and nothing in this class clears them.
        /// </summary>
        private bool initinhcompletiondate;
        private bool initnote;
        private bool initimmtbinfoid;
        private bool initpatientid;
        private bool initimmtbinfotype;
        private bool initinhstartdate;
        private bool initreason;
        private bool initdose;
        private bool initunits;
        private bool initroute;
        private bool initsite;
        private bool initmanufacturer;
        private bool initlot;
        private bool initexpirationdate;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;

        /// <summary>
        /// Every flag stays false, but the bllObj null check skips copying, so each getter returns
        /// what the setter stored or the type's default.
        /// </summary>
        protected InhalationTherapyModelBase()
        {
        }


        /// <summary>
        /// Passes the object to the base constructor and also keeps it in bllObj, which the getters
        /// here read.
        /// </summary>
        protected InhalationTherapyModelBase(InhalationTherapyBLL bllObj)
            : base(bllObj)
        {
            this.bllObj = bllObj;
        }


        /// <summary>
        /// InhCompletionDate and InhStartDate are tagged LogicalFieldType.Date, while
        /// ExpirationDate and the audit dates are not, although all are DateTime? here.
        /// </summary>
        [PropertyDescription(Label = "INH End Date", LogicalFieldType = LogicalFieldType.Date, Hint = "The date that the INH Treatment ended for a Patient.", MaxLength = -1)]
        public virtual DateTime? InhCompletionDate
        {
            get
            {
                // Copy-once read: the flag is raised before reading bllObj, and later reads return
                // the cached field. Changes made to bllObj.InhCompletionDate after this point are
                // therefore not seen through the model.
                if (this.bllObj != null && !this.initinhcompletiondate)
                {
                    this.initinhcompletiondate = true;
                    this._inhcompletiondate = this.bllObj.InhCompletionDate;
                }

                return this._inhcompletiondate;
            }
            set 
            { 
                // Assigning marks the property as loaded, so even an assigned null wins over
                // bllObj's value. The business object itself is not updated.
                _inhcompletiondate = value;
                this.initinhcompletiondate = true;
            }
        }

        [PropertyDescription(Label = "Note", Hint = "A general note related to the INH Treatment.", MaxLength = -1)]
        public virtual string Note
        {
            get
            {
                if (this.bllObj != null && !this.initnote)
                {
                    this.initnote = true;
                    this._note = this.bllObj.Note;
                }

                return this._note;
            }
            set 
            { 
                _note = value;
                this.initnote = true;
            }
        }

        /// <summary>
        /// ImmTbInfoId is optional in its attribute, unlike PatientId and ImmTbInfoType. It is also
        /// what UniqueNumber returns, so a model with no ID yet reports a null UniqueNumber.
        /// </summary>
        [PropertyDescription(Label = "Imm TB Info ID", Hint = "The unique number of the Imm TB Info record.", MaxLength = 9)]
        public virtual int? ImmTbInfoId
        {
            get
            {
                if (this.bllObj != null && !this.initimmtbinfoid)
                {
                    this.initimmtbinfoid = true;
                    this._immtbinfoid = this.bllObj.ImmTbInfoId;
                }

                return this._immtbinfoid;
            }
            set 
            { 
                _immtbinfoid = value;
                this.initimmtbinfoid = true;
            }
        }

        /// <summary>
        /// Required is only declared in the attribute. The setter accepts null, and PatientId reads
        /// as null on a model with no bllObj until it is assigned.
        /// </summary>
        [PropertyDescription(Label = "Patient", Hint = "The Patient that Tuberculose Information is associated with.", Required = true, MaxLength = 9)]
        public virtual int? PatientId
        {
            get
            {
                if (this.bllObj != null && !this.initpatientid)
                {
                    this.initpatientid = true;
                    this._patientid = this.bllObj.PatientId;
                }

                return this._patientid;
            }
            set 
            { 
                _patientid = value;
                this.initpatientid = true;
            }
        }

        /// <summary>
        /// The property shares its name with the ImmTbInfoType enum. C# resolves the type name in
        /// the declaration and the property in member access such as this.bllObj.ImmTbInfoType.
        /// </summary>
        [PropertyDescription(Label = "TB Information Type", Hint = "The type of TB Information being entered for a Patient.", Required = true, MaxLength = 9)]
        public virtual ImmTbInfoType? ImmTbInfoType
        {
            get
            {
                // The enum value is copied as is, with no check that it is a defined member.
                if (this.bllObj != null && !this.initimmtbinfotype)
                {
                    this.initimmtbinfotype = true;
                    this._immtbinfotype = this.bllObj.ImmTbInfoType;
                }

                return this._immtbinfotype;
            }
            set 
            { 
                _immtbinfotype = value;
                this.initimmtbinfotype = true;
            }
        }

        /// <summary>
        /// No ordering between InhStartDate and InhCompletionDate is enforced here; each is loaded
        /// and cached independently.
        /// </summary>
        [PropertyDescription(Label = "Start Date", LogicalFieldType = LogicalFieldType.Date, Hint = "Start Date of INH Treatment.", MaxLength = -1)]
        public virtual DateTime? InhStartDate
        {
            get
            {
                if (this.bllObj != null && !this.initinhstartdate)
                {
                    this.initinhstartdate = true;
                    this._inhstartdate = this.bllObj.InhStartDate;
                }

                return this._inhstartdate;
            }
            set 
            { 
                _inhstartdate = value;
                this.initinhstartdate = true;
            }
        }

        /// <summary>
        /// The PPD strings from Reason through Lot carry MaxLength limits of 20 to 40 in their
        /// attributes only. Nothing in these setters trims or rejects longer values.
        /// </summary>
        [PropertyDescription(Label = "Reason", Hint = "The Reason the PPD was received.", MaxLength = 30)]
        public virtual string Reason
        {
            get
            {
                if (this.bllObj != null && !this.initreason)
                {
                    this.initreason = true;
                    this._reason = this.bllObj.Reason;
                }

                return this._reason;
            }
            set 
            { 
                _reason = value;
                this.initreason = true;
            }
        }
        
        /// <summary>
        /// Dose is kept as text, so whatever string bllObj holds passes through unchanged.
        /// </summary>
        [PropertyDescription(Label = "Dose", Hint = "The PPD Dose.", MaxLength = 20)]
        public virtual string Dose
        {
            get
            {
                if (this.bllObj != null && !this.initdose)
                {
                    this.initdose = true;
                    this._dose = this.bllObj.Dose;
                }

                return this._dose;
            }
            set 
            { 
                _dose = value;
                this.initdose = true;
            }
        }

        [PropertyDescription(Label = "Units", Hint = "The Units of the PPD being administered.", MaxLength = 30)]
        public virtual string Units
        {
            get
            {
                if (this.bllObj != null && !this.initunits)
                {
                    this.initunits = true;
                    this._units = this.bllObj.Units;
                }

                return this._units;
            }
            set 
            { 
                _units = value;
                this.initunits = true;
            }
        }

        [PropertyDescription(Label = "Route", Hint = "The PPD Route.", MaxLength = 30)]
        public virtual string Route
        {
            get
            {
                if (this.bllObj != null && !this.initroute)
                {
                    this.initroute = true;
                    this._route = this.bllObj.Route;
                }

                return this._route;
            }
            set 
            { 
                _route = value;
                this.initroute = true;
            }
        }

        [PropertyDescription(Label = "Site", Hint = "The Site where the PPD was applied.", MaxLength = 30)]
        public virtual string Site
        {
            get
            {
                if (this.bllObj != null && !this.initsite)
                {
                    this.initsite = true;
                    this._site = this.bllObj.Site;
                }

                return this._site;
            }
            set 
            { 
                _site = value;
                this.initsite = true;
            }
        }

        [PropertyDescription(Label = "Manufacturer", Hint = "The Manufacturer of the PPD administered.", MaxLength = 40)]
        public virtual string Manufacturer
        {
            get
            {
                if (this.bllObj != null && !this.initmanufacturer)
                {
                    this.initmanufacturer = true;
                    this._manufacturer = this.bllObj.Manufacturer;
                }

                return this._manufacturer;
            }
            set 
            { 
                _manufacturer = value;
                this.initmanufacturer = true;
            }
        }

        [PropertyDescription(Label = "Lot", Hint = "The Lot for the PPD.", MaxLength = 40)]
        public virtual string Lot
        {
            get
            {
                if (this.bllObj != null && !this.initlot)
                {
                    this.initlot = true;
                    this._lot = this.bllObj.Lot;
                }

                return this._lot;
            }
            set 
            { 
                _lot = value;
                this.initlot = true;
            }
        }

        [PropertyDescription(Label = "Expiration Date", Hint = "The Expiration Date for the PPD administered.", MaxLength = -1)]
        public virtual DateTime? ExpirationDate
        {
            get
            {
                if (this.bllObj != null && !this.initexpirationdate)
                {
                    this.initexpirationdate = true;
                    this._expirationdate = this.bllObj.ExpirationDate;
                }

                return this._expirationdate;
            }
            set 
            { 
                _expirationdate = value;
                this.initexpirationdate = true;
            }
        }
       
        /// <summary>
        /// The audit fields follow the same lazy pattern, and assigning them on the model does not
        /// change the corresponding values on bllObj.
        /// </summary>
        [PropertyDescription(Label = "Create User", Hint = "", MaxLength = 60)]
        public virtual string CreateUser
        {
            get
            {
                if (this.bllObj != null && !this.initcreateuser)
                {
                    this.initcreateuser = true;
                    this._createuser = this.bllObj.CreateUser;
                }

                return this._createuser;
            }
            set 
            { 
                _createuser = value;
                this.initcreateuser = true;
            }
        }

        [PropertyDescription(Label = "Create Date", Hint = "", MaxLength = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if (this.bllObj != null && !this.initcreatedate)
                {
                    this.initcreatedate = true;
                    this._createdate = this.bllObj.CreateDate;
                }

                return this._createdate;
            }
            set 
            { 
                _createdate = value;
                this.initcreatedate = true;
            }
        }

        [PropertyDescription(Label = "Update User", Hint = "", MaxLength = 60)]
        public virtual string UpdateUser
        {
            get
            {
                if (this.bllObj != null && !this.initupdateuser)
                {
                    this.initupdateuser = true;
                    this._updateuser = this.bllObj.UpdateUser;
                }

                return this._updateuser;
            }
            set 
            { 
                _updateuser = value;
                this.initupdateuser = true;
            }
        }

        [PropertyDescription(Label = "Update Date", Hint = "", MaxLength = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if (this.bllObj != null && !this.initupdatedate)
                {
                    this.initupdatedate = true;
                    this._updatedate = this.bllObj.UpdateDate;
                }

                return this._updatedate;
            }
            set 
            { 
                _updatedate = value;
                this.initupdatedate = true;
            }
        }

        [PropertyDescription(Label = "Delete User", Hint = "", MaxLength = 60)]
        public virtual string DeleteUser
        {
            get
            {
                if (this.bllObj != null && !this.initdeleteuser)
                {
                    this.initdeleteuser = true;
                    this._deleteuser = this.bllObj.DeleteUser;
                }

                return this._deleteuser;
            }
            set 
            { 
                _deleteuser = value;
                this.initdeleteuser = true;
            }
        }
        [PropertyDescription(Label = "Delete Date", Hint = "", MaxLength = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if (this.bllObj != null && !this.initdeletedate)
                {
                    this.initdeletedate = true;
                    this._deletedate = this.bllObj.DeleteDate;
                }

                return this._deletedate;
            }
            set 
            { 
                _deletedate = value;
                this.initdeletedate = true;
            }
        }
        /// <summary>
        /// Identifies the record by ImmTbInfoId rather than a separate therapy ID. Reading it on a
        /// fresh model loads ImmTbInfoId from bllObj, and it is null on a model without bllObj
        /// until ImmTbInfoId is assigned.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return this.ImmTbInfoId;
            }
        }
    }
}
