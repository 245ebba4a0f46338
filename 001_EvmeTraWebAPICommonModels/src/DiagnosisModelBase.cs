/*
 * Wraps a business-layer diagnosis object in a model whose properties read each field from that
 * object lazily and then hold their own copy. Each property has a backing field and a matching
 * init flag. The first get, when a business object is present and the flag is clear, copies the
 * value across and sets the flag. A set stores the value and sets the flag, so the business object
 * is never consulted for that field afterwards. Once a field has been read or written, the model's
 * copy wins and later changes on the business object are not seen. UniqueNumber reads DiagnosisId
 * through the same path.
 */
namespace EvmeTra.WebAPI.Common.Models {
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Enums;
    using System;
    
    
    
    
    /// <summary>
    /// A diagnosis model built on EntityModelBase over DiagnosisBLL. The same object is handed to
    /// the base constructor and kept in bllObj. Every property here is virtual and nullable, so
    /// null can mean either "not loaded" or "loaded as null"; the init flags are what tell these
    /// apart.
    /// </summary>
    public class DiagnosisModelBase : EntityModelBase<SelveMex.Common.BLL.Encounter.DiagnosisBLL> {
        
        /// <summary>
        /// Backing fields hold the model's own copy of each value. They stay at their default
        /// (null) until a getter copies from bllObj or a setter writes them.
        /// </summary>
        private System.Nullable<int> _diagnosisid;
        
        private System.Nullable<int> _encounterid;
        
        private System.Nullable<int> _diagnosticcodeid;
        
        private string _code;
        
        private string _description;
        
        private string _shortdescription;
        
        private System.Nullable<int> _codinguserid;
        
        private string _actionguid;
        
        private System.Nullable<SelveMex.Common.BLL.DSMIVAxis> _axis;
        
        private System.Nullable<SelveMex.Common.BLL.DiagnosisCertainty> _certainty;
        
        private string _specifiers;
        
        private string _note;
        
        private System.Nullable<int> _gafscorecurrent;
        
        private System.Nullable<int> _gafscorelongterm;
        
        private System.Nullable<bool> _donotincludeonclaims;
        
        private System.Nullable<int> _encounterseq;
        
        private string _createuser;
        
        private System.Nullable<System.DateTime> _createdate;
        
        private string _updateuser;
        
        private System.Nullable<System.DateTime> _updatedate;
        
        private string _deleteuser;
        
        private System.Nullable<System.DateTime> _deletedate;

        /// <summary>
        /// Source object for lazy reads. It is readonly and assigned only in the constructor that
        /// takes it, so it is null for models created with the parameterless constructor. In that
        /// case every getter just returns its backing field.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Encounter.DiagnosisBLL bllObj;
        
        /// <summary>
        /// One flag per property, set on the first read from bllObj or on any set. Once true, the
        /// getter returns the backing field and stops reading bllObj for that property. Nothing in
        /// this class clears a flag, so a field cannot be reloaded from the same model instance.
        /// </summary>
        private bool initdiagnosisid;
        
        private bool initencounterid;
        
        private bool initdiagnosticcodeid;
        
        private bool initcode;
        
        private bool initdescription;
        
        private bool initshortdescription;
        
        private bool initcodinguserid;
        
        private bool initactionguid;
        
        private bool initaxis;
        
        private bool initcertainty;
        
        private bool initspecifiers;
        
        private bool initnote;
        
        private bool initgafscorecurrent;
        
        private bool initgafscorelongterm;
        
        private bool initdonotincludeonclaims;
        
        private bool initencounterseq;
        
        private bool initcreateuser;
        
        private bool initcreatedate;
        
        private bool initupdateuser;
        
        private bool initupdatedate;
        
        private bool initdeleteuser;
        
        private bool initdeletedate;
        
        /// <summary>
        /// Leaves bllObj null, so properties start as null and only hold what callers assign.
        /// </summary>
        protected DiagnosisModelBase() {
        }
        
        /// <summary>
        /// Passes the business object to the base class and also keeps it here, so the lazy getters
        /// can read from it. A null argument behaves like the parameterless constructor as far as
        /// these getters go.
        /// </summary>
        protected DiagnosisModelBase(SelveMex.Common.BLL.Encounter.DiagnosisBLL bllObj) : 
                base(bllObj) {
            this.bllObj = bllObj;
        }
        
