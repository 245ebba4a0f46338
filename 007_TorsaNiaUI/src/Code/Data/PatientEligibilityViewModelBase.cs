/*
 * Holds a flattened, display-oriented row for a patient's eligibility: the record and patient ids,
 * the eligibility id, name, note and active flag, the effective and expiration dates, and a plan
 * name. It derives from ModelBase rather than EntityModelBase, so unlike
 * PatientEligibilityModelBase it defines no RowVersion or UniqueNumber and carries no validation
 * attributes. Every setter returns early on an equal value and otherwise stores the value and
 * passes it to OnPropertyChanged.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class PatientEligibilityViewModelBase : ModelBase
    {
        private int? _patientEligibilityId;
        private int? _patientId;
        /// <summary>
        /// EligName, EligNote, EligActive and PlanName have no counterparts in
        /// PatientEligibilityModelBase; they describe the linked eligibility and plan, not the link
        /// record.
        /// </summary>
        private string _eligName;
        private DateTime? _effectiveDate;
        private DateTime? _expirationDate;
        private int? _eligibilityId;
        private string _eligNote;
        /// <summary>
        /// Nullable, so a row can hold null in addition to true or false.
        /// </summary>
        private bool? _eligActive;
        private string _planName;

        #region View Properties

        [PropertyDescription(Label = "Patient Eligibility Id")]
        [DisplayName("Patient Eligibility Id")]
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

        [PropertyDescription(Label = "Patient Id")]
        [DisplayName("Patient Id")]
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

        [PropertyDescription(Label = "Elig. Name")]
        [DisplayName("Elig. Name")]
        public virtual string EligName
        {
            get { return this._eligName; }
            set
            {
                // String == compares content, so setting an identical name again does not notify,
                // while changing null to "" does.
                if (value == this._eligName)
                    return;

                this._eligName = value;

				OnPropertyChanged(value);
			}
        }

        [PropertyDescription(Label = "Effective Date")]
        [DisplayName("Effective Date")]
        public virtual DateTime? EffectiveDate
        {
            get { return this._effectiveDate; }
            set
            {
                // DateTime == compares ticks only, so two values for the same instant with
                // different Kind count as equal and do not notify.
                if (value == this._effectiveDate)
                    return;

                this._effectiveDate = value;

				OnPropertyChanged(value);
			}
        }

        [PropertyDescription(Label = "Expiration Date")]
        [DisplayName("Expiration Date")]
        public virtual DateTime? ExpirationDate
        {
            get { return this._expirationDate; }
            set
            {
                if (value == this._expirationDate)
                    return;

                this._expirationDate = value;

				OnPropertyChanged(value);
			}
        }

        [PropertyDescription(Label = "Eligibility Id")]
        [DisplayName("Eligibility Id")]
        public virtual int? EligibilityId
        {
            get { return this._eligibilityId; }
            set
            {
                // A null-to-null assignment returns here, while null to any number, 0 included,
                // stores the number and notifies.
                if (value == this._eligibilityId)
                    return;

                this._eligibilityId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Elig. Note")]
        [DisplayName("Elig. Note")]
        public virtual string EligNote
        {
            get { return this._eligNote; }
            set
            {
                if (value == this._eligNote)
                    return;

                this._eligNote = value;

				OnPropertyChanged(value);
			}
        }

        [PropertyDescription(Label = "Elig. Active")]
        [DisplayName("Elig. Active")]
        public virtual bool? EligActive
        {
            get { return this._eligActive; }
            set
            {
                if (value == this._eligActive)
                    return;

                this._eligActive = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Plan Name")]
        [DisplayName("Plan Name")]
        public virtual string PlanName
        {
            get { return this._planName; }
            set
            {
                if (value == this._planName)
                    return;

                this._planName = value;

				OnPropertyChanged(value);
			}
        }

        #endregion View Properties
    }
}
