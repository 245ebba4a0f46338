/*
 * Exposes an App Audit business object as a web API model whose properties copy their values out
 * of the wrapped AppAuditBLL only when first read. Each of the 39 properties pairs a nullable
 * backing field with a private init flag. The first get that finds a BLL object copies the
 * matching BLL value into the field and raises the flag. Any set writes the field and raises the
 * flag as well. After either event the BLL is never read again for that property. A model built
 * without a BLL object simply returns its fields, and UniqueNumber reaches the audit id through
 * the same lazy path.
 */
using System;
using System.Web;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using Newtonsoft.Json;
using SelveMex.Common.BLL.AuditTrail;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Both constructors are protected, so only a derived type can create an instance. The generic
    /// argument ties the base type to AppAuditBLL, the same type held in bllObj.
    /// </summary>
    public class AppAuditModelBase 
        : EntityModelBase<AppAuditBLL>
    {
        #region Fields

        /// <summary>
        /// Backing fields, one per property below. Each starts as null and stays null until a
        /// getter copies the BLL value or a setter stores one. A null here cannot tell "not loaded
        /// yet" from "loaded as null", which is why every field has its own init flag.
        /// </summary>
        private  int? _appauditid = null;
        /// <summary>
        /// Nullable so an event that has not been loaded or set can be represented, even though the
        /// AppAuditEvent property is described as required.
        /// </summary>
        private  AppAuditEvent? _appauditevent = null;
        /// <summary>
        /// Reference-typed fields such as this one and the user-name strings need no nullable
        /// marker. Their null default plays the same role as null in the int? fields.
        /// </summary>
        private  string _additionalinfo = null;
        private  int? _patientid = null;
        private  int? _appointmentid = null;
        private  int? _encounterid = null;
        private  int? _encounternoteid = null;
        private  int? _medicationid = null;
        private  int? _radiologyid = null;
        private  int? _labid = null;
        private  int? _immunizationid = null;
        private  int? _encounterpatienthealthid = null;
        private  int? _diagnosisid = null;
        private  int? _procedureid = null;
        private  int? _reportid = null;
        private  int? _encounterformid = null;
        private  int? _obgynid = null;
        private  int? _surgeryid = null;
        private  int? _familyhistoryid = null;
        private  int? _socialhistoryid = null;
        private  int? _traumaid = null;
        private  int? _hospitalizationid = null;
        private  int? _problemid = null;
        private  int? _referraloutboundid = null;
        private  int? _referralinboundid = null;
        private  int? _vitalid = null;
        private  int? _imageid = null;
        private  int? _securedmessageid = null;
        private  int? _alertid = null;
        private  int? _allergyid = null;
        private  int? _outsidemedicationid = null;
        private  int? _patientflowsheetid = null;
        private  int? _faxlogid = null;
        /// <summary>
        /// The user and date fields at the end back the audit-stamp properties; they go through the
        /// same lazy copy as the id fields.
        /// </summary>
        private  string _createuser = null;
        /// <summary>
        /// Nullable DateTime, so an unset timestamp reads as null rather than DateTime.MinValue.
        /// </summary>
        private  DateTime? _createdate = null;
        private  string _updateuser = null;
        private  DateTime? _updatedate = null;
        private  string _deleteuser = null;
        private  DateTime? _deletedate = null;
        #endregion
        #region Methods
        #endregion

        #region Properties
         /// <summary>
         /// Init flags are declared beside their property rather than in the Fields region. A flag
         /// becomes true on the first get that finds a BLL object, or on any set. Nothing shown
         /// resets a flag, so once it is true the property stays detached from the BLL for the rest
         /// of the model's life.
         /// </summary>
         private bool initappauditid = false;
        /// <summary>
        /// Assigned only by the constructor that takes a BLL object; the parameterless constructor
        /// leaves it null. Being readonly, it cannot be replaced after construction, so the lazy
        /// getters always read from the object the model was built with.
        /// </summary>
        protected readonly AppAuditBLL bllObj;
        /// <summary>
        /// The unique number of the App Audit record.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "App Audit ID", Hint = "The unique number of the App Audit record.",Required = false, Scale = 0)]
        public virtual int? AppAuditId
        {
            // Every property getter in this class follows this pattern: copy from the BLL once,
            // then serve the cached field.
            get
            {
            // Both conditions matter. Without the null check, a model built with the parameterless
            // constructor would fail on its first read. Without the flag, every read would go back
            // to the BLL and overwrite a value set on the model. When bllObj is null the flag
            // stays false, nothing is cached, and the field's current value is returned.
            if (bllObj != null && !this.initappauditid)
            {
                // The flag is raised before the BLL read. If the BLL getter throws, the flag is
                // already true, so the next get returns the field's current value instead of
                // trying the BLL again.
                initappauditid = true;
                // Copies the value as it is at this moment, so a later change to the BLL is not
                // seen. Example: the first get finds 12 and returns 12. If the BLL then changes to
                // 15, this getter still returns 12.
                _appauditid = this.bllObj.AppAuditId;
            }
            // Returns the cached copy, a value set on the model, or null when neither has happened
            // and there is no BLL object.
            return _appauditid;
            }
            // The setter only updates the model's field and does not write to bllObj, so after a
            // set the model and the BLL can hold different values.
            set
            {
                // Raising the flag is what makes a set stick. Suppose the BLL holds 12 and the
                // model sets null: later gets return null, because the getter no longer consults
                // the BLL.
                _appauditid = value; this.initappauditid = true;
            }
        }
        /// <summary>
        /// The event that is part of the Application Audit
        /// </summary>
         private bool initappauditevent = false;
        /// <summary>
        /// Required is true here and false on every other property in the class. The attribute only
        /// carries metadata; the getter and setter enforce nothing and accept null.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Event", Hint = "The event that is part of the Application Audit",Required = true, Scale = 0)]
        public virtual SelveMex.Common.BLL.AppAuditEvent? AppAuditEvent
        {
            get
            {
            // The enum value is read from the BLL once and kept in the nullable field. A null from
            // the BLL is cached as null, and the raised flag stops a later non-null BLL value from
            // being picked up.
            if (bllObj != null && !this.initappauditevent)
            {
                initappauditevent = true;
                _appauditevent = this.bllObj.AppAuditEvent;
            }
            return _appauditevent;
            }
            set
            {
                // Setting this before any get means the BLL's event is never read for this model.
                _appauditevent = value; this.initappauditevent = true;
            }
        }
        /// <summary>
        /// Additional information related to the Application Audit event. 
        /// </summary>
         private bool initadditionalinfo = false;
        /// <summary>
        /// MaxLength is -1 here, unlike 9 on the id properties and 60 on the user names. The
        /// property code checks no length, so any limit depends on whatever reads this attribute.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Undefined, Label = "Additional Info.", Hint = "Additional information related to the Application Audit event. ",Required = false, Scale = 0)]
        public virtual string AdditionalInfo
        {
            get
            {
            // Strings are cached the same way. An empty string from the BLL is stored and returned
            // as is, distinct from the null returned when nothing was loaded.
            if (bllObj != null && !this.initadditionalinfo)
            {
                initadditionalinfo = true;
                _additionalinfo = this.bllObj.AdditionalInfo;
            }
            return _additionalinfo;
            }
            set
            {
                _additionalinfo = value; this.initadditionalinfo = true;
            }
        }
        /// <summary>
        /// The unique number of the Patient record.
        /// </summary>
         private bool initpatientid = false;
        /// <summary>
        /// MaxLength 9 on the int ids is attribute metadata only; nothing in the property checks
        /// that a value fits in nine digits.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Patient ID", Hint = "The unique number of the Patient record.",Required = false, Scale = 0)]
        public virtual int? PatientId
        {
            get
            {
            // Worked trace: over a BLL whose PatientId is 42, the first get returns 42 and caches
            // it. A model built with the parameterless constructor returns null on every get until
            // PatientId is set.
            if (bllObj != null && !this.initpatientid)
            {
                initpatientid = true;
                _patientid = this.bllObj.PatientId;
            }
            return _patientid;
            }
            set
            {
                // After PatientId = 7, the getter returns 7 whether or not a BLL object exists,
                // since the raised flag skips the BLL read.
                _patientid = value; this.initpatientid = true;
            }
        }
        /// <summary>
        /// The unique number of the Appointment that the Application Audit Event is related to.
        /// </summary>
         private bool initappointmentid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Appointment ID", Hint = "The unique number of the Appointment that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? AppointmentId
        {
            get
            {
            // Each property has its own flag. Reading AppointmentId copies only this value and
            // leaves every other property still linked to the BLL.
            if (bllObj != null && !this.initappointmentid)
            {
                initappointmentid = true;
                _appointmentid = this.bllObj.AppointmentId;
            }
            return _appointmentid;
            }
            set
            {
                _appointmentid = value; this.initappointmentid = true;
            }
        }
        /// <summary>
        /// The unique number of the Encounter that the Application Audit Event is related to.
        /// </summary>
         private bool initencounterid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Encounter ID", Hint = "The unique number of the Encounter that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? EncounterId
        {
            get
            {
            // Because each property is copied on its own first get, two properties read at
            // different times can reflect the BLL at different moments. For example, read
            // EncounterId, let the BLL change, then read EncounterNoteId: the two values come from
            // before and after that change.
            if (bllObj != null && !this.initencounterid)
            {
                initencounterid = true;
                _encounterid = this.bllObj.EncounterId;
            }
            return _encounterid;
            }
            set
            {
                _encounterid = value; this.initencounterid = true;
            }
        }
        /// <summary>
        /// The unique number of the Encounter Note that the Application Audit Event is related to.
        /// </summary>
         private bool initencounternoteid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Encounter Note ID", Hint = "The unique number of the Encounter Note that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? EncounterNoteId
        {
            get
            {
            if (bllObj != null && !this.initencounternoteid)
            {
                initencounternoteid = true;
                // A null from the BLL is cached and the flag stays raised, so a later non-null
                // EncounterNoteId on the BLL is not returned.
                _encounternoteid = this.bllObj.EncounterNoteId;
            }
            return _encounternoteid;
            }
            set
            {
                _encounternoteid = value; this.initencounternoteid = true;
            }
        }
        /// <summary>
        /// The unique number of the Medication that the Application Audit Event is related to.
        /// </summary>
         private bool initmedicationid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Medication ID", Hint = "The unique number of the Medication that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? MedicationId
        {
            get
            {
            // If MedicationId is set before its first get, the BLL's MedicationId is never read
            // for this model.
            if (bllObj != null && !this.initmedicationid)
            {
                initmedicationid = true;
                _medicationid = this.bllObj.MedicationId;
            }
            return _medicationid;
            }
            set
            {
                _medicationid = value; this.initmedicationid = true;
            }
        }
        /// <summary>
        /// The unique number of the Radiology order that the Application Audit Event is related to.
        /// </summary>
         private bool initradiologyid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Radiology ID", Hint = "The unique number of the Radiology order that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? RadiologyId
        {
            get
            {
            if (bllObj != null && !this.initradiologyid)
            {
                initradiologyid = true;
                // A 0 from the BLL is cached and returned as 0, distinct from null; the getter
                // treats zero like any other value.
                _radiologyid = this.bllObj.RadiologyId;
            }
            return _radiologyid;
            }
            set
            {
                _radiologyid = value; this.initradiologyid = true;
            }
        }
        /// <summary>
        /// The unique number of the Lab that the Application Audit Event is related to.
        /// </summary>
         private bool initlabid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Lab ID", Hint = "The unique number of the Lab that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? LabId
        {
            get
            {
            if (bllObj != null && !this.initlabid)
            {
                initlabid = true;
                // Same single copy as the other ids; the cached LabId survives later changes to
                // the BLL object.
                _labid = this.bllObj.LabId;
            }
            return _labid;
            }
            set
            {
                _labid = value; this.initlabid = true;
            }
        }
        /// <summary>
        /// The unique number of the Immunization that the Application Audit Event is related to.
        /// </summary>
         private bool initimmunizationid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Immunization ID", Hint = "The unique number of the Immunization that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? ImmunizationId
        {
            get
            {
            if (bllObj != null && !this.initimmunizationid)
            {
                initimmunizationid = true;
                // Reading the property several times costs one BLL read at most; later gets return
                // the field directly.
                _immunizationid = this.bllObj.ImmunizationId;
            }
            return _immunizationid;
            }
            set
            {
                _immunizationid = value; this.initimmunizationid = true;
            }
        }
        /// <summary>
        /// The unique number of the Health Resource item that the Application Audit Event is related to.
        /// </summary>
         private bool initencounterpatienthealthid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Health Resource ID", Hint = "The unique number of the Health Resource item that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? EncounterPatientHealthId
        {
            get
            {
            if (bllObj != null && !this.initencounterpatienthealthid)
            {
                initencounterpatienthealthid = true;
                // The property name and the label in its attribute differ, but the getter reads
                // the BLL member with the same name as the property.
                _encounterpatienthealthid = this.bllObj.EncounterPatientHealthId;
            }
            return _encounterpatienthealthid;
            }
            set
            {
                _encounterpatienthealthid = value; this.initencounterpatienthealthid = true;
            }
        }
        /// <summary>
        /// The unique number of the Diagnosis that the Application Audit Event is related to.
        /// </summary>
         private bool initdiagnosisid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Diagnosis ID", Hint = "The unique number of the Diagnosis that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? DiagnosisId
        {
            get
            {
            if (bllObj != null && !this.initdiagnosisid)
            {
                initdiagnosisid = true;
                // Same pattern: raise the flag, copy once, and return the cached value thereafter.
                _diagnosisid = this.bllObj.DiagnosisId;
            }
            return _diagnosisid;
            }
            set
            {
                _diagnosisid = value; this.initdiagnosisid = true;
            }
        }
        /// <summary>
        /// The unique number of the Procedure that the Application Audit Event is related to.
        /// </summary>
         private bool initprocedureid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Procedure ID", Hint = "The unique number of the Procedure that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? ProcedureId
        {
            get
            {
            if (bllObj != null && !this.initprocedureid)
            {
                initprocedureid = true;
                // A BLL value copied here is not written back anywhere; it lives only in the
                // model's field from now on.
                _procedureid = this.bllObj.ProcedureId;
            }
            return _procedureid;
            }
            set
            {
                _procedureid = value; this.initprocedureid = true;
            }
        }
        /// <summary>
        /// The unique number of the Report that the Application Audit Event is related to.
        /// </summary>
         private bool initreportid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Report ID", Hint = "The unique number of the Report that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? ReportId
        {
            get
            {
            if (bllObj != null && !this.initreportid)
            {
                initreportid = true;
                // Negative ids from the BLL are cached and returned unchanged; the getter applies
                // no range check.
                _reportid = this.bllObj.ReportId;
            }
            return _reportid;
            }
            set
            {
                _reportid = value; this.initreportid = true;
            }
        }
        /// <summary>
        /// The unique number of the Encounter Form that the Application Audit Event is related to.
        /// </summary>
         private bool initencounterformid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Encounter Form ID", Hint = "The unique number of the Encounter Form that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? EncounterFormId
        {
            get
            {
            if (bllObj != null && !this.initencounterformid)
            {
                initencounterformid = true;
                // Same lazy copy; before the first get, nothing about EncounterFormId has been
                // read from the BLL.
                _encounterformid = this.bllObj.EncounterFormId;
            }
            return _encounterformid;
            }
            set
            {
                _encounterformid = value; this.initencounterformid = true;
            }
        }
        /// <summary>
        /// The unique number of the OB GYN record that the Application Audit Event is related to.
        /// </summary>
         private bool initobgynid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Ob Gyn ID", Hint = "The unique number of the OB GYN record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? ObgynId
        {
            get
            {
            if (bllObj != null && !this.initobgynid)
            {
                initobgynid = true;
                // Same single copy from the BLL, keyed on this property's own flag.
                _obgynid = this.bllObj.ObgynId;
            }
            return _obgynid;
            }
            set
            {
                _obgynid = value; this.initobgynid = true;
            }
        }
        /// <summary>
        /// The unique number of the Surgery record that the Application Audit Event is related to.
        /// </summary>
         private bool initsurgeryid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Surgery ID", Hint = "The unique number of the Surgery record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? SurgeryId
        {
            get
            {
            if (bllObj != null && !this.initsurgeryid)
            {
                initsurgeryid = true;
                // Setting SurgeryId to the value the BLL already holds still detaches the
                // property, so later BLL changes are ignored.
                _surgeryid = this.bllObj.SurgeryId;
            }
            return _surgeryid;
            }
            set
            {
                _surgeryid = value; this.initsurgeryid = true;
            }
        }
        /// <summary>
        /// The unique number of the Family History record that the Application Audit Event is related to.
        /// </summary>
         private bool initfamilyhistoryid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Family History ID", Hint = "The unique number of the Family History record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? FamilyHistoryId
        {
            get
            {
            if (bllObj != null && !this.initfamilyhistoryid)
            {
                initfamilyhistoryid = true;
                // Same lazy copy as the other record ids.
                _familyhistoryid = this.bllObj.FamilyHistoryId;
            }
            return _familyhistoryid;
            }
            set
            {
                _familyhistoryid = value; this.initfamilyhistoryid = true;
            }
        }
        /// <summary>
        /// The unique number of the Social History record that the Application Audit Event is related to.
        /// </summary>
         private bool initsocialhistoryid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Social History ID", Hint = "The unique number of the Social History record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? SocialHistoryId
        {
            get
            {
            if (bllObj != null && !this.initsocialhistoryid)
            {
                initsocialhistoryid = true;
                // Same lazy copy as the other record ids.
                _socialhistoryid = this.bllObj.SocialHistoryId;
            }
            return _socialhistoryid;
            }
            set
            {
                _socialhistoryid = value; this.initsocialhistoryid = true;
            }
        }
        /// <summary>
        /// The unique number of the Trauma record that the Application Audit Event is related to.
        /// </summary>
         private bool inittraumaid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Trauma ID", Hint = "The unique number of the Trauma record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? TraumaId
        {
            get
            {
            if (bllObj != null && !this.inittraumaid)
            {
                inittraumaid = true;
                // Same lazy copy; a null BLL value is cached as null.
                _traumaid = this.bllObj.TraumaId;
            }
            return _traumaid;
            }
            set
            {
                _traumaid = value; this.inittraumaid = true;
            }
        }
        /// <summary>
        /// The unique number of the Hospitalization record that the Application Audit Event is related to.
        /// </summary>
         private bool inithospitalizationid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Hospitalization ID", Hint = "The unique number of the Hospitalization record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? HospitalizationId
        {
            get
            {
            if (bllObj != null && !this.inithospitalizationid)
            {
                inithospitalizationid = true;
                // Same lazy copy as the other record ids.
                _hospitalizationid = this.bllObj.HospitalizationId;
            }
            return _hospitalizationid;
            }
            set
            {
                _hospitalizationid = value; this.inithospitalizationid = true;
            }
        }
        /// <summary>
        /// The unique number of the Problem record that the Application Audit Event is related to.
        /// </summary>
         private bool initproblemid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Problem ID", Hint = "The unique number of the Problem record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? ProblemId
        {
            get
            {
            if (bllObj != null && !this.initproblemid)
            {
                initproblemid = true;
                // Same lazy copy; the flag is raised before the read.
                _problemid = this.bllObj.ProblemId;
            }
            return _problemid;
            }
            set
            {
                _problemid = value; this.initproblemid = true;
            }
        }
        /// <summary>
        /// The unique number of the Referral Outbound record that the Application Audit Event is related to.
        /// </summary>
         private bool initreferraloutboundid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Referral Outbound ID", Hint = "The unique number of the Referral Outbound record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? ReferralOutboundId
        {
            get
            {
            // Outbound and inbound referrals have separate flags, so reading or setting one leaves
            // the other still linked to the BLL.
            if (bllObj != null && !this.initreferraloutboundid)
            {
                initreferraloutboundid = true;
                _referraloutboundid = this.bllObj.ReferralOutboundId;
            }
            return _referraloutboundid;
            }
            set
            {
                _referraloutboundid = value; this.initreferraloutboundid = true;
            }
        }
        /// <summary>
        /// The unique number of the Referral Inbound record that the Application Audit Event is related to.
        /// </summary>
         private bool initreferralinboundid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Referral Inbound ID", Hint = "The unique number of the Referral Inbound record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? ReferralInboundId
        {
            get
            {
            // Copies only ReferralInboundId; ReferralOutboundId keeps its own lazy state.
            if (bllObj != null && !this.initreferralinboundid)
            {
                initreferralinboundid = true;
                _referralinboundid = this.bllObj.ReferralInboundId;
            }
            return _referralinboundid;
            }
            set
            {
                _referralinboundid = value; this.initreferralinboundid = true;
            }
        }
        /// <summary>
        /// The unique number of the Vital record that the Application Audit Event is related to.
        /// </summary>
         private bool initvitalid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Vital ID", Hint = "The unique number of the Vital record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? VitalId
        {
            get
            {
            if (bllObj != null && !this.initvitalid)
            {
                initvitalid = true;
                // Same lazy copy as the other record ids.
                _vitalid = this.bllObj.VitalId;
            }
            return _vitalid;
            }
            set
            {
                _vitalid = value; this.initvitalid = true;
            }
        }
        /// <summary>
        /// The unique number of the Image record that the Application Audit Event is related to.
        /// </summary>
         private bool initimageid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Image ID", Hint = "The unique number of the Image record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? ImageId
        {
            get
            {
            if (bllObj != null && !this.initimageid)
            {
                initimageid = true;
                // Same lazy copy as the other record ids.
                _imageid = this.bllObj.ImageId;
            }
            return _imageid;
            }
            set
            {
                _imageid = value; this.initimageid = true;
            }
        }
        /// <summary>
        /// The unique number of the Secure Message record that the Application Audit Event is related to.
        /// </summary>
         private bool initsecuredmessageid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Secure Message ID", Hint = "The unique number of the Secure Message record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? SecuredMessageId
        {
            get
            {
            if (bllObj != null && !this.initsecuredmessageid)
            {
                initsecuredmessageid = true;
                // Same lazy copy; the field and property names keep the BLL member's spelling.
                _securedmessageid = this.bllObj.SecuredMessageId;
            }
            return _securedmessageid;
            }
            set
            {
                _securedmessageid = value; this.initsecuredmessageid = true;
            }
        }
        /// <summary>
        /// The unique number of the Alert record that the Application Audit Event is related to.
        /// </summary>
         private bool initalertid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Alert ID", Hint = "The unique number of the Alert record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? AlertId
        {
            get
            {
            if (bllObj != null && !this.initalertid)
            {
                initalertid = true;
                // Same lazy copy as the other record ids.
                _alertid = this.bllObj.AlertId;
            }
            return _alertid;
            }
            set
            {
                _alertid = value; this.initalertid = true;
            }
        }
        /// <summary>
        /// The unique number of the Allergy record that the Application Audit Event is related to.
        /// </summary>
         private bool initallergyid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Allergy ID", Hint = "The unique number of the Allergy record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? AllergyId
        {
            get
            {
            if (bllObj != null && !this.initallergyid)
            {
                initallergyid = true;
                // Same lazy copy as the other record ids.
                _allergyid = this.bllObj.AllergyId;
            }
            return _allergyid;
            }
            set
            {
                _allergyid = value; this.initallergyid = true;
            }
        }
        /// <summary>
        /// The unique number of the Outside Medication record that the Application Audit Event is related to.
        /// </summary>
         private bool initoutsidemedicationid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Outside Medication ID", Hint = "The unique number of the Outside Medication record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? OutsideMedicationId
        {
            get
            {
            if (bllObj != null && !this.initoutsidemedicationid)
            {
                initoutsidemedicationid = true;
                // Same lazy copy as the other record ids.
                _outsidemedicationid = this.bllObj.OutsideMedicationId;
            }
            return _outsidemedicationid;
            }
            set
            {
                _outsidemedicationid = value; this.initoutsidemedicationid = true;
            }
        }
        /// <summary>
        /// The unique number of the Patient Flowsheet record that the Application Audit Event is related to.
        /// </summary>
         private bool initpatientflowsheetid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Patient Flowsheet ID", Hint = "The unique number of the Patient Flowsheet record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? PatientFlowsheetId
        {
            get
            {
            if (bllObj != null && !this.initpatientflowsheetid)
            {
                initpatientflowsheetid = true;
                // Same lazy copy as the other record ids.
                _patientflowsheetid = this.bllObj.PatientFlowsheetId;
            }
            return _patientflowsheetid;
            }
            set
            {
                _patientflowsheetid = value; this.initpatientflowsheetid = true;
            }
        }
        /// <summary>
        /// The unique number of the Fax Log record that the Application Audit Event is related to.
        /// </summary>
         private bool initfaxlogid = false;
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Undefined, Label = "Fax Log Id", Hint = "The unique number of the Fax Log record that the Application Audit Event is related to.",Required = false, Scale = 0)]
        public virtual int? FaxLogId
        {
            get
            {
            if (bllObj != null && !this.initfaxlogid)
            {
                initfaxlogid = true;
                // Last of the record-id properties; the audit-stamp properties below use the
                // identical pattern.
                _faxlogid = this.bllObj.FaxLogId;
            }
            return _faxlogid;
            }
            set
            {
                _faxlogid = value; this.initfaxlogid = true;
            }
        }
         private bool initcreateuser = false;
        /// <summary>
        /// MaxLength 60 and an empty Hint are metadata only. The setter stores whatever string it
        /// is given; it neither trims it nor stamps a user itself.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Undefined, Label = "Create User", Hint = "",Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
            if (bllObj != null && !this.initcreateuser)
            {
                initcreateuser = true;
                // Copied once, like the ids; if the BLL fills CreateUser only after this first
                // get, the model keeps the earlier value.
                _createuser = this.bllObj.CreateUser;
            }
            return _createuser;
            }
            set
            {
                _createuser = value; this.initcreateuser = true;
            }
        }
         private bool initcreatedate = false;
        /// <summary>
        /// MaxLength is 0 on each of the three date properties. The getter caches the BLL's date as
        /// is, including null.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Undefined, Label = "Create Date", Hint = "",Required = false, Scale = 0)]
        public virtual System.DateTime? CreateDate
        {
            get
            {
            if (bllObj != null && !this.initcreatedate)
            {
                initcreatedate = true;
                // A DateTime? is a value type, so the copy is independent of the BLL; later
                // changes to the BLL's CreateDate are not reflected.
                _createdate = this.bllObj.CreateDate;
            }
            return _createdate;
            }
            set
            {
                _createdate = value; this.initcreatedate = true;
            }
        }
         private bool initupdateuser = false;
        /// <summary>
        /// Same lazy copy as CreateUser; setting it changes only the model's field.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Undefined, Label = "Update User", Hint = "",Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get
            {
            if (bllObj != null && !this.initupdateuser)
            {
                initupdateuser = true;
                _updateuser = this.bllObj.UpdateUser;
            }
            return _updateuser;
            }
            set
            {
                _updateuser = value; this.initupdateuser = true;
            }
        }
         private bool initupdatedate = false;
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Undefined, Label = "Update Date", Hint = "",Required = false, Scale = 0)]
        public virtual System.DateTime? UpdateDate
        {
            get
            {
            if (bllObj != null && !this.initupdatedate)
            {
                initupdatedate = true;
                // Same lazy copy as CreateDate; a model built without a BLL object reads null
                // until the date is set.
                _updatedate = this.bllObj.UpdateDate;
            }
            return _updatedate;
            }
            set
            {
                _updatedate = value; this.initupdatedate = true;
            }
        }
         private bool initdeleteuser = false;
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Undefined, Label = "Delete User", Hint = "",Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get
            {
            if (bllObj != null && !this.initdeleteuser)
            {
                initdeleteuser = true;
                // Same lazy copy as CreateUser; a null value is cached as null.
                _deleteuser = this.bllObj.DeleteUser;
            }
            return _deleteuser;
            }
            set
            {
                _deleteuser = value; this.initdeleteuser = true;
            }
        }
         private bool initdeletedate = false;
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Undefined, Label = "Delete Date", Hint = "",Required = false, Scale = 0)]
        public virtual System.DateTime? DeleteDate
        {
            get
            {
            if (bllObj != null && !this.initdeletedate)
            {
                initdeletedate = true;
                // Same lazy copy; a null DeleteDate from the BLL is returned as null and kept.
                _deletedate = this.bllObj.DeleteDate;
            }
            return _deletedate;
            }
            set
            {
                // Last of the 39 setters: store the value and raise the flag so the BLL is no
                // longer read for it.
                _deletedate = value; this.initdeletedate = true;
            }
        }
        #endregion

        #region Navigational Methods
        #endregion

        #region Construction
        /// <summary>
        /// The BLL object goes to the base type and is also kept in bllObj, which is the only place
        /// the lazy getters read from. Passing null gives the same getter behavior as the
        /// parameterless constructor.
        /// </summary>
        protected AppAuditModelBase(
            SelveMex.Common.BLL.AuditTrail.AppAuditBLL bllObj)
            : base(bllObj)
        {
            // Without this assignment every getter would see a null bllObj and return only values
            // set on the model.
            this.bllObj = bllObj;
        }
        /// <summary>
        /// Leaves bllObj null, so every property reads null until it is set and no BLL read ever
        /// happens.
        /// </summary>
        protected AppAuditModelBase()
            : base()
        {
        }
        #endregion

#region Nullable<> UniqueNumber implementation.
        /// <summary>
        /// Supplies the base type's key from AppAuditId. It has no setter, so the key can change
        /// only by setting AppAuditId.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                // Goes through the virtual property, not the field. Reading UniqueNumber first
                // still triggers the lazy copy from the BLL, and a derived override of AppAuditId
                // changes the result too.
                return AppAuditId;
            }
        }
#endregion

    }
}
