/*
 * Holds one diagnosis record as a bindable object: each property reads and writes its own private
 * field, and each setter returns early when the new value equals the stored one, otherwise stores
 * it and passes the new value to OnPropertyChanged, which this class calls but does not declare.
 * DataAnnotations attributes let a validator reject records that lack an encounter id, diagnostic
 * code id, coding user id, encounter sequence or description, and reject strings that are too
 * long. PropertyDescription and DisplayName only attach labels, hints and size metadata.
 * UniqueNumber is routed through DiagnosisId, so both names share one stored value and one change
 * check. Properties can be set in any order, because no setter reads another field.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data
{
    public class DiagnosisModelBase : EntityModelBase
    {
        /// <summary>
        /// Every backing field is a nullable value type or a string, so a new instance holds null
        /// everywhere; setting null onto a null field counts as no change and triggers no
        /// notification.
        /// </summary>
        private DiagnosticCodeType? _diagnosticCodeType;
        private int? _diagnosisId;
        private int? _encounterId;
        private int? _diagnosticCodeId;
        private string _code;
        private string _description;
        private string _shortDescription;
        private int? _codingUserId;
        private string _actionGuid;
        private DSMIVAxis? _axis;
        private DiagnosisCertainty? _certainty;
        private string _specifiers;
        private string _note;
        private int? _gafScoreCurrent;
        private int? _gafScoreLongTerm;
        private bool? _doNotIncludeOnClaims;
        private int? _encounterSeq;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

        /// <summary>
        /// Unlike most properties here, this one has no Hint and no validation attribute, so null
        /// is accepted.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DiagnosticCodeType", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("DiagnosticCodeType")]
        public virtual DiagnosticCodeType? DiagnosticCodeType
        {
            get
            {
                return _diagnosticCodeType;
            } 
            set
            {
                // Nullable equality treats two nulls as equal and null against any value as
                // different, so null to null returns here while null to a value goes on to store
                // and notify.
                if (value == _diagnosticCodeType)
                {
                    return;
                }
                _diagnosticCodeType = value;
                // The field is stored before notifying, so any code reached through
                // OnPropertyChanged already reads the new value from the getter.
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Only PropertyDescription marks this as not required, and there is no Required attribute,
        /// so a new, unsaved record with a null id passes validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnosis ID", Description = "", Hint = "The unique number of the Diagnosis record.", ParentTable = "")]
        [DisplayName("Diagnosis ID")]
        public virtual int? DiagnosisId
        {
            get
            {
                return _diagnosisId;
            } 
            set
            {
                if (value == _diagnosisId)
                {
                    return;
                }
                _diagnosisId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// DataAnnotations Required fails only on null for a non-string value, so 0 passes; for
        /// example, an EncounterId of 0 validates while null reports "Encounter ID is required".
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter ID", Description = "", Hint = "The Encounter that the Diagnosis is associated with.", ParentTable = "")]
        [DisplayName("Encounter ID")]
        [Required(ErrorMessage="Encounter ID is required")]
        public virtual int? EncounterId
        {
            get
            {
                return _encounterId;
            } 
            set
            {
                // Setting 12 when the field holds 12 returns here; setting 12 when it holds null
                // stores 12 and notifies once.
                if (value == _encounterId)
                {
                    return;
                }
                _encounterId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// This Required works like the one on EncounterId: only null fails, and any integer,
        /// including 0 or a negative, passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnosis Code ID", Description = "", Hint = "The Diagnosis Code ID for the Diagnosis.", ParentTable = "")]
        [DisplayName("Diagnosis Code ID")]
        [Required(ErrorMessage="Diagnosis Code ID is required")]
        public virtual int? DiagnosticCodeId
        {
            get
            {
                return _diagnosticCodeId;
            } 
            set
            {
                if (value == _diagnosticCodeId)
                {
                    return;
                }
                _diagnosticCodeId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// MaxLength treats null as valid, so with no Required attribute Code may stay null; a
        /// 40-character code passes and a 41-character code fails with the message shown.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnosis Code", Description = "", Hint = "The Diagnosis Code.", ParentTable = "")]
        [DisplayName("Diagnosis Code")]
        [MaxLength(40, ErrorMessage="Diagnosis Code exceeds maximum length of 40")]
        public virtual string Code
        {
            get
            {
                return _code;
            } 
            set
            {
                // String == compares characters ordinally rather than references, so assigning a
                // new string with the same text returns early; null and "" are different, so
                // clearing from null to empty still notifies.
                if (value == _code)
                {
                    return;
                }
                _code = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Required on a string also rejects "" and whitespace-only text by default, so null, ""
        /// and "   " all fail, and a text of 2,001 characters fails MaxLength even though it is not
        /// empty.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The Diagnosis Description.", ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(2000, ErrorMessage="Description exceeds maximum length of 2000")]
        [Required(ErrorMessage="Description is required")]
        public virtual string Description
        {
            get
            {
                return _description;
            } 
            set
            {
                if (value == _description)
                {
                    return;
                }
                _description = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Optional; null passes, and only lengths above 255 fail validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 255, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Short Description", Description = "", Hint = "The short Description of the Diagnosis.", ParentTable = "")]
        [DisplayName("Short Description")]
        [MaxLength(255, ErrorMessage="Short Description exceeds maximum length of 255")]
        public virtual string ShortDescription
        {
            get
            {
                return _shortDescription;
            } 
            set
            {
                if (value == _shortDescription)
                {
                    return;
                }
                _shortDescription = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// As with the other Required integer ids, only null fails here; the attributes set no
        /// range on the id.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Coding User ID", Description = "", Hint = "The User who applied the Diagnosis during the Encounter.", ParentTable = "")]
        [DisplayName("Coding User ID")]
        [Required(ErrorMessage="Coding User ID is required")]
        public virtual int? CodingUserId
        {
            get
            {
                return _codingUserId;
            } 
            set
            {
                if (value == _codingUserId)
                {
                    return;
                }
                _codingUserId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Only the length is checked: any text of up to 128 characters passes, whatever its
        /// format.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 128, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Action GUID", Description = "", Hint = "Indicates if the Diagnosis was applied as a result of a  Form action.", ParentTable = "")]
        [DisplayName("Action GUID")]
        [MaxLength(128, ErrorMessage="Action GUID exceeds maximum length of 128")]
        public virtual string ActionGuid
        {
            get
            {
                return _actionGuid;
            } 
            set
            {
                if (value == _actionGuid)
                {
                    return;
                }
                _actionGuid = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Stored as a nullable enum; the attributes do not limit it to any subset of values, and
        /// null means no axis is set.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Axis", Description = "", Hint = "The DSM-IV Axis associated with the Daignosis at the time of entry.", ParentTable = "")]
        [DisplayName("Axis")]
        public virtual DSMIVAxis? Axis
        {
            get
            {
                return _axis;
            } 
            set
            {
                // Nullable enums compare by underlying value, so assigning the value already held
                // returns without notifying.
                if (value == _axis)
                {
                    return;
                }
                _axis = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Optional nullable enum with the same change check as Axis; null passes validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Certainty", Description = "", Hint = "The level of Certainty associated with the Diagnosis.", ParentTable = "")]
        [DisplayName("Certainty")]
        public virtual DiagnosisCertainty? Certainty
        {
            get
            {
                return _certainty;
            } 
            set
            {
                if (value == _certainty)
                {
                    return;
                }
                _certainty = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Specifiers and Note share the 2,000-character limit of Description but are optional, so
        /// null or "" passes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specifiers", Description = "", Hint = "Specifiers related to the Diagnosis.", ParentTable = "")]
        [DisplayName("Specifiers")]
        [MaxLength(2000, ErrorMessage="Specifiers exceeds maximum length of 2000")]
        public virtual string Specifiers
        {
            get
            {
                return _specifiers;
            } 
            set
            {
                if (value == _specifiers)
                {
                    return;
                }
                _specifiers = value;
                OnPropertyChanged(value);
            }
        }
        [PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general Note related to the Diagnosis.", ParentTable = "")]
        [DisplayName("Note")]
        [MaxLength(2000, ErrorMessage="Note exceeds maximum length of 2000")]
        public virtual string Note
        {
            get
            {
                return _note;
            } 
            set
            {
                if (value == _note)
                {
                    return;
                }
                _note = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// No Range attribute is applied, so these attributes accept any integer or null for both
        /// GAF scores.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "GAF Score Current", Description = "", Hint = "The Patient's current GAF Score.", ParentTable = "")]
        [DisplayName("GAF Score Current")]
        public virtual int? GafScoreCurrent
        {
            get
            {
                return _gafScoreCurrent;
            } 
            set
            {
                if (value == _gafScoreCurrent)
                {
                    return;
                }
                _gafScoreCurrent = value;
                OnPropertyChanged(value);
            }
        }
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "GAF Score Long Term", Description = "", Hint = "The Patient's long term GAF Score.", ParentTable = "")]
        [DisplayName("GAF Score Long Term")]
        public virtual int? GafScoreLongTerm
        {
            get
            {
                return _gafScoreLongTerm;
            } 
            set
            {
                if (value == _gafScoreLongTerm)
                {
                    return;
                }
                _gafScoreLongTerm = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// A nullable bool has three states: null, true and false; moving from null to false counts
        /// as a change and notifies, even though both may read as not excluded.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Do not include on Claims", Description = "", Hint = "Indicates if the Diagnosis should be included on Claims.", ParentTable = "")]
        [DisplayName("Do not include on Claims")]
        public virtual bool? DoNotIncludeOnClaims
        {
            get
            {
                return _doNotIncludeOnClaims;
            } 
            set
            {
                if (value == _doNotIncludeOnClaims)
                {
                    return;
                }
                _doNotIncludeOnClaims = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Required on a nullable int, so only null fails; the attributes do not check that
        /// sequence numbers within an encounter are unique or contiguous.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Sequence", Description = "", Hint = "The order of the diagnosis as it applies to the overall encounter.", ParentTable = "")]
        [DisplayName("Encounter Sequence")]
        [Required(ErrorMessage="Encounter Sequence is required")]
        public virtual int? EncounterSeq
        {
            get
            {
                return _encounterSeq;
            } 
            set
            {
                if (value == _encounterSeq)
                {
                    return;
                }
                _encounterSeq = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The create, update and delete user fields are optional strings limited to 60 characters;
        /// the date fields beside them carry no validation attributes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage="Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            } 
            set
            {
                if (value == _createUser)
                {
                    return;
                }
                _createUser = value;
                OnPropertyChanged(value);
            }
        }
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            } 
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // instant with a different Kind returns here without notifying.
                if (value == _createDate)
                {
                    return;
                }
                _createDate = value;
                OnPropertyChanged(value);
            }
        }
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage="Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return _updateUser;
            } 
            set
            {
                if (value == _updateUser)
                {
                    return;
                }
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get
            {
                return _updateDate;
            } 
            set
            {
                if (value == _updateDate)
                {
                    return;
                }
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage="Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return _deleteUser;
            } 
            set
            {
                if (value == _deleteUser)
                {
                    return;
                }
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get
            {
                return _deleteDate;
            } 
            set
            {
                if (value == _deleteDate)
                {
                    return;
                }
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// This overrides the base RowVersion with its own field and the same change check; it has
        /// no Required or length attribute, so null passes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return _rowVersion;
            } 
            set
            {
                if (value == _rowVersion)
                {
                    return;
                }
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// This maps the base UniqueNumber onto DiagnosisId: reads return DiagnosisId, and writes
        /// go through the DiagnosisId setter, so setting UniqueNumber to 42 while DiagnosisId is 42
        /// returns early there and raises no notification.
        /// </summary>
        public override int? UniqueNumber
        {
		    get
            {
                return DiagnosisId;
            } 
            set
            {
                DiagnosisId = value;
            }
        }
        /// <summary>
        /// FriendlyName and EntityName are static and return the same fixed text, so they can be
        /// read without an instance; changing one does not change the other.
        /// </summary>
        public static string FriendlyName
        {
            get
            {
                return "Diagnosis";
            }
        }
        public static string EntityName
        {
            get
            {
                return "Diagnosis";
            }
        }
    }
}
