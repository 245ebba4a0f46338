/*
 * Holds one patient sport entry, with display text alongside the ids: record, patient and sport
 * ids, an active flag, the patient's names, a note, sport name, creator, practice and game status
 * as both ids and text, and an institution id. It derives from ModelBase. Each setter returns
 * early on an equal value, and otherwise it stores the value and hands it to OnPropertyChanged.
 * The int ids and the active flag carry the DataAnnotations Required attribute, so validating the
 * object reports any of them left null. The string and date properties carry no validation
 * attributes.
 */
using System;

namespace TorsaNia.UI.Code.Data
{
    public class PatientSportFinderViewModelBase : ModelBase
    {
        /// <summary>
        /// Required by validation even though the type allows null. A null id fails the Required
        /// check, while any number, 0 included, passes.
        /// </summary>
        private Nullable<int>  _patientSportId;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Patient Sport ID", Description="Unique Number for the Patient Sport.", Hint="Unique Number for the Patient Sport.", ParentTable="")]
        [System.ComponentModel.DisplayName("Patient Sport ID")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Patient Sport ID is required")]
        public virtual Nullable<int>  PatientSportId
        {
            get
            {
                return _patientSportId;
            }
            set
            {
                // Uses lifted comparison of nullable ints: 7 over 7 returns early, and 7 over null
                // stores the value and notifies.
                if(value == _patientSportId) { return; }
                _patientSportId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Required like the other ids, so a row built without a patient id fails validation.
        /// </summary>
        private Nullable<int>  _patientId;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Patient ID", Description="DraviVel unique number for the Patient.", Hint="DraviVel unique number for the Patient.", ParentTable="")]
        [System.ComponentModel.DisplayName("Patient ID")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Patient ID is required")]
        public virtual Nullable<int>  PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                // Assigning the same patient id twice calls OnPropertyChanged only once.
                if(value == _patientId) { return; }
                _patientId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The text form of this id is SportName, and the setters don't keep the two in step.
        /// </summary>
        private Nullable<int>  _sportId;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Sport ID", Description="DraviVel unique number for the Sport.", Hint="DraviVel unique number for the Sport.", ParentTable="")]
        [System.ComponentModel.DisplayName("Sport ID")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Sport ID is required")]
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
        /// Has three states: true, false or null. Only null fails the Required check, so false is a
        /// valid, complete value.
        /// </summary>
        private Nullable<bool>  _active;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="Indicates if the Patient is still actively participating in the Sport.", Hint="Indicates if the Athlete is actively participating in the Sport.", ParentTable="")]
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
                // bool? equality is lifted: null over false stores null and notifies, while null
                // over null returns here.
                if(value == _active) { return; }
                _active = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The name parts are plain strings with no Required or length attribute, so null and empty
        /// both pass validation.
        /// </summary>
        private string _firstName;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="First Name", Description="First Name.", Hint="First Name.", ParentTable="")]
        [System.ComponentModel.DisplayName("First Name")]
        public virtual string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                // Uses ordinal, case-sensitive comparison, so "Smith" over "smith" notifies.
                if(value == _firstName) { return; }
                _firstName = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Independent of FirstName and DisplayName; changing it updates neither.
        /// </summary>
        private string _lastName;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Last Name", Description="Last Name.", Hint="Last Name.", ParentTable="")]
        [System.ComponentModel.DisplayName("Last Name")]
        public virtual string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if(value == _lastName) { return; }
                _lastName = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Has no DisplayName attribute and an empty Label, so only the Hint names it in the
        /// metadata. No setter here builds it from FirstName and LastName.
        /// </summary>
        private string _displayName;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="", Description="", Hint="Display Name", ParentTable="")]
        public virtual string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                if(value == _displayName) { return; }
                _displayName = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// A free-form note, null by default and not validated.
        /// </summary>
        private string _note;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Note", Description="A general Note regarding the Patient Sport.", Hint=" A general note regarding the Sport.", ParentTable="")]
        [System.ComponentModel.DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return _note;
            }
            set
            {
                // Uses ordinal string comparison, so a trimmed or case-changed note counts as a
                // change.
                if(value == _note) { return; }
                _note = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The sport text shown beside SportId. Nothing here derives one from the other.
        /// </summary>
        private string _sportName;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Sport", Description="Sport Name.", Hint="The Sport that the Athlete is participating in.", ParentTable="")]
        [System.ComponentModel.DisplayName("Sport")]
        public virtual string SportName
        {
            get
            {
                return _sportName;
            }
            set
            {
                if(value == _sportName) { return; }
                _sportName = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The creator as text, with no length attribute, unlike the 60-character limit on the
        /// entity model's CreateUser.
        /// </summary>
        private string _createUser;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create User", Description="Create User.", Hint="The user who created the Patient Sport.", ParentTable="")]
        [System.ComponentModel.DisplayName("Create User")]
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
        /// Its metadata marks it as a date-time field, the only property here whose
        /// LogicalFieldType is not None.
        /// </summary>
        private Nullable<DateTime>  _createDate;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.DateTime, Label="Create Date", Description="Create Date.", Hint="The Date the Patient Sport was created.", ParentTable="")]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual Nullable<DateTime>  CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                // With DateTime? equality, null over null returns, and equal ticks return even if
                // Kind differs.
                if(value == _createDate) { return; }
                _createDate = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Practice status as text. Its id lives in PracticeStatusId, and the two are set
        /// separately.
        /// </summary>
        private string _practiceStatus;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Practice Status", Description="The Practice Status for the Athlete.", Hint="The Practice Status for the Athlete.", ParentTable="")]
        [System.ComponentModel.DisplayName("Practice Status")]
        public virtual string PracticeStatus
        {
            get
            {
                return _practiceStatus;
            }
            set
            {
                // "A" over "A" returns early, while "A" over null stores the value and notifies.
                if(value == _practiceStatus) { return; }
                _practiceStatus = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Required like the ids above. A row whose GameStatusId is null fails validation even when
        /// the GameStatus text is present.
        /// </summary>
        private Nullable<int>  _gameStatusId;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Sport ID", Description="DraviVel unique number for the Game Status.", Hint="DraviVel unique number for the Game Status.", ParentTable="")]
        [System.ComponentModel.DisplayName("Sport ID")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Sport ID is required")]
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
        /// Also Required, so both status ids must be set for the object to validate. In the entity
        /// model these two are optional.
        /// </summary>
        private Nullable<int>  _practiceStatusId;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=true, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Sport ID", Description="DraviVel unique number for the Practice Status.", Hint="DraviVel unique number for the Practice Status.", ParentTable="")]
        [System.ComponentModel.DisplayName("Sport ID")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="Sport ID is required")]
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
        /// Game status text paired with GameStatusId; not validated.
        /// </summary>
        private string _gameStatus;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Game Status", Description="Game Status.", Hint="The Game Status for the Athlete.", ParentTable="")]
        [System.ComponentModel.DisplayName("Game Status")]
        public virtual string GameStatus
        {
            get
            {
                return _gameStatus;
            }
            set
            {
                if(value == _gameStatus) { return; }
                _gameStatus = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The institution id is held as a string, unlike the int ids above, and the setter
        /// compares it by string value.
        /// </summary>
        private string _institutionId;
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=-1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Institution ID", Description="Institution ID.", Hint="Institution ID.", ParentTable="")]
        [System.ComponentModel.DisplayName("Institution ID")]
        public virtual string InstitutionId
        {
            get
            {
                return _institutionId;
            }
            set
            {
                // "A1" over "A1" returns early, while null over "A1" stores null and notifies.
                if(value == _institutionId) { return; }
                _institutionId = value;
                OnPropertyChanged(value);
            }
        }
    }
}
