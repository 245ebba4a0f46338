/*
 * Wraps a PatientProblemBLL business object as a model whose properties each read their value from
 * that object lazily, on first get, and then cache it in a private field. Every property pairs a
 * backing field with a boolean flag. The getter copies from the BLL object only while the flag is
 * false and an object was supplied. The setter stores the value and raises the flag, so that
 * property's BLL value is never read afterwards. Setters write only to the model's fields, and
 * each property carries PropertyDescription metadata with label, hint, length and required
 * settings.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Both constructors are protected, so instances come only from derived models, and every
    /// property is virtual so a subclass can replace the loading or storing of any single value
    /// without touching the rest.
    /// </summary>
    public class PatientProblemModelBase : EntityModelBase<PatientProblemBLL>
    {
        /// <summary>
        /// Backing fields for the current values. Each one stays at its default (null) until its
        /// getter loads it from bllObj or its setter assigns it, so reading a field directly
        /// instead of its property can miss a value the BLL object holds.
        /// </summary>
        private ProblemSource? _sourcetype;
        private int? _origproblemactivityid;
        private int? _origproblemseverityid;
        private int? _problemactivityid;
        private int? _problemseverityid;
        /// <summary>
        /// The text fields are cached separately from the id fields above, so an id and its
        /// matching text can diverge once either is set on the model.
        /// </summary>
        private string _activitytext;
        private string _origactivitytext;
        private string _severitytext;
        private string _origseveritytext;
        private DiagnosticCodeType? _diagnosticcodetype;
        private string _diagnosticcodetypedisplay;
        private int? _diagnosticcodeid;
        private int? _patientproblemid;
        private int? _patientid;
        private string _description;
        private string _sourcecode;
        private bool? _dsmiv;
        private DSMIVAxis? _axis;
        private ProblemStatus? _status;
        /// <summary>
        /// The Orig* fields follow the same load-once rule as the current-value fields but have
        /// their own flags, so reading or setting a current value never loads or changes its Orig
        /// counterpart, and the reverse also holds.
        /// </summary>
        private ProblemSource? _origsourcetype;
        private string _origdescription;
        private string _origsourcecode;
        private bool? _origdsmiv;
        private DSMIVAxis? _origaxis;
        private ProblemStatus? _origstatus;
        private string _note;
        private bool? _restricted;
        private int? _origdiagnosticcodeid;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;

        /// <summary>
        /// Source for every lazy load. It is readonly, so it is fixed at construction. It stays
        /// null for models built with the parameterless constructor, in which case each getter
        /// simply returns its backing field.
        /// </summary>
        protected readonly PatientProblemBLL bllObj;

        /// <summary>
        /// One flag per property, set to true once the backing field holds the value to return,
        /// whether that value was loaded or assigned. A separate flag is needed instead of testing
        /// the field for null: a null loaded from bllObj, or a null assigned by a caller, must
        /// count as final and not trigger another read.
        /// </summary>
        private bool initsourcetype;
        private bool initorigproblemactivityid;
        private bool initorigproblemseverityid;
        private bool initproblemactivityid;
        private bool initproblemseverityid;
        private bool initactivitytext;
        private bool initorigactivitytext;
        private bool initseveritytext;
        private bool initorigseveritytext;
        private bool initdiagnosticcodetype;
        private bool initdiagnosticcodetypedisplay;
        private bool initdiagnosticcodeid;
        private bool initpatientproblemid;
        private bool initpatientid;
        private bool initdescription;
        private bool initsourcecode;
        private bool initdsmiv;
        private bool initaxis;
        private bool initstatus;
        private bool initorigsourcetype;
        private bool initorigdescription;
        private bool initorigsourcecode;
        private bool initorigdsmiv;
        private bool initorigaxis;
        private bool initorigstatus;
        private bool initnote;
        private bool initrestricted;
        private bool initorigdiagnosticcodeid;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;

        /// <summary>
        /// Leaves bllObj null, so the model acts as a plain property bag. All its values start null
        /// and change only through the setters.
        /// </summary>
        protected PatientProblemModelBase() {
        }

        /// <summary>
        /// The same object is handed to the base constructor and kept here as the typed source that
        /// the property getters read from.
        /// </summary>
        protected PatientProblemModelBase(PatientProblemBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        /// <summary>
        /// Required = true here, like PatientId, Description, Status and Restricted. The property
        /// type is still nullable and nothing in this class checks the flag, so any enforcement of
        /// the metadata happens outside this class.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Source Type", Hint = "The source of the Problem e.g. Diagnosis.", Required = true, Scale = 0 )]
        public virtual ProblemSource? SourceType {
            get {
                // Both conditions matter. Without an object there is nothing to load, and once the
                // flag is true the cached or assigned value must win over the BLL object's current
                // value.
                if (bllObj != null && !initsourcetype) {
                    // The flag is raised before the read. If the BLL property throws, later gets
                    // return the unset backing field (null) instead of retrying the read.
                    initsourcetype = true;
                    _sourcetype = bllObj.SourceType;
                }
                return _sourcetype;
            }
            set {
                // Assigning marks the value as initialized even when it is null, so a later get
                // will not overwrite the caller's value from the BLL object. The assigned value is
                // kept only here and not written back to bllObj.
                _sourcetype = value;
                initsourcetype = true;
            }
        }

        /// <summary>
        /// Holds the activity id recorded before an upgrade, per its hint. It is loaded
        /// independently of ProblemActivityId, so setting the current id leaves this value as
        /// loaded.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Original Activity", Hint = "If the Problem has been upgraded this is the original Activity.", Required = false, Scale = 0 )]
        public virtual int? OrigProblemActivityId {
            get {
                if (bllObj != null && !initorigproblemactivityid) {
                    initorigproblemactivityid = true;
                    _origproblemactivityid = bllObj.OrigProblemActivityId;
                }
                return _origproblemactivityid;
            }
            set {
                _origproblemactivityid = value;
                initorigproblemactivityid = true;
            }
        }

        /// <summary>
        /// Holds the severity id from before an upgrade. Like the other Orig values, it is never
        /// derived from ProblemSeverityId by this model.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Original Severity", Hint = "If the Problem has been upgraded this is the original Severity value.", Required = false, Scale = 0 )]
        public virtual int? OrigProblemSeverityId {
            get {
                if (bllObj != null && !initorigproblemseverityid) {
                    initorigproblemseverityid = true;
                    _origproblemseverityid = bllObj.OrigProblemSeverityId;
                }
                return _origproblemseverityid;
            }
            set {
                _origproblemseverityid = value;
                initorigproblemseverityid = true;
            }
        }

        /// <summary>
        /// Carries the activity as an id, while ActivityText carries it as text. The two share the
        /// label "Activity" but are cached by separate flags.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Activity", Hint = "Indicates the Activity related to the Problem.", Required = false, Scale = 0 )]
        public virtual int? ProblemActivityId {
            get {
                if (bllObj != null && !initproblemactivityid) {
                    initproblemactivityid = true;
                    _problemactivityid = bllObj.ProblemActivityId;
                }
                return _problemactivityid;
            }
            set {
                _problemactivityid = value;
                initproblemactivityid = true;
            }
        }

        /// <summary>
        /// Severity id counterpart of SeverityText. Setting it does not refresh SeverityText, which
        /// keeps whatever was first loaded or assigned.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Severity", Hint = "The Severity of the Problem.", Required = false, Scale = 0 )]
        public virtual int? ProblemSeverityId {
            get {
                if (bllObj != null && !initproblemseverityid) {
                    initproblemseverityid = true;
                    _problemseverityid = bllObj.ProblemSeverityId;
                }
                return _problemseverityid;
            }
            set {
                _problemseverityid = value;
                initproblemseverityid = true;
            }
        }

        /// <summary>
        /// Cached independently of ProblemActivityId. After a caller assigns a new activity id,
        /// this text still holds the earlier text until it is set as well, so the two stay matching
        /// only if both are assigned.
        /// </summary>
        [PropertyDescription( MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Activity", Hint = "Indicates the Activity related to the Problem.", Required = false, Scale = 0 )]
        public virtual string ActivityText {
            get {
                if (bllObj != null && !initactivitytext) {
                    initactivitytext = true;
                    _activitytext = bllObj.ActivityText;
                }
                return _activitytext;
            }
            set {
                _activitytext = value;
                initactivitytext = true;
            }
        }

        /// <summary>
        /// Text form of OrigProblemActivityId, loaded from the BLL object once, on its own first
        /// read.
        /// </summary>
        [PropertyDescription( MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Original Activity", Hint = "If the Problem has been upgraded this is the original Activity.", Required = false, Scale = 0 )]
        public virtual string OrigActivityText {
            get {
                if (bllObj != null && !initorigactivitytext) {
                    initorigactivitytext = true;
                    _origactivitytext = bllObj.OrigActivityText;
                }
                return _origactivitytext;
            }
            set {
                _origactivitytext = value;
                initorigactivitytext = true;
            }
        }

        /// <summary>
        /// Text form of ProblemSeverityId, with the same independent caching as ActivityText, so
        /// the id and the text can disagree after only one of them is set.
        /// </summary>
        [PropertyDescription( MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Severity", Hint = "The Severity of the Problem.", Required = false, Scale = 0 )]
        public virtual string SeverityText {
            get {
                if (bllObj != null && !initseveritytext) {
                    initseveritytext = true;
                    _severitytext = bllObj.SeverityText;
                }
                return _severitytext;
            }
            set {
                _severitytext = value;
                initseveritytext = true;
            }
        }

        /// <summary>
        /// Text form of OrigProblemSeverityId. Reading it does not cause the id to load, and
        /// reading the id does not cause this text to load.
        /// </summary>
        [PropertyDescription( MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Original Severity", Hint = "If the Problem has been upgraded this is the original Severity value.", Required = false, Scale = 0 )]
        public virtual string OrigSeverityText {
            get {
                if (bllObj != null && !initorigseveritytext) {
                    initorigseveritytext = true;
                    _origseveritytext = bllObj.OrigSeverityText;
                }
                return _origseveritytext;
            }
            set {
                _origseveritytext = value;
                initorigseveritytext = true;
            }
        }

        /// <summary>
        /// Enum form of the code type, with an empty Hint in its metadata.
        /// DiagnosticCodeTypeDisplay is a separate string property, so changing this enum does not
        /// update the display text.
        /// </summary>
        [PropertyDescription( MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Diagnostic Code Type", Hint = "", Required = false, Scale = 0 )]
        public virtual DiagnosticCodeType? DiagnosticCodeType {
            get {
                if (bllObj != null && !initdiagnosticcodetype) {
                    initdiagnosticcodetype = true;
                    _diagnosticcodetype = bllObj.DiagnosticCodeType;
                }
                return _diagnosticcodetype;
            }
            set {
                _diagnosticcodetype = value;
                initdiagnosticcodetype = true;
            }
        }

        /// <summary>
        /// Display string loaded on its own. It reflects the BLL object's display text at first
        /// read, not the current value of the DiagnosticCodeType property if that has since been
        /// set.
        /// </summary>
        [PropertyDescription( MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Diagnostic Code Type", Hint = "The Type of Diagnostic Code.", Required = false, Scale = 0 )]
        public virtual string DiagnosticCodeTypeDisplay {
            get {
                if (bllObj != null && !initdiagnosticcodetypedisplay) {
                    initdiagnosticcodetypedisplay = true;
                    _diagnosticcodetypedisplay = bllObj.DiagnosticCodeTypeDisplay;
                }
                return _diagnosticcodetypedisplay;
            }
            set {
                _diagnosticcodetypedisplay = value;
                initdiagnosticcodetypedisplay = true;
            }
        }

        /// <summary>
        /// Current diagnostic code id. OrigDiagnosticCodeId keeps the pre-upgrade id separately,
        /// and neither one is copied into the other here.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Diagnostic Code ID", Hint = "The unique number of the Diagnostic Code associated with a Patient Problem.", Required = false, Scale = 0 )]
        public virtual int? DiagnosticCodeId {
            get {
                if (bllObj != null && !initdiagnosticcodeid) {
                    initdiagnosticcodeid = true;
                    _diagnosticcodeid = bllObj.DiagnosticCodeId;
                }
                return _diagnosticcodeid;
            }
            set {
                _diagnosticcodeid = value;
                initdiagnosticcodeid = true;
            }
        }

        /// <summary>
        /// Also returned by UniqueNumber, so assigning a new PatientProblemId, including null,
        /// changes what UniqueNumber reports from then on.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Problem ID", Hint = "The unique number of the Patient Problem.", Required = false, Scale = 0 )]
        public virtual int? PatientProblemId {
            get {
                if (bllObj != null && !initpatientproblemid) {
                    initpatientproblemid = true;
                    _patientproblemid = bllObj.PatientProblemId;
                }
                return _patientproblemid;
            }
            set {
                _patientproblemid = value;
                initpatientproblemid = true;
            }
        }

        /// <summary>
        /// Marked Required in its metadata but nullable in type. A model built without a BLL object
        /// reports null here until a caller sets it.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Patient", Hint = "The Patient that the Problem is associated with.", Required = true, Scale = 0 )]
        public virtual int? PatientId {
            get {
                if (bllObj != null && !initpatientid) {
                    initpatientid = true;
                    _patientid = bllObj.PatientId;
                }
                return _patientid;
            }
            set {
                _patientid = value;
                initpatientid = true;
            }
        }

        /// <summary>
        /// Carries a MaxLength of 2000 in its metadata. The setter does not check the length, so
        /// longer strings are stored as given.
        /// </summary>
        [PropertyDescription( MaxLength = 2000, LogicalFieldType = default(LogicalFieldType), Label = "Description", Hint = "The description of the Problem.", Required = true, Scale = 0 )]
        public virtual string Description {
            // For example, with a BLL object whose Description is "A", the first get raises
            // initdescription, reads "A" and returns it. Setting "B" stores "B", and every later
            // get returns "B" even if the BLL object's Description changes.
            get {
                if (bllObj != null && !initdescription) {
                    initdescription = true;
                    _description = bllObj.Description;
                }
                return _description;
            }
            set {
                _description = value;
                initdescription = true;
            }
        }

        /// <summary>
        /// Metadata gives MaxLength 200, the same as OrigSourceCode. As with Description, nothing
        /// here trims or checks the value.
        /// </summary>
        [PropertyDescription( MaxLength = 200, LogicalFieldType = default(LogicalFieldType), Label = "Source Code", Hint = "The Clinical Code that the Problem was  created based on.", Required = false, Scale = 0 )]
        public virtual string SourceCode {
            get {
                if (bllObj != null && !initsourcecode) {
                    initsourcecode = true;
                    _sourcecode = bllObj.SourceCode;
                }
                return _sourcecode;
            }
            set {
                _sourcecode = value;
                initsourcecode = true;
            }
        }

        /// <summary>
        /// The nullable bool allows three states. Null appears both when the BLL object reports
        /// null and, without a BLL object, before any assignment.
        /// </summary>
        [PropertyDescription( MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "DSMIV", Hint = "Indicates if the Code is a DSM-IV code.", Required = false, Scale = 0 )]
        public virtual bool? DsmIv {
            get {
                if (bllObj != null && !initdsmiv) {
                    initdsmiv = true;
                    _dsmiv = bllObj.DsmIv;
                }
                return _dsmiv;
            }
            set {
                _dsmiv = value;
                initdsmiv = true;
            }
        }

        /// <summary>
        /// Independent of DsmIv. This model does not clear or validate the axis when DsmIv is false
        /// or null.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "AXIS", Hint = "Denotes the Axis of the DSM-IV code.", Required = false, Scale = 0 )]
        public virtual DSMIVAxis? Axis {
            get {
                if (bllObj != null && !initaxis) {
                    initaxis = true;
                    _axis = bllObj.Axis;
                }
                return _axis;
            }
            set {
                _axis = value;
                initaxis = true;
            }
        }

        /// <summary>
        /// The hint lists the statuses shown to users, but the getter returns whatever
        /// ProblemStatus value the BLL object or a caller supplied, without checking it.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Status", Hint = "Indicates if the Problem is Active, Chronic or Inactive.", Required = true, Scale = 0 )]
        public virtual ProblemStatus? Status {
            get {
                if (bllObj != null && !initstatus) {
                    initstatus = true;
                    _status = bllObj.Status;
                }
                return _status;
            }
            set {
                _status = value;
                initstatus = true;
            }
        }

        /// <summary>
        /// Pre-upgrade counterpart of SourceType, with its own flag. Reading SourceType first does
        /// not load this value.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Original Source Type", Hint = "If the Problem has been upgraded this is the original Source Type.", Required = false, Scale = 0 )]
        public virtual ProblemSource? OrigSourceType {
            get {
                if (bllObj != null && !initorigsourcetype) {
                    initorigsourcetype = true;
                    _origsourcetype = bllObj.OrigSourceType;
                }
                return _origsourcetype;
            }
            set {
                _origsourcetype = value;
                initorigsourcetype = true;
            }
        }

        /// <summary>
        /// Shares the 2000 MaxLength of Description in its metadata, and is cached separately from
        /// it.
        /// </summary>
        [PropertyDescription( MaxLength = 2000, LogicalFieldType = default(LogicalFieldType), Label = "Original Description", Hint = "If the Problem has been upgraded this is the original Description.", Required = false, Scale = 0 )]
        public virtual string OrigDescription {
            get {
                if (bllObj != null && !initorigdescription) {
                    initorigdescription = true;
                    _origdescription = bllObj.OrigDescription;
                }
                return _origdescription;
            }
            set {
                _origdescription = value;
                initorigdescription = true;
            }
        }

        /// <summary>
        /// Pre-upgrade counterpart of SourceCode, cached with its own flag like the other Orig
        /// values.
        /// </summary>
        [PropertyDescription( MaxLength = 200, LogicalFieldType = default(LogicalFieldType), Label = "Original Source Code", Hint = "If the Problem has been upgraded this is the original Source Code.", Required = false, Scale = 0 )]
        public virtual string OrigSourceCode {
            get {
                if (bllObj != null && !initorigsourcecode) {
                    initorigsourcecode = true;
                    _origsourcecode = bllObj.OrigSourceCode;
                }
                return _origsourcecode;
            }
            set {
                _origsourcecode = value;
                initorigsourcecode = true;
            }
        }

        /// <summary>
        /// Pre-upgrade counterpart of DsmIv. It can be null independently of DsmIv.
        /// </summary>
        [PropertyDescription( MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Original DSM-IV", Hint = "If the Problem has been upgraded this is the original DSMI-IV.", Required = false, Scale = 0 )]
        public virtual bool? OrigDsmIv {
            get {
                if (bllObj != null && !initorigdsmiv) {
                    initorigdsmiv = true;
                    _origdsmiv = bllObj.OrigDsmIv;
                }
                return _origdsmiv;
            }
            set {
                _origdsmiv = value;
                initorigdsmiv = true;
            }
        }

        /// <summary>
        /// Pre-upgrade counterpart of Axis, with no link to OrigDsmIv in this model.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Original Axis", Hint = "If the Problem has been upgraded this is the original Axis.", Required = false, Scale = 0 )]
        public virtual DSMIVAxis? OrigAxis {
            get {
                if (bllObj != null && !initorigaxis) {
                    initorigaxis = true;
                    _origaxis = bllObj.OrigAxis;
                }
                return _origaxis;
            }
            set {
                _origaxis = value;
                initorigaxis = true;
            }
        }

        /// <summary>
        /// Pre-upgrade counterpart of Status, loaded or assigned separately from it.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Original Status", Hint = "If the Problem has been upgraded this is the original Status.", Required = false, Scale = 0 )]
        public virtual ProblemStatus? OrigStatus {
            get {
                if (bllObj != null && !initorigstatus) {
                    initorigstatus = true;
                    _origstatus = bllObj.OrigStatus;
                }
                return _origstatus;
            }
            set {
                _origstatus = value;
                initorigstatus = true;
            }
        }

        /// <summary>
        /// Free-text note, loaded once like the other strings. A null from the BLL object is cached
        /// and returned without another read.
        /// </summary>
        [PropertyDescription( MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Note", Hint = "A general note associated with the Problem.", Required = false, Scale = 0 )]
        public virtual string Note {
            get {
                if (bllObj != null && !initnote) {
                    initnote = true;
                    _note = bllObj.Note;
                }
                return _note;
            }
            set {
                _note = value;
                initnote = true;
            }
        }

        /// <summary>
        /// Required in its metadata. The model only carries the flag: it returns whatever bool? was
        /// loaded or set and does not restrict access to any other property.
        /// </summary>
        [PropertyDescription( MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Restricted", Hint = "Indicates if the Patient Problem is Restricted and is viewable/printable by users with the assigned security level.", Required = true, Scale = 0 )]
        public virtual bool? Restricted {
            get {
                if (bllObj != null && !initrestricted) {
                    initrestricted = true;
                    _restricted = bllObj.Restricted;
                }
                return _restricted;
            }
            set {
                _restricted = value;
                initrestricted = true;
            }
        }

        /// <summary>
        /// Pre-upgrade counterpart of DiagnosticCodeId. Both ids are cached independently of each
        /// other.
        /// </summary>
        [PropertyDescription( MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Original Diagnostic Code ID", Hint = "If the Problem has been upgraded this is the original Diagnostic Code ID.", Required = false, Scale = 0 )]
        public virtual int? OrigDiagnosticCodeId {
            get {
                if (bllObj != null && !initorigdiagnosticcodeid) {
                    initorigdiagnosticcodeid = true;
                    _origdiagnosticcodeid = bllObj.OrigDiagnosticCodeId;
                }
                return _origdiagnosticcodeid;
            }
            set {
                _origdiagnosticcodeid = value;
                initorigdiagnosticcodeid = true;
            }
        }

        /// <summary>
        /// None of the audit properties from here to DeleteDate is stamped by this class. Each
        /// holds the BLL object's value from first read or a caller-assigned value, and assigning
        /// one does not touch the others.
        /// </summary>
        [PropertyDescription( MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Create User", Hint = "", Required = false, Scale = 0 )]
        public virtual string CreateUser {
            get {
                if (bllObj != null && !initcreateuser) {
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
                }
                return _createuser;
            }
            set {
                _createuser = value;
                initcreateuser = true;
            }
        }

        /// <summary>
        /// The date is returned as loaded or assigned, with no time-zone or kind conversion in this
        /// class.
        /// </summary>
        [PropertyDescription( MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Create Date", Hint = "", Required = false, Scale = 0 )]
        public virtual DateTime? CreateDate {
            get {
                if (bllObj != null && !initcreatedate) {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return _createdate;
            }
            set {
                _createdate = value;
                initcreatedate = true;
            }
        }

        /// <summary>
        /// Cached on first read, so later updates recorded on the BLL object are not visible
        /// through an already-read model.
        /// </summary>
        [PropertyDescription( MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Update User", Hint = "", Required = false, Scale = 0 )]
        public virtual string UpdateUser {
            get {
                if (bllObj != null && !initupdateuser) {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }
            set {
                _updateuser = value;
                initupdateuser = true;
            }
        }

        /// <summary>
        /// Follows the same snapshot rule as UpdateUser. The two are loaded separately, so one can
        /// be read before the BLL object changes and the other after.
        /// </summary>
        [PropertyDescription( MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Update Date", Hint = "", Required = false, Scale = 0 )]
        public virtual DateTime? UpdateDate {
            get {
                if (bllObj != null && !initupdatedate) {
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }
                return _updatedate;
            }
            set {
                _updatedate = value;
                initupdatedate = true;
            }
        }

        /// <summary>
        /// Null here, loaded or assigned, is returned as null. This class does not treat a null
        /// DeleteUser as meaning anything about deletion.
        /// </summary>
        [PropertyDescription( MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Delete User", Hint = "", Required = false, Scale = 0 )]
        public virtual string DeleteUser {
            get {
                if (bllObj != null && !initdeleteuser) {
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
                }
                return _deleteuser;
            }
            set {
                _deleteuser = value;
                initdeleteuser = true;
            }
        }

        /// <summary>
        /// Loaded and cached like the other dates. A non-null value does not change how any other
        /// property of the model behaves.
        /// </summary>
        [PropertyDescription( MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Delete Date", Hint = "", Required = false, Scale = 0 )]
        public virtual DateTime? DeleteDate {
            get {
                if (bllObj != null && !initdeletedate) {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                return _deletedate;
            }
            set {
                _deletedate = value;
                initdeletedate = true;
            }
        }
        /// <summary>
        /// Goes through the PatientProblemId property instead of its field. The first use of
        /// UniqueNumber can therefore trigger the lazy load of that id, and a derived model that
        /// overrides PatientProblemId also changes what UniqueNumber returns.
        /// </summary>
        public override int? UniqueNumber => PatientProblemId;
    }
}
