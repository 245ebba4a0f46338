/*
 * Holds one patient sport record: ids for the record, patient, sport and the two status values, an
 * active flag, an opt-out flag, a note, audit users and dates for create, update and delete, and a
 * row version string. It extends EntityModelBase and overrides RowVersion and UniqueNumber.
 * UniqueNumber reads and writes through PatientSportId, so the two always agree. Each setter
 * returns early when the value is unchanged, and otherwise it stores the value and calls
 * OnPropertyChanged with it. Two static properties give a display name and an entity name for the
 * type.
 */
using System;

namespace TorsaNia.UI.Code.Data
{
    public class PatientSportModelBase : EntityModelBase
    {
        /// <summary>
        /// Not Required, so a record with a null id passes validation, while PatientId and SportId
        /// must be set.
        /// </summary>
        private Nullable<int>  _patientSportId;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Patient Sport Id", Description="", Hint="The unique number of the Patient Sport record.", ParentTable="")]
        [System.ComponentModel.DisplayName("Patient Sport Id")]
        public virtual Nullable<int>  PatientSportId
        {
            get
            {
                return _patientSportId;
            }
            set
            {
                // Writes to UniqueNumber land here, so this guard also decides whether setting
                // UniqueNumber notifies.
                if(value == _patientSportId) { return; }
                _patientSportId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Required: null fails validation with "Patient is required", while any int, 0 included,
        /// passes.
        /// </summary>
        private Nullable<int>  _patientId;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Patient", Description="", Hint="The Athlete that is participating in a sport.", ParentTable="")]
        [System.ComponentModel.DisplayName("Patient")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Patient is required")]
        public virtual Nullable<int>  PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                // Setting the same patient id again returns here, so no duplicate notification is
                // made.
                if(value == _patientId) { return; }
                _patientId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Required in the same way as PatientId.
        /// </summary>
        private Nullable<int>  _sportId;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Sport", Description="", Hint="The Sport that the Athlete is participating in.", ParentTable="")]
        [System.ComponentModel.DisplayName("Sport")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Sport is required")]
        public virtual Nullable<int>  SportId
        {
            get
            {
                return _sportId;
            }
            set
            {
                if(value == _sportId) { return; }
                _sportId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Nullable but Required, so false passes and only null fails. A new instance starts null
        /// and fails validation until the flag is set.
        /// </summary>
        private Nullable<bool>  _active;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="Indicates if the Athlete is actively participating in the Sport.", ParentTable="")]
        [System.ComponentModel.DisplayName("Active")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Active is required")]
        public virtual Nullable<bool>  Active
        {
            get
            {
                return _active;
            }
            set
            {
                // Null over false stores null and notifies, while false over false returns.
                if(value == _active) { return; }
                _active = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Optional free text; null and empty both pass validation.
        /// </summary>
        private string _note;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Note", Description="", Hint="A general Note regarding the Sport.", ParentTable="")]
        [System.ComponentModel.DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return _note;
            }
            set
            {
                if(value == _note) { return; }
                _note = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Optional here, so a null status id validates. In the finder view model both status ids
        /// are Required.
        /// </summary>
        private Nullable<int>  _practiceStatusId;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Practice Status", Description="", Hint="The Practice Status for the Athlete.", ParentTable="")]
        [System.ComponentModel.DisplayName("Practice Status")]
        public virtual Nullable<int>  PracticeStatusId
        {
            get
            {
                return _practiceStatusId;
            }
            set
            {
                if(value == _practiceStatusId) { return; }
                _practiceStatusId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Optional like PracticeStatusId, and nothing ties the two together.
        /// </summary>
        private Nullable<int>  _gameStatusId;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Game Status", Description="", Hint="The Game Status for the Athlete.", ParentTable="")]
        [System.ComponentModel.DisplayName("Game Status")]
        public virtual Nullable<int>  GameStatusId
        {
            get
            {
                return _gameStatusId;
            }
            set
            {
                if(value == _gameStatusId) { return; }
                _gameStatusId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// A Required nullable flag that starts null, so an instance must have it set to true or
        /// false before it validates.
        /// </summary>
        private Nullable<bool>  _dranelixOptOut;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Dranelix Opt Out", Description="", Hint="If checked, data for the Athlete will not be included in the Dranelix Export.", ParentTable="")]
        [System.ComponentModel.DisplayName("Dranelix Opt Out")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Dranelix Opt Out is required")]
        public virtual Nullable<bool>  DranelixOptOut
        {
            get
            {
                return _dranelixOptOut;
            }
            set
            {
                if(value == _dranelixOptOut) { return; }
                _dranelixOptOut = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// MaxLength(60) validation: a 61-character name fails with the given message, while null
        /// passes because the attribute treats null as valid.
        /// </summary>
        private string _createUser;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create User", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Create User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage="Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            }
            set
            {
                if(value == _createUser) { return; }
                _createUser = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Has no validation attribute, so any date or null is accepted.
        /// </summary>
        private Nullable<DateTime>  _createDate;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create Date", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual Nullable<DateTime>  CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                // DateTime? equality compares ticks and ignores Kind.
                if(value == _createDate) { return; }
                _createDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Has the same 60-character limit as CreateUser, which is checked only when validation
        /// runs, not by the setter.
        /// </summary>
        private string _updateUser;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Update User", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Update User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage="Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get
            {
                return _updateUser;
            }
            set
            {
                if(value == _updateUser) { return; }
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The update date, with no range or ordering check against CreateDate.
        /// </summary>
        private Nullable<DateTime>  _updateDate;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Update Date", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual Nullable<DateTime>  UpdateDate
        {
            get
            {
                return _updateDate;
            }
            set
            {
                if(value == _updateDate) { return; }
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Has the same 60-character validation limit as CreateUser; null passes.
        /// </summary>
        private string _deleteUser;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Delete User", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Delete User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage="Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get
            {
                return _deleteUser;
            }
            set
            {
                if(value == _deleteUser) { return; }
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The delete date is stored as given; the setter doesn't check DeleteUser alongside it.
        /// </summary>
        private Nullable<DateTime>  _deleteDate;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Delete Date", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual Nullable<DateTime>  DeleteDate
        {
            get
            {
                return _deleteDate;
            }
            set
            {
                if(value == _deleteDate) { return; }
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Overrides the base RowVersion with its own backing field, so any read through the base
        /// property returns this field.
        /// </summary>
        private string _rowVersion;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="RowVersion", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                // Compared as a string by value, so an identical version string returns without
                // notifying.
                if(value == _rowVersion) { return; }
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// An alias for PatientSportId. Setting UniqueNumber to 42 when PatientSportId is null
        /// stores 42 and calls OnPropertyChanged(42) once through that setter; setting 42 again
        /// does nothing.
        /// </summary>
        public override Nullable<int>  UniqueNumber
        {
            get
            {
                return PatientSportId;
            }
            set
            {
                // Routes through the PatientSportId setter rather than the field, so its equality
                // guard and notification apply.
                PatientSportId = value;
            }
        }
        /// <summary>
        /// Static, so it is read from the type rather than from an instance, and it can't be
        /// overridden.
        /// </summary>
        public static string FriendlyName
        {
            get
            {
                return "Patient Sport";
            }
        }
        /// <summary>
        /// Returns the name without a space, unlike FriendlyName. It is also static and fixed.
        /// </summary>
        public static string EntityName
        {
            get
            {
                return "PatientSport";
            }
        }
    }
}
