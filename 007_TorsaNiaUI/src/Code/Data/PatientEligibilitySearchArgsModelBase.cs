/*
 * Holds the filter values for searching patient eligibility records: optional ids for the record,
 * the patient and the eligibility, plus two nullable flags. Each setter returns early when the new
 * value equals the stored one and otherwise stores it and passes it to OnPropertyChanged. Nothing
 * here combines or validates the fields, so any mix of them, including all null, can be set.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class PatientEligibilitySearchArgsModelBase : ModelBase
    {
        private int? _patientEligibilityId;
        private int? _patientId;
        private int? _eligibilityId;
        /// <summary>
        /// Both flags are bool?, so each has three states (null, true and false), and the setter
        /// guard treats a repeated null as no change.
        /// </summary>
        private bool? _activeOnly;
        private bool? _active;

        #region Search Args

        [PropertyDescription(Label = "Patient Eligibility Id")]
        [DisplayName("Patient Eligibility Id")]
        public virtual int? PatientEligibilityId
        {
            get { return this._patientEligibilityId; }
            set
            {
                // Setting 0 where the value was null counts as a change and notifies, because 0
                // and null differ under lifted ==.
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

        [PropertyDescription(Label = "Eligibility Id")]
        [DisplayName("Eligibility Id")]
        public virtual int? EligibilityId
        {
            get { return this._eligibilityId; }
            set
            {
                if (value == this._eligibilityId)
                    return;

                this._eligibilityId = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Active Only")]
        [DisplayName("Active Only")]
        public virtual bool? ActiveOnly
        {
            get { return this._activeOnly; }
            set
            {
                // Going from null to false is a change and notifies; assigning false again
                // afterwards returns here.
                if (value == this._activeOnly)
                    return;

                this._activeOnly = value;

                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Active")]
        [DisplayName("Active")]
        public virtual bool? Active
        {
            get { return this._active; }
            set
            {
                // Independent of ActiveOnly: setting one never updates the other.
                if (value == this._active)
                    return;

                this._active = value;

                OnPropertyChanged(value);
            }
        }

        #endregion Search Args
    }
}
