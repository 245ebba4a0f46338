/*
 * Models one patient eligibility record: links to an eligibility, a patient and a patient plan, a
 * date range, a note, create, update and delete audit stamps, and a row version. Each setter
 * stores a value only when it differs from the current one and then passes the new value to
 * OnPropertyChanged. DataAnnotations attributes carry the validation rules (Required on the
 * eligibility and patient ids, MaxLength 60 on the audit user names), and they are checked by
 * whatever runs validation, not by the setters. UniqueNumber maps the base-class identity onto
 * PatientEligibilityId, and two static names label the entity.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class PatientEligibilityModelBase : EntityModelBase
    {
        /// <summary>
        /// All ids and dates are nullable, so an unsaved or partly filled record can leave any of
        /// them unset.
        /// </summary>
        private int? _eligibilityId;
        private int? _patientEligibilityId;
        private int? _patientId;
        private int? _patientPlanId;
        private DateTime? _effectiveDate;
        private DateTime? _expirationDate;
        private string _note;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        /// <summary>
        /// Kept as a string and exposed through the RowVersion override further down.
        /// </summary>
        private string _rowVersion;

        #region Table Properties

        /// <summary>
        /// Required fails validation when the value is null, but 0 passes, because the attribute
        /// checks only for null on a non-string value.
        /// </summary>
        [PropertyDescription(Label = "Eligibility", Hint = "The Eligibility associated with the Patient. ", MaxLength = 9, Required = true)]
        [Required(ErrorMessage = "Eligibility is required")]
        [DisplayName("Eligibility")]
        public virtual int? EligibilityId
        {
            get { return this._eligibilityId; }
            set
            {
                // For int?, null to null returns early, while null to 7 stores 7 and notifies.
                if (value == this._eligibilityId)
                    return;

                this._eligibilityId = value;

                // Notification happens only after the store, so a handler reading EligibilityId
                // sees the new value.
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// No Required attribute here, so a record whose id is still null can pass validation.
        /// </summary>
        [PropertyDescription(Label = "Patient Eligibility ID", Hint = "The unique number of the Patient Eligibility Table.", MaxLength = 9)]
        [DisplayName("Patient Eligibility ID")]
        public virtual int? PatientEligibilityId
        {
            get { return this._patientEligibilityId; }
            set
            {
                if (value == this._patientEligibilityId)
                    return;

                this._patientEligibilityId = value;

                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Same rule as EligibilityId: null fails validation and any number, including 0, passes.
        /// </summary>
        [PropertyDescription(Label = "Patient ID", Hint = "The Patient associated with the Eligibility.", MaxLength = 9, Required = true)]
        [Required(ErrorMessage = "Patient ID is required")]
        [DisplayName("Patient ID")]
        public virtual int? PatientId
        {
            get { return this._patientId; }
            set
            {
                if (value == this._patientId)
                    return;

                this._patientId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Patient Plan", Hint = "The Patient Plan that the Eligibility is associated with.", MaxLength = 9)]
        [DisplayName("Patient Plan")]
        public virtual int? PatientPlanId
        {
            get { return this._patientPlanId; }
            set
            {
                if (value == this._patientPlanId)
                    return;

                this._patientPlanId = value;

                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The PropertyDescription MaxLength here is passed through as written; no DataAnnotations
        /// length rule applies to this date.
        /// </summary>
        [PropertyDescription(Label = "Effective Date", Hint = "The Effective Date of the Patient Eligibility.", MaxLength = -1)]
        [DisplayName("Effective Date")]
        public virtual DateTime? EffectiveDate
        {
            get { return this._effectiveDate; }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so assigning the same instant
                // marked as Utc instead of Local returns here without notifying.
                if (value == this._effectiveDate)
                    return;

                _effectiveDate = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Expiration Date", Hint = "The Expiration Date of the Patient Eligibility.", MaxLength = -1)]
        [DisplayName("Expiration Date")]
        public virtual DateTime? ExpirationDate
        {
            get { return this._expirationDate; }
            set
            {
                if (value == this._expirationDate)
                    return;

                _expirationDate = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Note", Hint = "A general note related to the Patient Eligibility.", MaxLength = -1)]
        [DisplayName("Note")]
        public virtual string Note
        {
            get { return this._note; }
            set
            {
                // String == compares content, so an equal but separate string instance does not
                // notify, while null and "" are different and do notify.
                if (value == this._note)
                    return;

                _note = value;

                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// MaxLengthAttribute treats null as valid; a 61-character name fails with the message
        /// below, but the setter still stores it.
        /// </summary>
        [PropertyDescription(Label = "Create User", MaxLength = 60)]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        [DisplayName("Create User")]
        public virtual string CreateUser
        {
            get { return this._createUser; }
            set
            {
                if (value == this._createUser)
                    return;

                _createUser = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Create Date")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return this._createDate; }
            set
            {
                if (value == this._createDate)
                    return;

                _createDate = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Update User", MaxLength = 60)]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        [DisplayName("Update User")]
        public virtual string UpdateUser
        {
            get { return this._updateUser; }
            set
            {
                if (value == this._updateUser)
                    return;

                _updateUser = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Update Date")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return this._updateDate; }
            set
            {
                if (value == this._updateDate)
                    return;

                _updateDate = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Delete User", MaxLength = 60)]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        [DisplayName("Delete User")]
        public virtual string DeleteUser
        {
            get { return this._deleteUser; }
            set
            {
                if (value == this._deleteUser)
                    return;

                _deleteUser = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Delete Date")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return this._deleteDate; }
            set
            {
                if (value == this._deleteDate)
                    return;

                _deleteDate = value;

                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Overrides the base RowVersion with its own backing field, so reads and writes go through
        /// this change guard rather than the base member.
        /// </summary>
        [PropertyDescription(Label = "RowVersion")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return this._rowVersion; }
            set
            {
                if (value == this._rowVersion)
                    return;

                _rowVersion = value;

                OnPropertyChanged(value);
            }
        }

        #endregion Table Properties

        /// <summary>
        /// Both accessors pass through PatientEligibilityId, so setting UniqueNumber runs that
        /// property's equality guard and notification, and the two can never disagree.
        /// </summary>
        public override int? UniqueNumber { get => this.PatientEligibilityId; set => this.PatientEligibilityId = value; }

        /// <summary>
        /// Static, so it can be read from the type without an instance; FriendlyName has a space
        /// and EntityName does not.
        /// </summary>
        public static string FriendlyName => "Patient Eligibility";

        public static string EntityName => "PatientEligibility";
    }
}
