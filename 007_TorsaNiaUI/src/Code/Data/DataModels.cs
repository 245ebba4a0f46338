/*
 * Defines two bindable data shapes for inbound referrals. The first is an editable entity whose
 * columns carry validation and labeling attributes. The second is a flattened view row that holds
 * display text next to a few ids and flags. Every property in both classes uses one pattern: the
 * setter compares the incoming value with its backing field and returns at once when they are
 * equal; otherwise it stores the value and then calls the inherited OnPropertyChanged with it.
 * Accepted values are decided by whatever validator reads the DataAnnotations attributes, since
 * the setters themselves store anything they are given.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Components;
using Newtonsoft.Json;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Entity shape for one inbound referral row. Each column is a nullable backing field plus a
    /// virtual property, so a column that was never assigned reads as null rather than 0 or false,
    /// and the Required rules can catch it.
    /// </summary>
    public class ReferralInboundModelBase : EntityModelBase
    {
        #region Data Columns

        /// <summary>
        /// Backing field for the referring provider id. With RequiredAttribute on the property, a
        /// null here fails validation, but 0 passes, because that attribute rejects only null for
        /// non-string values.
        /// </summary>
        private int? _outsideProviderId;
        [PropertyDescription(Required=true,MaxLength=9,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Outside Provider",Description="",Hint="The Provider that referred the patient to be seen.",ParentTable="")]
        [DisplayName("Outside Provider")]
        [Required(ErrorMessage = "Outside Provider is required")]
        public virtual int? OutsideProviderId
        {
            get => _outsideProviderId;
            set
            {
                // The early return stops a repeat assignment of the same id from raising a second
                // change notification. For int? the lifted == treats two nulls as equal, so
                // setting null over null is also silent.
                if (value == _outsideProviderId) return;
                _outsideProviderId = value;
                // The field is written before OnPropertyChanged runs, so code reacting to that
                // call and reading OutsideProviderId already sees the new value.
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Id column for the referral itself. UniqueNumber further down reads and writes through
        /// this property, so both names show the same value, and the PropertyDescription here marks
        /// it as not required.
        /// </summary>
        private int? _referralInboundId;
        [PropertyDescription(Required=false,MaxLength=9,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Inbound Referral ID",Description="",Hint="The unique number of the inbound referral related to an Appointment.",ParentTable="")]
        [DisplayName("Inbound Referral ID")]
        public virtual int? ReferralInboundId
        {
            get => _referralInboundId;
            set
            {
                if (value == _referralInboundId) return;
                _referralInboundId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Not Required, so a referral with no patient id still passes attribute validation; the
        /// same holds for AppointmentId below.
        /// </summary>
        private int? _patientId;
        [PropertyDescription(Required=false,MaxLength=9,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Patient ID",Description="",Hint="The Patient that the Inbound Referrals is associated with.",ParentTable="")]
        [DisplayName("Patient ID")]
        public virtual int? PatientId
        {
            get => _patientId;
            set
            {
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value);
            }
        }

        private int? _appointmentId;
        [PropertyDescription(Required=false,MaxLength=9,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Appointment ID",Description="",Hint="The Appointment that the Inbound Referral is associated with.",ParentTable="")]
        [DisplayName("Appointment ID")]
        public virtual int? AppointmentId
        {
            get => _appointmentId;
            set
            {
                if (value == _appointmentId) return;
                _appointmentId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// RequiredAttribute fails only on null here, so any DateTime value, including
        /// DateTime.MinValue, passes validation.
        /// </summary>
        private DateTime? _referralDate;
        [PropertyDescription(Required=true,MaxLength=-1,Scale=0,LogicalFieldType=LogicalFieldType.DateOnly,Label="Referral Date",Description="",Hint="The Date that the Inbound Referral was received.",ParentTable="")]
        [DisplayName("Referral Date")]
        [Required(ErrorMessage = "Referral Date is required")]
        public virtual DateTime? ReferralDate
        {
            get => _referralDate;
            set
            {
                // Nullable.Equals on DateTime? compares ticks only. Two values with equal ticks
                // but a different DateTimeKind count as equal, so the assignment is skipped and no
                // notification is raised; null against null is also equal.
                if (Nullable.Equals(value, _referralDate)) return;
                _referralDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// MaxLength(200) lets null through. A 200-character string passes and a 201-character
        /// string fails, but only when validated; the setter still stores the longer text.
        /// </summary>
        private string _authorization;
        [PropertyDescription(Required=false,MaxLength=200,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Authorization",Description="",Hint="The Authorization information related to the Inbound Referral.",ParentTable="")]
        [DisplayName("Authorization")]
        [MaxLength(200, ErrorMessage = "Authorization exceeds maximum length of 200")]
        public virtual string Authorization
        {
            get => _authorization;
            set
            {
                // String == compares content ordinally. An equal string held in a different
                // instance is skipped, while "abc" replacing "ABC" is a change and notifies.
                if (value == _authorization) return;
                _authorization = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// A three-state flag. Under RequiredAttribute, null fails validation while both true and
        /// false pass, so the rule forces a choice but not a particular answer.
        /// </summary>
        private bool? _authorizationRequired;
        [PropertyDescription(Required=true,MaxLength=1,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Authorization Required",Description="",Hint="Indicates if Authorization is required in order to be seen.",ParentTable="")]
        [DisplayName("Authorization Required")]
        [Required(ErrorMessage = "Authorization Required is required")]
        public virtual bool? AuthorizationRequired
        {
            get => _authorizationRequired;
            set
            {
                if (value == _authorizationRequired) return;
                _authorizationRequired = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Same three-state rule as AuthorizationRequired: null fails the Required check, and true
        /// or false both pass.
        /// </summary>
        private bool? _validated;
        [PropertyDescription(Required=true,MaxLength=1,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Validated",Description="",Hint="Indicates if the Inbound Referral or Authorization has been validated.",ParentTable="")]
        [DisplayName("Validated")]
        [Required(ErrorMessage = "Validated is required")]
        public virtual bool? Validated
        {
            get => _validated;
            set
            {
                if (value == _validated) return;
                _validated = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Carries no MaxLength attribute, so attribute validation places no length limit on the
        /// note.
        /// </summary>
        private string _note;
        [PropertyDescription(Required=false,MaxLength=-1,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Note",Description="",Hint="A general note related to the Inbound Referral.",ParentTable="")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get => _note;
            set
            {
                if (value == _note) return;
                _note = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required like the other flags. A new instance starts with null here and fails validation
        /// until the flag is set either way.
        /// </summary>
        private bool? _active;
        [PropertyDescription(Required=true,MaxLength=1,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Active",Description="",Hint="Indicates if the Inbound Referral is active.",ParentTable="")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get => _active;
            set
            {
                if (value == _active) return;
                _active = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required three-state flag. A null value fails validation, and the equality check keeps a
        /// repeated false or true from notifying again.
        /// </summary>
        private bool? _restricted;
        [PropertyDescription(Required=true,MaxLength=1,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Restricted",Description="",Hint="Indicates if access to the Inbound Referral is restricted.",ParentTable="")]
        [DisplayName("Restricted")]
        [Required(ErrorMessage = "Restricted is required")]
        public virtual bool? Restricted
        {
            get => _restricted;
            set
            {
                if (value == _restricted) return;
                _restricted = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Audit column limited to 60 characters by MaxLength. Null passes, because none of the
        /// audit columns is Required.
        /// </summary>
        private string _createUser;
        [PropertyDescription(Required=false,MaxLength=60,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Create User",Description="",Hint="",ParentTable="")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get => _createUser;
            set
            {
                if (value == _createUser) return;
                _createUser = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Not Required, so a null create date passes. The setter uses the same tick-only
        /// Nullable.Equals comparison as ReferralDate.
        /// </summary>
        private DateTime? _createDate;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Create Date",Description="",Hint="",ParentTable="")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get => _createDate;
            set
            {
                if (Nullable.Equals(value, _createDate)) return;
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// 60-character limit like CreateUser. Null passes.
        /// </summary>
        private string _updateUser;
        [PropertyDescription(Required=false,MaxLength=60,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Update User",Description="",Hint="",ParentTable="")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get => _updateUser;
            set
            {
                if (value == _updateUser) return;
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Nullable date with no validation attribute. A change notifies only when the ticks differ
        /// or nullness changes.
        /// </summary>
        private DateTime? _updateDate;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Update Date",Description="",Hint="",ParentTable="")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get => _updateDate;
            set
            {
                if (Nullable.Equals(value, _updateDate)) return;
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// 60-character limit like the other user columns. Null passes.
        /// </summary>
        private string _deleteUser;
        [PropertyDescription(Required=false,MaxLength=60,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Delete User",Description="",Hint="",ParentTable="")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get => _deleteUser;
            set
            {
                if (value == _deleteUser) return;
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Same tick-based equality as the other dates. Null passes because no Required attribute
        /// is present.
        /// </summary>
        private DateTime? _deleteDate;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Delete Date",Description="",Hint="",ParentTable="")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get => _deleteDate;
            set
            {
                if (Nullable.Equals(value, _deleteDate)) return;
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Overrides the RowVersion that EntityModelBase declares and keeps it as text. The
        /// equality check compares strings, so only different text raises a notification.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="RowVersion",Description="",Hint="",ParentTable="")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get => _rowVersion;
            set
            {
                if (value == _rowVersion) return;
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }


        #endregion Data Columns

        /// <summary>
        /// Exposes the row id under the base-class name. Setting UniqueNumber to 42 runs the
        /// ReferralInboundId setter, which stores 42 and notifies with 42; setting 42 again is
        /// skipped by that setter's check.
        /// </summary>
        public override int? UniqueNumber
        {
            get => ReferralInboundId;
            set => ReferralInboundId = value;
        }

        /// <summary>
        /// Static, so these names belong to the type rather than to each row and cannot be
        /// overridden by a subclass. FriendlyName is the spaced form and EntityName the joined
        /// form.
        /// </summary>
        public static string FriendlyName { get { return "Inbound Referral"; } }
        public static string EntityName { get { return "ReferralInbound"; } }



    }

    /// <summary>
    /// Flattened row for listing referrals. It derives from ModelBase rather than EntityModelBase
    /// and declares no UniqueNumber or RowVersion. Related data arrives as ready-made text, such as
    /// provider names, specialty and appointment date, instead of ids.
    /// </summary>
    public class ReferralInboundViewModelBase : ModelBase
    {
        #region Data Columns

        /// <summary>
        /// Plain text with no validation attributes. Any string, including null, is stored, and a
        /// notification is raised only when the text differs.
        /// </summary>
        private string _signOffStatus;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Signoff Status",Description="Information regarding the status of the signoff/cosign if any.",Hint="Information regarding the status of the signoff/cosign if any.",ParentTable="")]
        [DisplayName("Signoff Status")]
        public virtual string SignOffStatus
        {
            get => _signOffStatus;
            set
            {
                if (value == _signOffStatus) return;
                _signOffStatus = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Carries the referral id as an ordinary field. Nothing in this class maps it to
        /// UniqueNumber the way the entity does.
        /// </summary>
        private int? _referralInboundId;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Inbound Referral Id",Description="",Hint="Inbound Referral Id",ParentTable="")]
        [DisplayName("Inbound Referral Id")]
        public virtual int? ReferralInboundId
        {
            get => _referralInboundId;
            set
            {
                if (value == _referralInboundId) return;
                _referralInboundId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Holds provider text where the entity holds an int id. RequiredAttribute on a string
        /// rejects null, empty and whitespace-only text by default, so "   " fails validation.
        /// </summary>
        private string _outsideProviderFriendlyName;
        [PropertyDescription(Required=true,MaxLength=9,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Outside Provider",Description="The Provider that referred the patient to be seen.",Hint="The Provider that referred the patient to be seen.",ParentTable="")]
        [DisplayName("Outside Provider")]
        [MaxLength(9, ErrorMessage = "Outside Provider exceeds maximum length of 9")]
        [Required(ErrorMessage = "Outside Provider is required")]
        public virtual string OutsideProviderFriendlyName
        {
            get => _outsideProviderFriendlyName;
            set
            {
                if (value == _outsideProviderFriendlyName) return;
                _outsideProviderFriendlyName = value;
                OnPropertyChanged(value);
            }
        }

        private int? _patientId;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Patient Id",Description="",Hint="Patient Id",ParentTable="")]
        [DisplayName("Patient Id")]
        public virtual int? PatientId
        {
            get => _patientId;
            set
            {
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value);
            }
        }

        private int? _appointmentId;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Appointment Id",Description="",Hint="Appointment Id",ParentTable="")]
        [DisplayName("Appointment Id")]
        public virtual int? AppointmentId
        {
            get => _appointmentId;
            set
            {
                if (value == _appointmentId) return;
                _appointmentId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Unlike the entity's Validated, this flag has no Required attribute, so null passes here.
        /// </summary>
        private bool? _validated;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Validated",Description="",Hint="Validated",ParentTable="")]
        [DisplayName("Validated")]
        public virtual bool? Validated
        {
            get => _validated;
            set
            {
                if (value == _validated) return;
                _validated = value;
                OnPropertyChanged(value);
            }
        }

        private bool? _active;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Active",Description="",Hint="Active",ParentTable="")]
        [DisplayName("Active")]
        public virtual bool? Active
        {
            get => _active;
            set
            {
                if (value == _active) return;
                _active = value;
                OnPropertyChanged(value);
            }
        }

        private string _authorization;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Authorization",Description="",Hint="Authorization",ParentTable="")]
        [DisplayName("Authorization")]
        public virtual string Authorization
        {
            get => _authorization;
            set
            {
                if (value == _authorization) return;
                _authorization = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The only flag in this class marked Required. A row whose value is null fails validation,
        /// while false passes.
        /// </summary>
        private bool? _authorizationRequired;
        [PropertyDescription(Required=true,MaxLength=1,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Auth. Req'd",Description="Indicates if Authorization is required in order to be seen.",Hint="Indicates if Authorization is required in order to be seen.",ParentTable="")]
        [DisplayName("Auth. Req'd")]
        [Required(ErrorMessage = "Auth. Req'd is required")]
        public virtual bool? AuthorizationRequired
        {
            get => _authorizationRequired;
            set
            {
                if (value == _authorizationRequired) return;
                _authorizationRequired = value;
                OnPropertyChanged(value);
            }
        }

        private string _note;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Note",Description="",Hint="Note",ParentTable="")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get => _note;
            set
            {
                if (value == _note) return;
                _note = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Held as a string rather than a bool, so equality is a text comparison, and null and
        /// empty text count as different values.
        /// </summary>
        private string _hasNote;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Note",Description="",Hint="Note",ParentTable="")]
        [DisplayName("Note")]
        public virtual string HasNote
        {
            get => _hasNote;
            set
            {
                if (value == _hasNote) return;
                _hasNote = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Not Required in this class, unlike the entity's ReferralDate. Changes are detected with
        /// the same tick-only Nullable.Equals.
        /// </summary>
        private DateTime? _referralDate;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Date",Description="",Hint="Date",ParentTable="")]
        [DisplayName("Date")]
        public virtual DateTime? ReferralDate
        {
            get => _referralDate;
            set
            {
                if (Nullable.Equals(value, _referralDate)) return;
                _referralDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _specialtyText;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Specialty",Description="",Hint="Specialty",ParentTable="")]
        [DisplayName("Specialty")]
        public virtual string SpecialtyText
        {
            get => _specialtyText;
            set
            {
                if (value == _specialtyText) return;
                _specialtyText = value;
                OnPropertyChanged(value);
            }
        }

        private string _primaryProvider;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Appt. Provider",Description="",Hint="The primary provider for the Appointment.",ParentTable="")]
        [DisplayName("Appt. Provider")]
        public virtual string PrimaryProvider
        {
            get => _primaryProvider;
            set
            {
                if (value == _primaryProvider) return;
                _primaryProvider = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Held as text even though its PropertyDescription names a DateTime logical type. The
        /// setter compares text, so two strings written differently for the same moment count as a
        /// change and notify. Required rejects null and whitespace-only text.
        /// </summary>
        private string _appointmentDate;
        [PropertyDescription(Required=true,MaxLength=-1,Scale=0,LogicalFieldType=LogicalFieldType.DateTime,Label="Appt. Date",Description="Appointment Start Date.",Hint="Appointment Start Date and Time.",ParentTable="")]
        [DisplayName("Appt. Date")]
        [Required(ErrorMessage = "Appt. Date is required")]
        public virtual string AppointmentDate
        {
            get => _appointmentDate;
            set
            {
                if (value == _appointmentDate) return;
                _appointmentDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// String flag with no validation attributes. Any text is stored, and only different text
        /// notifies.
        /// </summary>
        private string _hasImages;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Images",Description="",Hint="Whether the Inbound Referral has images",ParentTable="")]
        [DisplayName("Images")]
        public virtual string HasImages
        {
            get => _hasImages;
            set
            {
                if (value == _hasImages) return;
                _hasImages = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Carries the same label and Required rule as OutsideProviderFriendlyName, so both strings
        /// must be non-blank for the row to validate.
        /// </summary>
        private string _groupAndDisplayName;
        [PropertyDescription(Required=true,MaxLength=9,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="Outside Provider",Description="The Provider that referred the patient to be seen.",Hint="The Provider that referred the patient to be seen.",ParentTable="")]
        [DisplayName("Outside Provider")]
        [MaxLength(9, ErrorMessage = "Outside Provider exceeds maximum length of 9")]
        [Required(ErrorMessage = "Outside Provider is required")]
        public virtual string GroupAndDisplayName
        {
            get => _groupAndDisplayName;
            set
            {
                if (value == _groupAndDisplayName) return;
                _groupAndDisplayName = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// No validation attributes, so the identifier is stored as any text, including null or
        /// empty.
        /// </summary>
        private string _npi;
        [PropertyDescription(Required=false,MaxLength=0,Scale=0,LogicalFieldType=LogicalFieldType.None,Label="NPI",Description="",Hint="Outside Provider National Provider Identification Number.",ParentTable="")]
        [DisplayName("NPI")]
        public virtual string Npi
        {
            get => _npi;
            set
            {
                if (value == _npi) return;
                _npi = value;
                OnPropertyChanged(value);
            }
        }


        #endregion Data Columns
    }
}