        /// <summary>
        /// The attribute only carries metadata such as label, hint, maximum length and the required
        /// flag. Nothing in this getter or setter checks those values.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Diagnosis ID", Hint="The unique number of the Diagnosis record.", Required=false, Scale=0)]
        public virtual System.Nullable<int> DiagnosisId {
            get {
                // Both conditions are needed. Without the bllObj null check the copy would
                // dereference null. Without the flag check, a value assigned by a caller would be
                // overwritten from bllObj on the next read.
                if (((this.bllObj != null) 
                            && (this.initdiagnosisid == false))) {
                    // The flag is set before the copy. If a DiagnosisBLL getter throws here, the
                    // flag stays true, so the next read returns the unloaded null instead of
                    // retrying.
                    this.initdiagnosisid = true;
                    this._diagnosisid = this.bllObj.DiagnosisId;
                }
                // Worked example: the model is built over a DiagnosisBLL whose DiagnosisId is 42.
                // The first get copies 42 and sets the flag. If the BLL's value later becomes 43,
                // this getter still returns 42.
                return this._diagnosisid;
            }
            set {
                // Assigning null also sets the flag. After `DiagnosisId = null`, the getter
                // returns null even when bllObj holds a value.
                this._diagnosisid = value;
                this.initdiagnosisid = true;
            }
        }
        
        /// <summary>
        /// Marked Required=true but typed as nullable. A null here is accepted by the setter, and
        /// any required check has to happen elsewhere.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Encounter ID", Hint="The Encounter that the Diagnosis is associated with.", Required=true, Scale=0)]
        public virtual System.Nullable<int> EncounterId {
            get {
                // Same lazy pattern as DiagnosisId: the first read takes EncounterId from bllObj,
                // and later reads use the cached copy.
                if (((this.bllObj != null) 
                            && (this.initencounterid == false))) {
                    this.initencounterid = true;
                    this._encounterid = this.bllObj.EncounterId;
                }
                return this._encounterid;
            }
            set {
                this._encounterid = value;
                this.initencounterid = true;
            }
        }
        
        /// <summary>
        /// The property name differs from the "Diagnosis Code ID" label. The value is still copied
        /// from the BLL property with the same name as this one.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Diagnosis Code ID", Hint="The Diagnosis Code ID for the Diagnosis.", Required=true, Scale=0)]
        public virtual System.Nullable<int> DiagnosticCodeId {
            get {
                if (((this.bllObj != null) 
                            && (this.initdiagnosticcodeid == false))) {
                    this.initdiagnosticcodeid = true;
                    this._diagnosticcodeid = this.bllObj.DiagnosticCodeId;
                }
                return this._diagnosticcodeid;
            }
            set {
                this._diagnosticcodeid = value;
                this.initdiagnosticcodeid = true;
            }
        }
        
        /// <summary>
        /// MaxLength=40 is metadata only; a longer string is stored unchanged by the setter.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=40, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Diagnosis Code", Hint="The Diagnosis Code.", Required=false, Scale=0)]
        public virtual string Code {
            get {
                if (((this.bllObj != null) 
                            && (this.initcode == false))) {
                    this.initcode = true;
                    this._code = this.bllObj.Code;
                }
                return this._code;
            }
            set {
                this._code = value;
                this.initcode = true;
            }
        }
        
        /// <summary>
        /// Required=true with MaxLength=2000. A null or empty description still passes through
        /// untouched here.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=2000, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Description", Hint="The Diagnosis Description.", Required=true, Scale=0)]
        public virtual string Description {
            get {
                if (((this.bllObj != null) 
                            && (this.initdescription == false))) {
                    this.initdescription = true;
                    this._description = this.bllObj.Description;
                }
                return this._description;
            }
            set {
                this._description = value;
                this.initdescription = true;
            }
        }
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=255, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Short Description", Hint="The short Description of the Diagnosis.", Required=false, Scale=0)]
        public virtual string ShortDescription {
            get {
                if (((this.bllObj != null) 
                            && (this.initshortdescription == false))) {
                    this.initshortdescription = true;
                    this._shortdescription = this.bllObj.ShortDescription;
                }
                return this._shortdescription;
            }
            set {
                this._shortdescription = value;
                this.initshortdescription = true;
            }
        }
        
        /// <summary>
        /// The required coding user is copied lazily like the other fields. A model created without
        /// a BLL returns null until it is set.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Coding User ID", Hint="The User who applied the Diagnosis during the Encounter.", Required=true, Scale=0)]
        public virtual System.Nullable<int> CodingUserId {
            get {
                if (((this.bllObj != null) 
                            && (this.initcodinguserid == false))) {
                    this.initcodinguserid = true;
                    this._codinguserid = this.bllObj.CodingUserId;
                }
                return this._codinguserid;
            }
            set {
                this._codinguserid = value;
                this.initcodinguserid = true;
            }
        }
        
