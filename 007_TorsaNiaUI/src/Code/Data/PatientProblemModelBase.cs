/*
 * Holds the editable fields of one patient problem record as nullable properties, with attributes
 * that validation and display code can read. Each property has its own private backing field. On
 * assignment, a property returns early when the new value equals the stored one; otherwise it
 * stores the value and then passes it to the inherited OnPropertyChanged. Several current values
 * have an Orig-prefixed twin in a separate field, and no member here copies between the two.
 * UniqueNumber reads and writes PatientProblemId, so a change of identity goes through the same
 * check-store-notify path as any other assignment.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using TorsaNia.Shared;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// OnPropertyChanged is called without a receiver, so it comes from EntityModelBase, which also
    /// declares the RowVersion and UniqueNumber members overridden below. Every property here is
    /// virtual. A subclass that replaces a setter without keeping the equality check and the
    /// OnPropertyChanged call would change when notifications fire.
    /// </summary>
    public class PatientProblemModelBase : EntityModelBase
    {


        // Fields...
        private System.Nullable<int> _encounterIdToLinkTo;
        /// <summary>
        /// Within this class, each backing field is read and written only by its own property.
        /// Every assignment made through the public surface therefore passes the equality check
        /// before anything is stored or announced.
        /// </summary>
        private System.Nullable<ProblemSource> _sourceType;
        /// <summary>
        /// The Orig fields are independent of their current counterparts. Assigning
        /// ProblemActivityId leaves _origProblemActivityId as it was, so an original value changes
        /// only when its own property is assigned.
        /// </summary>
        private System.Nullable<int> _origProblemActivityId;
        private System.Nullable<int> _origProblemSeverityId;
        private System.Nullable<int> _problemActivityId;
        private System.Nullable<int> _problemSeverityId;
        private string _activityText;
        private string _origActivityText;
        private string _severityText;
        private string _origSeverityText;
        /// <summary>
        /// The enum value and its display string sit in separate fields. Setting DiagnosticCodeType
        /// does not refresh _diagnosticCodeTypeDisplay, and the reverse is also true.
        /// </summary>
        private System.Nullable<DiagnosticCodeType> _diagnosticCodeType;
        private string _diagnosticCodeTypeDisplay;
        private System.Nullable<int> _diagnosticCodeId;
        private System.Nullable<int> _patientProblemId;
        private System.Nullable<int> _patientId;
        private string _description;
        private string _sourceCode;
        private System.Nullable<bool> _dsmIv;
        private System.Nullable<DSMIVAxis> _axis;
        private System.Nullable<ProblemStatus> _status;
        private System.Nullable<ProblemSource> _origSourceType;
        private string _origDescription;
        private string _origSourceCode;
        private System.Nullable<bool> _origDsmIv;
        private System.Nullable<DSMIVAxis> _origAxis;
        private System.Nullable<ProblemStatus> _origStatus;
        private string _note;
        private System.Nullable<bool> _restricted;
        private System.Nullable<int> _origDiagnosticCodeId;
        private string _createUser;
        /// <summary>
        /// The create, update and delete dates are all nullable, so a record that was never deleted
        /// simply leaves DeleteDate and DeleteUser at null.
        /// </summary>
        private System.Nullable<System.DateTime> _createDate;
        private string _updateUser;
        private System.Nullable<System.DateTime> _updateDate;
        private string _deleteUser;
        private System.Nullable<System.DateTime> _deleteDate;
        /// <summary>
        /// This backs the override of the base RowVersion and is held as a string. Nothing in this
        /// class generates or parses it.
        /// </summary>
        private string _rowVersion;

        // Properties...

        #region Regular Scalar Properties

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter ID to link to", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter ID to link to")]
        public virtual System.Nullable<int> EncounterIdToLinkTo
        {
            // Returns the stored field as is. Nothing sets a default, so a new instance reports
            // null here until a value is assigned.
            get { return _encounterIdToLinkTo; }
            set
            {
                // Nullable<int> equality is lifted: null == null is true, so assigning null to a
                // null property returns here without a notification. Moving from null to 0 counts
                // as a change, because null never equals a value.
                if (value == _encounterIdToLinkTo) return; 
                _encounterIdToLinkTo = value; 
                // The field already holds the new value when OnPropertyChanged runs. Anything that
                // reads EncounterIdToLinkTo during that call sees the updated value. The call
                // receives the value itself, not a property name.
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// For a nullable enum, Required fails only on null. Any non-null value passes, including
        /// an integer cast to ProblemSource that matches no named member.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Source Type", Description = "", Hint = "The source of the Problem e.g. Diagnosis.", ParentTable = "")]
        [DisplayName("Source Type")]
        [Required(ErrorMessage = "Source Type is required")]
        public virtual System.Nullable<ProblemSource> SourceType
        {
            get { return _sourceType; }
            set
            {
                // Nullable enum comparison works like the int case. Reassigning the same member
                // returns early, and null to any member is a change.
                if (value == _sourceType) return; 
                _sourceType = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// None of the Orig properties carry Required, so a problem whose originals were never set
        /// still passes DataAnnotations validation on these fields.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Activity", Description = "", Hint = "If the Problem has been upgraded this is the original Activity.", ParentTable = "")]
        [DisplayName("Original Activity")]
        public virtual System.Nullable<int> OrigProblemActivityId
        {
            get { return _origProblemActivityId; }
            set
            {
                if (value == _origProblemActivityId) return; 
                _origProblemActivityId = value; 
                OnPropertyChanged(value); 
            }

        }
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Severity", Description = "", Hint = "If the Problem has been upgraded this is the original Severity value.", ParentTable = "")]
        [DisplayName("Original Severity")]
        public virtual System.Nullable<int> OrigProblemSeverityId
        {
            get { return _origProblemSeverityId; }
            set
            {
                if (value == _origProblemSeverityId) return; 
                _origProblemSeverityId = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// ProblemActivityId and ActivityText share the label "Activity" and the same hint, but
        /// they are stored separately. Changing the id leaves the text as it was, so callers that
        /// show the text must set both.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Activity", Description = "", Hint = "Indicates the Activity related to the Problem.", ParentTable = "")]
        [DisplayName("Activity")]
        public virtual System.Nullable<int> ProblemActivityId
        {
            get { return _problemActivityId; }
            set
            {
                if (value == _problemActivityId) return; 
                _problemActivityId = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// Same pairing as Activity: ProblemSeverityId and SeverityText share the label "Severity",
        /// and neither updates the other.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Severity", Description = "", Hint = "The Severity of the Problem.", ParentTable = "")]
        [DisplayName("Severity")]
        public virtual System.Nullable<int> ProblemSeverityId
        {
            get { return _problemSeverityId; }
            set
            {
                if (value == _problemSeverityId) return; 
                _problemSeverityId = value; 
                OnPropertyChanged(value); 
            }

        }
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Activity", Description = "", Hint = "Indicates the Activity related to the Problem.", ParentTable = "")]
        [DisplayName("Activity")]
        public virtual string ActivityText
        {
            get { return _activityText; }
            set
            {
                // String == compares contents ordinally, so assigning an equal string held in a
                // different instance is ignored. Null and the empty string are different values,
                // though, so switching between them stores the new value and raises a change.
                if (value == _activityText) return; 
                _activityText = value; 
                OnPropertyChanged(value); 
            }

        }
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Activity", Description = "", Hint = "If the Problem has been upgraded this is the original Activity.", ParentTable = "")]
        [DisplayName("Original Activity")]
        public virtual string OrigActivityText
        {
            get { return _origActivityText; }
            set
            {
                if (value == _origActivityText) return; 
                _origActivityText = value; 
                OnPropertyChanged(value); 
            }

        }
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Severity", Description = "", Hint = "The Severity of the Problem.", ParentTable = "")]
        [DisplayName("Severity")]
        public virtual string SeverityText
        {
            get { return _severityText; }
            set
            {
                // Case matters in this comparison. Replacing "mild" with "Mild" is treated as a
                // change and triggers OnPropertyChanged.
                if (value == _severityText) return; 
                _severityText = value; 
                OnPropertyChanged(value); 
            }

        }
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Severity", Description = "", Hint = "If the Problem has been upgraded this is the original Severity value.", ParentTable = "")]
        [DisplayName("Original Severity")]        
        public virtual string OrigSeverityText
        {
            get { return _origSeverityText; }
            set
            {
                if (value == _origSeverityText) return; 
                _origSeverityText = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// DiagnosticCodeType and DiagnosticCodeTypeDisplay share the display name "Diagnostic Code
        /// Type". Code that picks a property by label alone cannot tell the enum from its text.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnostic Code Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Diagnostic Code Type")]
        public virtual System.Nullable<DiagnosticCodeType> DiagnosticCodeType
        {
            get { return _diagnosticCodeType; }
            set
            {
                if (value == _diagnosticCodeType) return; 
                _diagnosticCodeType = value; 
                OnPropertyChanged(value); 
            }

        }
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnostic Code Type", Description = "", Hint = "The Type of Diagnostic Code.", ParentTable = "")]
        [DisplayName("Diagnostic Code Type")]
        public virtual string DiagnosticCodeTypeDisplay
        {
            get { return _diagnosticCodeTypeDisplay; }
            set
            {
                if (value == _diagnosticCodeTypeDisplay) return; 
                _diagnosticCodeTypeDisplay = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// DiagnosticCodeId and OrigDiagnosticCodeId are kept apart. Assigning a new code id leaves
        /// the original id in place.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnostic Code ID", Description = "", Hint = "The unique number of the Diagnostic Code associated with a Patient Problem.", ParentTable = "")]
        [DisplayName("Diagnostic Code ID")]
        public virtual System.Nullable<int> DiagnosticCodeId
        {
            get { return _diagnosticCodeId; }
            set
            {
                if (value == _diagnosticCodeId) return; 
                _diagnosticCodeId = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// UniqueNumber forwards to this property in both directions. Setting UniqueNumber to 42
        /// runs this setter, stores 42 and raises one notification carrying 42. Setting it to 42
        /// again returns early.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Problem ID", Description = "", Hint = "The unique number of the Patient Problem.", ParentTable = "")]
        [DisplayName("Problem ID")]
        public virtual System.Nullable<int> PatientProblemId
        {
            get { return _patientProblemId; }
            set
            {
                if (value == _patientProblemId) return; 
                _patientProblemId = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// Required on a nullable int rejects only null. A PatientId of 0 or a negative number
        /// passes this attribute.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "", Hint = "The Patient that the Problem is associated with.", ParentTable = "")]
        [DisplayName("Patient")]
        [Required(ErrorMessage = "Patient is required")]
        public virtual System.Nullable<int> PatientId
        {
            get { return _patientId; }
            set
            {
                if (value == _patientId) return; 
                _patientId = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// Required rejects null, "" and whitespace-only text such as "   ", since empty strings
        /// are not allowed by default. MaxLength passes null but fails a 2001-character string. An
        /// unassigned Description therefore fails only the Required check.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The description of the Problem.", ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(2000, ErrorMessage = "Description exceeds maximum length of 2000")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
        {
            get { return _description; }
            set
            {
                // The setter does not validate. A 3000-character description is stored and
                // announced like any other value, and the MaxLength check applies only when
                // validation is run against the model.
                if (value == _description) return; 
                _description = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// Optional with a 200-character cap. Null or "" passes, 200 characters passes, and 201
        /// characters fails with the message given.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Source Code", Description = "", Hint = "The Clinical Code that the Problem was  created based on.", ParentTable = "")]
        [DisplayName("Source Code")]
        [MaxLength(200, ErrorMessage = "Source Code exceeds maximum length of 200")]
        public virtual string SourceCode
        {
            get { return _sourceCode; }
            set
            {
                if (value == _sourceCode) return; 
                _sourceCode = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// A nullable bool has three states: true, false and null. Moving from null to false counts
        /// as a change, because null does not equal false.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DSMIV", Description = "", Hint = "Indicates if the Code is a DSM-IV code.", ParentTable = "")]
        [DisplayName("DSMIV")]
        public virtual System.Nullable<bool> DsmIv
        {
            get { return _dsmIv; }
            set
            {
                if (value == _dsmIv) return; 
                _dsmIv = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// The class does not tie Axis to DsmIv. An axis can be stored while DsmIv is false or
        /// null, and clearing DsmIv leaves Axis as it was.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "AXIS", Description = "", Hint = "Denotes the Axis of the DSM-IV code.", ParentTable = "")]
        [DisplayName("AXIS")]
        public virtual System.Nullable<DSMIVAxis> Axis
        {
            get { return _axis; }
            set
            {
                if (value == _axis) return; 
                _axis = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// Like SourceType, Status fails validation only when null. A model created without
        /// assigning Status is rejected until a ProblemStatus value is set.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "Indicates if the Problem is Active, Chronic or Inactive.", ParentTable = "")]
        [DisplayName("Status")]
        [Required(ErrorMessage = "Status is required")]
        public virtual System.Nullable<ProblemStatus> Status
        {
            get { return _status; }
            set
            {
                if (value == _status) return; 
                _status = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// OrigSourceType shares the ProblemSource enum with SourceType and is compared the same
        /// way, but it is optional where SourceType is required.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Source Type", Description = "", Hint = "If the Problem has been upgraded this is the original Source Type.", ParentTable = "")]
        [DisplayName("Original Source Type")]
        public virtual System.Nullable<ProblemSource> OrigSourceType
        {
            get { return _origSourceType; }
            set
            {
                if (value == _origSourceType) return; 
                _origSourceType = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// OrigDescription has the same 2000-character cap as Description but no Required, so a
        /// blank or null original passes while a 2001-character one fails.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Description", Description = "", Hint = "If the Problem has been upgraded this is the original Description.", ParentTable = "")]
        [DisplayName("Original Description")]
        [MaxLength(2000, ErrorMessage = "Original Description exceeds maximum length of 2000")]
        public virtual string OrigDescription
        {
            get { return _origDescription; }
            set
            {
                if (value == _origDescription) return; 
                _origDescription = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// OrigSourceCode mirrors the 200-character cap on SourceCode. Null passes, and 201
        /// characters fails with the message given.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Source Code", Description = "", Hint = "If the Problem has been upgraded this is the original Source Code.", ParentTable = "")]
        [DisplayName("Original Source Code")]
        [MaxLength(200, ErrorMessage = "Original Source Code exceeds maximum length of 200")]
        public virtual string OrigSourceCode
        {
            get { return _origSourceCode; }
            set
            {
                if (value == _origSourceCode) return; 
                _origSourceCode = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// OrigDsmIv and OrigAxis follow the same three-state and enum comparisons as DsmIv and
        /// Axis.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original DSM-IV", Description = "", Hint = "If the Problem has been upgraded this is the original DSMI-IV.", ParentTable = "")]
        [DisplayName("Original DSM-IV")]
        public virtual System.Nullable<bool> OrigDsmIv
        {
            get { return _origDsmIv; }
            set
            {
                if (value == _origDsmIv) return; 
                _origDsmIv = value; 
                OnPropertyChanged(value); 
            }

        }
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Axis", Description = "", Hint = "If the Problem has been upgraded this is the original Axis.", ParentTable = "")]
        [DisplayName("Original Axis")]
        public virtual System.Nullable<DSMIVAxis> OrigAxis
        {
            get { return _origAxis; }
            set
            {
                if (value == _origAxis) return; 
                _origAxis = value; 
                OnPropertyChanged(value); 
            }

        }
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Status", Description = "", Hint = "If the Problem has been upgraded this is the original Status.", ParentTable = "")]
        [DisplayName("Original Status")]
        public virtual System.Nullable<ProblemStatus> OrigStatus
        {
            get { return _origStatus; }
            set
            {
                if (value == _origStatus) return; 
                _origStatus = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// Note has no MaxLength attribute, so DataAnnotations puts no length limit on it.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note associated with the Problem.", ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get { return _note; }
            set
            {
                if (value == _note) return; 
                _note = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// Required on a nullable bool accepts false as well as true and rejects only null. A new
        /// model fails this check until Restricted is given either value.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "Indicates if the Patient Problem is Restricted and is viewable/printable by users with the assigned security level.", ParentTable = "")]
        [DisplayName("Restricted")]
        [Required(ErrorMessage = "Restricted is required")]
        public virtual System.Nullable<bool> Restricted
        {
            get { return _restricted; }
            set
            {
                if (value == _restricted) return; 
                _restricted = value; 
                OnPropertyChanged(value); 
            }

        }
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Original Diagnostic Code ID", Description = "", Hint = "If the Problem has been upgraded this is the original Diagnostic Code ID.", ParentTable = "")]
        [DisplayName("Original Diagnostic Code ID")]
        public virtual System.Nullable<int> OrigDiagnosticCodeId
        {
            get { return _origDiagnosticCodeId; }
            set
            {
                if (value == _origDiagnosticCodeId) return; 
                _origDiagnosticCodeId = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// The user-name audit fields allow up to 60 characters. A 60-character name passes, and 61
        /// characters fails with the message shown.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (value == _createUser) return; 
                _createUser = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// The audit dates carry no validation attributes, so any DateTime, or null, is accepted.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual System.Nullable<System.DateTime> CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime equality compares ticks and ignores Kind. A UTC value with the same
                // ticks as the stored local value counts as equal, so neither the stored value nor
                // its Kind is replaced.
                if (value == _createDate) return; 
                _createDate = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// UpdateUser carries the same 60-character cap as CreateUser and DeleteUser. Null passes,
        /// since none of the three is required.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value == _updateUser) return; 
                _updateUser = value; 
                OnPropertyChanged(value); 
            }

        }
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual System.Nullable<System.DateTime> UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (value == _updateDate) return; 
                _updateDate = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// DeleteUser and DeleteDate are independent properties. Setting one leaves the other at
        /// whatever it held.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value == _deleteUser) return; 
                _deleteUser = value; 
                OnPropertyChanged(value); 
            }

        }
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual System.Nullable<System.DateTime> DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if (value == _deleteDate) return; 
                _deleteDate = value; 
                OnPropertyChanged(value); 
            }

        }
        /// <summary>
        /// This overrides the base member, so code holding the model as EntityModelBase reaches
        /// this getter and setter and gets the same equality check and notification.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                // RowVersion is compared as a string, so an identical version string returns here
                // and produces no notification.
                if (value == _rowVersion) return; 
                _rowVersion = value; 
                OnPropertyChanged(value); 
            }

        }


        #endregion


        /// <summary>
        /// This has no field of its own. Both accessors go through PatientProblemId, so the two
        /// names always return the same value and a write through either raises a notification only
        /// through PatientProblemId's setter.
        /// </summary>
        public override int? UniqueNumber { get { return PatientProblemId; } set { PatientProblemId = value; } }
        /// <summary>
        /// This is a static, read-only name for the entity, returned as a fixed string that can be
        /// read without an instance.
        /// </summary>
        public static string FriendlyName { get { return "Patient Problem"; } }
        /// <summary>
        /// This is a second static name, the same words as FriendlyName without the space, and it
        /// can also be read without creating a model.
        /// </summary>
        public static string EntityName { get { return "PatientProblem"; } }
    }
}
