/*
 * Holds one private-note record as a set of change-notifying properties for patient, encounter,
 * division, note type, note text and create/update/delete audit values. Every property with a
 * backing field uses the same setter: if the new value equals the stored one, it returns early;
 * otherwise it stores the field and calls OnPropertyChanged with the new value and the property
 * name. UniqueNumber has no storage of its own and reads and writes PrivateNoteId, while
 * RowVersion overrides the base member with a local field. The attributes carry labels, hints and
 * validation rules that the setters themselves never check.
 */
using System;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Extends EntityModelBase by overriding RowVersion and UniqueNumber; every other member is
    /// declared here and is virtual, so a derived model can replace any single property.
    /// </summary>
    public class PrivateNoteModelBase : EntityModelBase
    {
        /// <summary>
        /// Defaults to null on a new instance; this is the value UniqueNumber returns.
        /// </summary>
        private int? _privateNoteId;
        [PropertyDescription(Label="Private Note Id", Description="", Required=false, MaxLength=9, Hint="Unique identifier for the Private Note Table")]
        [System.ComponentModel.DisplayName("Private Note Id")]
        public virtual int? PrivateNoteId
        {
            get
            {
                return _privateNoteId;
            }
            set
            {
                // The lifted int? comparison treats null and null as equal, so assigning null to
                // an unset id, or the same number again, returns without storing or notifying.
                if (value == _privateNoteId)
                {
                    return;
                }
                // The field is written before OnPropertyChanged runs, so anything invoked by that
                // call that reads PrivateNoteId already sees the new value.
                _privateNoteId = value;

                OnPropertyChanged(value, "PrivateNoteId");
            }
        }

        private int? _patientId;
        /// <summary>
        /// PatientId is marked required twice, in PropertyDescription and by DataAnnotations
        /// Required, yet its type is nullable and the setter accepts null; a missing value only
        /// shows up when validation is run over the object.
        /// </summary>
        [PropertyDescription(Label="Patient Id", Description="", Required=true, MaxLength=9, Hint="Unique identifier of the patient")]
        [System.ComponentModel.DisplayName("Patient Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient Id is required")]
        public virtual int? PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                if (value == _patientId)
                {
                    return;
                }
                _patientId = value;

                OnPropertyChanged(value, "PatientId");
            }
        }

        private int? _encounterId;
        [PropertyDescription(Label="Encounter Id", Description="", Required=false, MaxLength=9, Hint="Optional, unique identifier of the encounter")]
        [System.ComponentModel.DisplayName("Encounter Id")]
        public virtual int? EncounterId
        {
            get
            {
                return _encounterId;
            }
            set
            {
                if (value == _encounterId)
                {
                    return;
                }
                _encounterId = value;

                OnPropertyChanged(value, "EncounterId");
            }
        }

        private int? _divisionId;
        [PropertyDescription(Label="Division Id", Description="", Required=false, MaxLength=9, Hint="Optional, unique identifier of the division")]
        [System.ComponentModel.DisplayName("Division Id")]
        public virtual int? DivisionId
        {
            get
            {
                return _divisionId;
            }
            set
            {
                if (value == _divisionId)
                {
                    return;
                }
                _divisionId = value;

                OnPropertyChanged(value, "DivisionId");
            }
        }

        private int? _privateNoteTypeId;
        /// <summary>
        /// Same required pattern as PatientId: null is stored without complaint and is rejected
        /// only by validation.
        /// </summary>
        [PropertyDescription(Label="Private Note Type Id", Description="", Required=true, MaxLength=9, Hint="Unique identifier of the Private Note Type")]
        [System.ComponentModel.DisplayName("Private Note Type Id")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Private Note Type Id is required")]
        public virtual int? PrivateNoteTypeId
        {
            get
            {
                return _privateNoteTypeId;
            }
            set
            {
                if (value == _privateNoteTypeId)
                {
                    return;
                }
                _privateNoteTypeId = value;

                OnPropertyChanged(value, "PrivateNoteTypeId");
            }
        }

        private string _note;
        /// <summary>
        /// Note has no DataAnnotations MaxLength, unlike the user-name fields, so no annotation
        /// here limits the length of the text.
        /// </summary>
        [PropertyDescription(Label="Note", Description="", Required=false, MaxLength=-1, Hint="Provider private note")]
        [System.ComponentModel.DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return _note;
            }
            set
            {
                // String == compares contents ordinally, so assigning an equal string held in
                // another instance is skipped, while a change in letter case counts as new and
                // notifies.
                if (value == _note)
                {
                    return;
                }
                _note = value;

                OnPropertyChanged(value, "Note");
            }
        }

        private string _createUser;
        /// <summary>
        /// MaxLength(60) is a validation rule only: the setter stores a longer string as is, and
        /// the limit applies only where DataAnnotations validation runs.
        /// </summary>
        [PropertyDescription(Label="Create User", Description="", Required=false, MaxLength=60)]
        [System.ComponentModel.DisplayName("Create User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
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

                OnPropertyChanged(value, "CreateUser");
            }
        }

        private DateTime? _createDate;
        [PropertyDescription(Label="Create Date", Description="", Required=false)]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                // DateTime equality compares ticks and ignores DateTimeKind, so a value with the
                // same ticks but a different Kind is treated as unchanged and the stored Kind is
                // kept.
                if (value == _createDate)
                {
                    return;
                }
                _createDate = value;

                OnPropertyChanged(value, "CreateDate");
            }
        }

        private string _updateUser;
        [PropertyDescription(Label="Update User", Description="", Required=false, MaxLength=60)]
        [System.ComponentModel.DisplayName("Update User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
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

                OnPropertyChanged(value, "UpdateUser");
            }
        }

        private DateTime? _updateDate;
        [PropertyDescription(Label="Update Date", Description="", Required=false)]
        [System.ComponentModel.DisplayName("Update Date")]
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

                OnPropertyChanged(value, "UpdateDate");
            }
        }

        /// <summary>
        /// DeleteUser and DeleteDate follow the same pattern as the create and update pairs;
        /// nothing in this class sets them together.
        /// </summary>
        private string _deleteUser;
        [PropertyDescription(Label="Delete User", Description="", Required=false, MaxLength=60)]
        [System.ComponentModel.DisplayName("Delete User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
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

                OnPropertyChanged(value, "DeleteUser");
            }
        }

        private DateTime? _deleteDate;
        [PropertyDescription(Label="Delete Date", Description="", Required=false)]
        [System.ComponentModel.DisplayName("Delete Date")]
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

                OnPropertyChanged(value, "DeleteDate");
            }
        }

        /// <summary>
        /// Overrides the base RowVersion with its own backing field and the same skip-then-notify
        /// setter, so the value read and written here lives in _rowVersion.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(Label="RowVersion", Description="", Required=false)]
        [System.ComponentModel.DisplayName("RowVersion")]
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

                OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// UniqueNumber keeps no value of its own: it reads and writes PrivateNoteId, so a set here
        /// goes through that setter and raises its notification under the name PrivateNoteId, not
        /// UniqueNumber, and an unchanged value raises none.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return PrivateNoteId;
            }
            set
            {
                PrivateNoteId = value;
            }
        }

        /// <summary>
        /// Both names are static members of the type, available without an instance; FriendlyName
        /// is the spaced display form and EntityName the unspaced one.
        /// </summary>
        public static string FriendlyName => "Private Note";
        public static string EntityName => "PrivateNote";
    }
}