        /// <summary>
        /// ActionGuid is kept as a plain string, not System.Guid, so no format is parsed or checked
        /// here.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=128, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Action GUID", Hint="Indicates if the Diagnosis was applied as a result of a  Form action.", Required=false, Scale=0)]
        public virtual string ActionGuid {
            get {
                if (((this.bllObj != null) 
                            && (this.initactionguid == false))) {
                    this.initactionguid = true;
                    this._actionguid = this.bllObj.ActionGuid;
                }
                return this._actionguid;
            }
            set {
                this._actionguid = value;
                this.initactionguid = true;
            }
        }
        
        /// <summary>
        /// Nullable enum copied as-is from bllObj. An undefined numeric value is not rejected by
        /// this getter or setter.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Axis", Hint="The DSM-IV Axis associated with the Daignosis at the time of entry.", Required=false, Scale=0)]
        public virtual System.Nullable<SelveMex.Common.BLL.DSMIVAxis> Axis {
            get {
                if (((this.bllObj != null) 
                            && (this.initaxis == false))) {
                    this.initaxis = true;
                    this._axis = this.bllObj.Axis;
                }
                return this._axis;
            }
            set {
                this._axis = value;
                this.initaxis = true;
            }
        }
        
        /// <summary>
        /// Same nullable-enum pattern as Axis. Null means no certainty was loaded or assigned.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Certainty", Hint="The level of Certainty associated with the Diagnosis.", Required=false, Scale=0)]
        public virtual System.Nullable<SelveMex.Common.BLL.DiagnosisCertainty> Certainty {
            get {
                if (((this.bllObj != null) 
                            && (this.initcertainty == false))) {
                    this.initcertainty = true;
                    this._certainty = this.bllObj.Certainty;
                }
                return this._certainty;
            }
            set {
                this._certainty = value;
                this.initcertainty = true;
            }
        }
        
        /// <summary>
        /// Specifiers and Note share the 2000-character metadata limit. Both are free-text strings
        /// stored without change.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=2000, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Specifiers", Hint="Specifiers related to the Diagnosis.", Required=false, Scale=0)]
        public virtual string Specifiers {
            get {
                if (((this.bllObj != null) 
                            && (this.initspecifiers == false))) {
                    this.initspecifiers = true;
                    this._specifiers = this.bllObj.Specifiers;
                }
                return this._specifiers;
            }
            set {
                this._specifiers = value;
                this.initspecifiers = true;
            }
        }
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=2000, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Note", Hint="A general Note related to the Diagnosis.", Required=false, Scale=0)]
        public virtual string Note {
            get {
                if (((this.bllObj != null) 
                            && (this.initnote == false))) {
                    this.initnote = true;
                    this._note = this.bllObj.Note;
                }
                return this._note;
            }
            set {
                this._note = value;
                this.initnote = true;
            }
        }
        
