/*
 * Models one patient allergy record for the UI. It holds what the patient reacts to (a required
 * description plus optional ingredient, drug name and allergen group ids), the reaction with its
 * type and severity, onset, source, active state, and audit users and dates. It extends
 * EntityModelBase, overriding RowVersion with its own string field and mapping UniqueNumber onto
 * PatientAllergyId, so code written against the base type reads and writes this record's key.
 * Every setter follows one pattern: return if unchanged, store, then call OnPropertyChanged with
 * the value and a name literal.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class PatientAllergyModelBase: EntityModelBase
    {
        /// <summary>
        /// The encounter note id and its row version sit alongside the record's own RowVersion.
        /// Neither has a validation attribute, so both may stay null.
        /// </summary>
        private int? _encounterNoteId;
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Encounter Note Id")]
        [DisplayName("Encounter Note Id")]
        public virtual int? EncounterNoteId
        { 
            get => _encounterNoteId; 
            set
            {
                if (value == _encounterNoteId) return;
                // The field is assigned before OnPropertyChanged is called, so anything reading
                // EncounterNoteId during that call already sees the new value.
                _encounterNoteId = value;
                OnPropertyChanged(value, "EncounterNoteId");
            }
        }

        /// <summary>
        /// Like RowVersion, this is kept as a string. String == compares contents ordinally, so
        /// assigning identical version text again raises no notification.
        /// </summary>
        private string _encounterNoteRowVersion;
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Encounter Note Row Version")]
        [DisplayName("Encounter Note Row Version")]
        public virtual string EncounterNoteRowVersion
        { 
            get => _encounterNoteRowVersion; 
            set
            {
                if (value == _encounterNoteRowVersion) return;
                _encounterNoteRowVersion = value;
                OnPropertyChanged(value, "EncounterNoteRowVersion");
            }
        }

        private AllergyType? _allergyType;
        /// <summary>
        /// On a nullable enum, Required fails only when the value is null. Any enum member passes,
        /// including one whose numeric value is zero.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 9,Required = true,Scale = 0,Description = "",Hint = "The type of Allergy.",LogicalFieldType = LogicalFieldType.None,Label = "Allergy Type")]
        [DisplayName("Allergy Type")]
        [Required(ErrorMessage = "Allergy Type is required")]
        public virtual AllergyType? AllergyType
        { 
            get => _allergyType; 
            set
            {
                if (value == _allergyType) return;
                _allergyType = value;
                OnPropertyChanged(value, "AllergyType");
            }
        }

        private string _reactionSeverity;
        /// <summary>
        /// PropertyDescription gives MaxLength -1 here and no MaxLength attribute is applied, so
        /// annotation validation sets no length limit on this text. Reaction is handled the same
        /// way.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = -1,Required = false,Scale = 0,Description = "",Hint = "The severity of the allergic reaction.",LogicalFieldType = LogicalFieldType.None,Label = "Reaction Severity")]
        [DisplayName("Reaction Severity")]
        public virtual string ReactionSeverity
        { 
            get => _reactionSeverity; 
            set
            {
                if (value == _reactionSeverity) return;
                _reactionSeverity = value;
                OnPropertyChanged(value, "ReactionSeverity");
            }
        }

        /// <summary>
        /// This id serves as the record key through UniqueNumber below. It has no Required
        /// attribute, so a null id passes validation.
        /// </summary>
        private int? _patientAllergyId;
        [PropertyDescription(ParentTable = "",MaxLength = 9,Required = false,Scale = 0,Description = "",Hint = "The unique number of the Patient Allergy.",LogicalFieldType = LogicalFieldType.None,Label = "Patient Allergy ID")]
        [DisplayName("Patient Allergy ID")]
        public virtual int? PatientAllergyId
        { 
            get => _patientAllergyId; 
            set
            {
                if (value == _patientAllergyId) return;
                _patientAllergyId = value;
                OnPropertyChanged(value, "PatientAllergyId");
            }
        }

        /// <summary>
        /// Unlike PatientAllergyId, PatientId is Required, so a model without a patient fails
        /// validation. A value of 0 is not null, so it passes.
        /// </summary>
        private int? _patientId;
        [PropertyDescription(ParentTable = "",MaxLength = 9,Required = true,Scale = 0,Description = "",Hint = "The Patient that the allergy is related to.",LogicalFieldType = LogicalFieldType.None,Label = "Patient ID")]
        [DisplayName("Patient ID")]
        [Required(ErrorMessage = "Patient ID is required")]
        public virtual int? PatientId
        { 
            get => _patientId; 
            set
            {
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value, "PatientId");
            }
        }

        private int? _encounterId;
        [PropertyDescription(ParentTable = "",MaxLength = 9,Required = false,Scale = 0,Description = "",Hint = "Indicates if the allergy was entered as part of an Encounter.",LogicalFieldType = LogicalFieldType.None,Label = "Encounter ID")]
        [DisplayName("Encounter ID")]
        public virtual int? EncounterId
        { 
            get => _encounterId; 
            set
            {
                if (value == _encounterId) return;
                _encounterId = value;
                OnPropertyChanged(value, "EncounterId");
            }
        }

        private string _description;
        /// <summary>
        /// Description is both Required and capped at 100 characters. Null, empty or blank text
        /// fails Required, and 101 characters fails MaxLength.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 100,Required = true,Scale = 0,Description = "",Hint = "Description",LogicalFieldType = LogicalFieldType.None,Label = "Description")]
        [DisplayName("Description")]
        [MaxLength(100,ErrorMessage = "Description exceeds maximum length of 100")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
        { 
            get => _description; 
            set
            {
                if (value == _description) return;
                _description = value;
                OnPropertyChanged(value, "Description");
            }
        }

        /// <summary>
        /// Hicseqno, Mnid and Agid are three independent optional ids with no validation
        /// attributes. Any combination passes annotation validation, including all null, and
        /// setting one leaves the others as they were.
        /// </summary>
        private int? _hicseqno;
        [PropertyDescription(ParentTable = "",MaxLength = 9,Required = false,Scale = 0,Description = "",Hint = "Related to the FDB Ingredient Table and it is the Ingredient that the Patient is allergic to.",LogicalFieldType = LogicalFieldType.None,Label = "Ingredient ID")]
        [DisplayName("Ingredient ID")]
        public virtual int? Hicseqno
        { 
            get => _hicseqno; 
            set
            {
                if (value == _hicseqno) return;
                _hicseqno = value;
                OnPropertyChanged(value, "Hicseqno");
            }
        }

        private int? _mnid;
        [PropertyDescription(ParentTable = "",MaxLength = 9,Required = false,Scale = 0,Description = "",Hint = "Related to the FDB Drugname Table and it is the Drug that the Patient is allergic to.",LogicalFieldType = LogicalFieldType.None,Label = "Drug Name ID")]
        [DisplayName("Drug Name ID")]
        public virtual int? Mnid
        { 
            get => _mnid; 
            set
            {
                if (value == _mnid) return;
                _mnid = value;
                OnPropertyChanged(value, "Mnid");
            }
        }

        private int? _agid;
        [PropertyDescription(ParentTable = "",MaxLength = 9,Required = false,Scale = 0,Description = "",Hint = "Related to the FDB Allergen Group Table and it is the Allergen Group that the Patient is allergic to.",LogicalFieldType = LogicalFieldType.None,Label = "Allergen Group ID")]
        [DisplayName("Allergen Group ID")]
        public virtual int? Agid
        { 
            get => _agid; 
            set
            {
                if (value == _agid) return;
                _agid = value;
                OnPropertyChanged(value, "Agid");
            }
        }

        private string _reaction;
        [PropertyDescription(ParentTable = "",MaxLength = -1,Required = false,Scale = 0,Description = "",Hint = "Describes the patient's reaction to what he or she is allergic to. ",LogicalFieldType = LogicalFieldType.None,Label = "Reaction")]
        [DisplayName("Reaction")]
        public virtual string Reaction
        { 
            get => _reaction; 
            set
            {
                if (value == _reaction) return;
                _reaction = value;
                OnPropertyChanged(value, "Reaction");
            }
        }

        private string _source;
        /// <summary>
        /// Source, DateOfOnset and InactiveReason are optional strings whose MaxLength attributes
        /// match their PropertyDescription limits of 100, 50 and 100. Null passes MaxLength; only
        /// text over the limit fails.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 100,Required = false,Scale = 0,Description = "",Hint = "Source of Allergy Information",LogicalFieldType = LogicalFieldType.None,Label = "Source")]
        [DisplayName("Source")]
        [MaxLength(100,ErrorMessage = "Source exceeds maximum length of 100")]
        public virtual string Source
        { 
            get => _source; 
            set
            {
                if (value == _source) return;
                _source = value;
                OnPropertyChanged(value, "Source");
            }
        }

        private string _dateOfOnset;
        /// <summary>
        /// Onset is stored as text rather than a DateTime, so any string of up to 50 characters is
        /// accepted, including a phrase instead of a date. No parsing or date checking happens
        /// here.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 50,Required = false,Scale = 0,Description = "",Hint = "Information related to the onset of the allergy.  This may or may not be a specific date.",LogicalFieldType = LogicalFieldType.None,Label = "Onset")]
        [DisplayName("Onset")]
        [MaxLength(50,ErrorMessage = "Onset exceeds maximum length of 50")]
        public virtual string DateOfOnset
        { 
            get => _dateOfOnset; 
            set
            {
                // The check is exact string equality, so text that differs only in case or
                // trailing spaces counts as a change and notifies.
                if (value == _dateOfOnset) return;
                _dateOfOnset = value;
                OnPropertyChanged(value, "DateOfOnset");
            }
        }

        private string _inactiveReason;
        [PropertyDescription(ParentTable = "",MaxLength = 100,Required = false,Scale = 0,Description = "",Hint = "The reason this allergy was made inactive.",LogicalFieldType = LogicalFieldType.None,Label = "Inactive Reason")]
        [DisplayName("Inactive Reason")]
        [MaxLength(100,ErrorMessage = "Inactive Reason exceeds maximum length of 100")]
        public virtual string InactiveReason
        { 
            get => _inactiveReason; 
            set
            {
                if (value == _inactiveReason) return;
                _inactiveReason = value;
                OnPropertyChanged(value, "InactiveReason");
            }
        }

        private bool? _active;
        /// <summary>
        /// On a bool?, Required rejects only null. False is a valid value, so an inactive allergy
        /// passes validation just like an active one.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 1,Required = true,Scale = 0,Description = "",Hint = "Indicates if the Patient Allergy is Active.",LogicalFieldType = LogicalFieldType.None,Label = "Active")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        { 
            get => _active; 
            set
            {
                if (value == _active) return;
                _active = value;
                OnPropertyChanged(value, "Active");
            }
        }

        private ReactionType? _reactionType;
        /// <summary>
        /// ReactionType is Required while ReactionSeverity and ReactionSeverityId are optional, so
        /// a record can validate with a reaction type and no severity at all.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 9,Required = true,Scale = 0,Description = "",Hint = "The Allergic Reaction type indicates the severity level of the allergy.",LogicalFieldType = LogicalFieldType.None,Label = "Reaction Type")]
        [DisplayName("Reaction Type")]
        [Required(ErrorMessage = "Reaction Type is required")]
        public virtual ReactionType? ReactionType
        { 
            get => _reactionType; 
            set
            {
                if (value == _reactionType) return;
                _reactionType = value;
                OnPropertyChanged(value, "ReactionType");
            }
        }

        private int? _reactionSeverityId;
        /// <summary>
        /// The record has both a free-text ReactionSeverity and this numeric id. Their setters are
        /// independent, so changing one never updates or clears the other.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 9,Required = false,Scale = 0,Description = "",Hint = "The severity of the allergic reaction.",LogicalFieldType = LogicalFieldType.None,Label = "Reaction Severity Id")]
        [DisplayName("Reaction Severity Id")]
        public virtual int? ReactionSeverityId
        { 
            get => _reactionSeverityId; 
            set
            {
                if (value == _reactionSeverityId) return;
                _reactionSeverityId = value;
                OnPropertyChanged(value, "ReactionSeverityId");
            }
        }

        private string _createUser;
        /// <summary>
        /// The audit user names are capped at 60 characters, while the paired dates have no limits.
        /// Nothing in this class fills them in; they hold whatever callers assign.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 60,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Create User")]
        [DisplayName("Create User")]
        [MaxLength(60,ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        { 
            get => _createUser; 
            set
            {
                if (value == _createUser) return;
                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

        private DateTime? _createDate;
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Create Date")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        { 
            get => _createDate; 
            set
            {
                // DateTime equality compares ticks only and ignores Kind. A value with the same
                // ticks but a different Kind counts as unchanged, so the stored Kind is kept and
                // no notification is raised.
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

        private string _updateUser;
        [PropertyDescription(ParentTable = "",MaxLength = 60,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Update User")]
        [DisplayName("Update User")]
        [MaxLength(60,ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        { 
            get => _updateUser; 
            set
            {
                if (value == _updateUser) return;
                _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
        }

        private DateTime? _updateDate;
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Update Date")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        { 
            get => _updateDate; 
            set
            {
                if (value == _updateDate) return;
                _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
        }

        /// <summary>
        /// DeleteUser and DeleteDate are plain properties here. Setting them does not change
        /// Active, and setting Active does not clear them.
        /// </summary>
        private string _deleteUser;
        [PropertyDescription(ParentTable = "",MaxLength = 60,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Delete User")]
        [DisplayName("Delete User")]
        [MaxLength(60,ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        { 
            get => _deleteUser; 
            set
            {
                if (value == _deleteUser) return;
                _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
        }

        private DateTime? _deleteDate;
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Delete Date")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        { 
            get => _deleteDate; 
            set
            {
                if (value == _deleteDate) return;
                _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
        }

        private string _rowVersion;
        /// <summary>
        /// This overrides the base RowVersion, so reads and writes through an EntityModelBase
        /// reference use _rowVersion and raise the RowVersion notification from this class.
        /// </summary>
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "RowVersion")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        { 
            get => _rowVersion; 
            set
            {
                if (value == _rowVersion) return;
                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// UniqueNumber keeps no field of its own; setting it assigns PatientAllergyId. The
        /// notification therefore carries the name PatientAllergyId, not UniqueNumber, and a value
        /// equal to the current id raises nothing. For example, setting UniqueNumber to 5 while the
        /// id is null stores 5 and notifies once.
        /// </summary>
        public override int? UniqueNumber
        { 
            get => PatientAllergyId; 
            set => PatientAllergyId = value;
        }

        /// <summary>
        /// Static members cannot be overridden, so which value is returned depends on the type
        /// named at compile time. Code that names a base type does not see these two values.
        /// </summary>
        public static new string FriendlyName => "Patient Allergy and Intolerance";
        public static new string EntityName => "PatientAllergy";
    }
}