        /// <summary>
        /// GAF scores are plain nullable ints. No range is applied in this class, so any int,
        /// including negatives, round-trips.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="GAF Score Current", Hint="The Patient\'s current GAF Score.", Required=false, Scale=0)]
        public virtual System.Nullable<int> GafScoreCurrent {
            get {
                if (((this.bllObj != null) 
                            && (this.initgafscorecurrent == false))) {
                    this.initgafscorecurrent = true;
                    this._gafscorecurrent = this.bllObj.GafScoreCurrent;
                }
                return this._gafscorecurrent;
            }
            set {
                this._gafscorecurrent = value;
                this.initgafscorecurrent = true;
            }
        }
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="GAF Score Long Term", Hint="The Patient\'s long term GAF Score.", Required=false, Scale=0)]
        public virtual System.Nullable<int> GafScoreLongTerm {
            get {
                if (((this.bllObj != null) 
                            && (this.initgafscorelongterm == false))) {
                    this.initgafscorelongterm = true;
                    this._gafscorelongterm = this.bllObj.GafScoreLongTerm;
                }
                return this._gafscorelongterm;
            }
            set {
                this._gafscorelongterm = value;
                this.initgafscorelongterm = true;
            }
        }
        
        /// <summary>
        /// A nullable bool has three states. Null is kept distinct from false, so callers that
        /// treat null as "include on claims" must do so themselves.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=1, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Do not include on Claims", Hint="Indicates if the Diagnosis should be included on Claims.", Required=false, Scale=0)]
        public virtual System.Nullable<bool> DoNotIncludeOnClaims {
            get {
                if (((this.bllObj != null) 
                            && (this.initdonotincludeonclaims == false))) {
                    this.initdonotincludeonclaims = true;
                    this._donotincludeonclaims = this.bllObj.DoNotIncludeOnClaims;
                }
                return this._donotincludeonclaims;
            }
            set {
                this._donotincludeonclaims = value;
                this.initdonotincludeonclaims = true;
            }
        }
        
        /// <summary>
        /// Required=true in metadata. Ordering and uniqueness across an encounter are not checked
        /// here.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Encounter Sequence", Hint="The order of the diagnosis as it applies to the overall encounter.", Required=true, Scale=0)]
        public virtual System.Nullable<int> EncounterSeq {
            get {
                if (((this.bllObj != null) 
                            && (this.initencounterseq == false))) {
                    this.initencounterseq = true;
                    this._encounterseq = this.bllObj.EncounterSeq;
                }
                return this._encounterseq;
            }
            set {
                this._encounterseq = value;
                this.initencounterseq = true;
            }
        }
        
        /// <summary>
        /// The audit fields (create, update and delete user and date) use the same lazy copy.
        /// Assigning them on the model does not write back to bllObj.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Create User", Hint="", Required=false, Scale=0)]
        public virtual string CreateUser {
            get {
                if (((this.bllObj != null) 
                            && (this.initcreateuser == false))) {
                    this.initcreateuser = true;
                    this._createuser = this.bllObj.CreateUser;
                }
                return this._createuser;
            }
            set {
                this._createuser = value;
                this.initcreateuser = true;
            }
        }
        
        /// <summary>
        /// MaxLength=0 on the date fields is what the attribute carries for non-string values; it
        /// is not a length limit applied here.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Create Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> CreateDate {
            get {
                if (((this.bllObj != null) 
                            && (this.initcreatedate == false))) {
                    this.initcreatedate = true;
                    this._createdate = this.bllObj.CreateDate;
                }
                return this._createdate;
            }
            set {
                this._createdate = value;
                this.initcreatedate = true;
            }
        }
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Update User", Hint="", Required=false, Scale=0)]
        public virtual string UpdateUser {
            get {
                if (((this.bllObj != null) 
                            && (this.initupdateuser == false))) {
                    this.initupdateuser = true;
                    this._updateuser = this.bllObj.UpdateUser;
                }
                return this._updateuser;
            }
            set {
                this._updateuser = value;
                this.initupdateuser = true;
            }
        }
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Update Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> UpdateDate {
            get {
                if (((this.bllObj != null) 
                            && (this.initupdatedate == false))) {
                    this.initupdatedate = true;
                    this._updatedate = this.bllObj.UpdateDate;
                }
                return this._updatedate;
            }
            set {
                this._updatedate = value;
                this.initupdatedate = true;
            }
        }
        
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Delete User", Hint="", Required=false, Scale=0)]
        public virtual string DeleteUser {
            get {
                if (((this.bllObj != null) 
                            && (this.initdeleteuser == false))) {
                    this.initdeleteuser = true;
                    this._deleteuser = this.bllObj.DeleteUser;
                }
                return this._deleteuser;
            }
            set {
                this._deleteuser = value;
                this.initdeleteuser = true;
            }
        }
        
        /// <summary>
        /// Once a DeleteDate has been read from bllObj, it stays as it was at that read even if the
        /// BLL object is later marked deleted.
        /// </summary>
        [SelveMex.Common.Shared.PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=SelveMex.Common.Shared.Enums.LogicalFieldType.Normal, Label="Delete Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> DeleteDate {
            get {
                if (((this.bllObj != null) 
                            && (this.initdeletedate == false))) {
                    this.initdeletedate = true;
                    this._deletedate = this.bllObj.DeleteDate;
                }
                return this._deletedate;
            }
            set {
                this._deletedate = value;
                this.initdeletedate = true;
            }
        }
        
        /// <summary>
        /// Overrides the base identity with the diagnosis key.
        /// </summary>
        public override System.Nullable<int> UniqueNumber {
            get {
                // This goes through the DiagnosisId property, not the backing field. Reading
                // UniqueNumber first therefore triggers the lazy load and sets initdiagnosisid. A
                // caller-assigned DiagnosisId also becomes the unique number.
                return this.DiagnosisId;
            }
        }
    }
}
