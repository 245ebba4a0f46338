/*
 * Holds the display state of a drug utilization review: a nullable breast-feeding flag for the
 * patient, text and icon pairs for the none-found and no-allergy cases, show flags, a confirmation
 * flag, the review contents, and four lists of result models. Each scalar property follows one
 * pattern: a private field, plus a setter that returns early on an equal value and otherwise
 * stores it and calls the inherited OnPropertyChanged. The four lists are auto-properties. They
 * start empty and raise no change notification, whether they are replaced or changed in place.
 */
using System.Collections.Generic;
using System.ComponentModel;
using TorsaNia.UI.Code.Data.Medication.Dur;


namespace TorsaNia.UI.Code.Data
{
    public class DrugUtilizationReviewModelBase : ModelBase
    {
        /// <summary>
        /// Nullable, so three states stay distinct: true, false and null. Null is the value on a
        /// new instance.
        /// </summary>
        private bool? _patientIsBreastFeeding;

        private string _noneFoundText;
        /// <summary>
        /// The two text and icon pairs are stored separately, so the none-found and no-allergy
        /// cases can carry different wording and icons. Setting one pair leaves the other
        /// untouched.
        /// </summary>
        private NoResultsIcon _noneFoundIcon;

        private string _noAllergyText;
        private NoResultsIcon _noAllergyIcon;

        /// <summary>
        /// These booleans all start false. Each one reads false on a new instance until a caller
        /// sets it.
        /// </summary>
        private bool _showPregnancy;
        private bool _showBreastFeeding;
        private bool _showDuplicateTherapy;
        private bool _showFood;
        private bool _requiresConfirmation;
        private string _durContents;

        [PropertyDescription(Label = "Patient Is Breast Feeding")]
        [DisplayName("Patient Is Breast Feeding")]
        public virtual bool? PatientIsBreastFeeding
        {
            get { return _patientIsBreastFeeding; }
            set
            {
                // Nullable comparison treats null and false as different. Setting null to false
                // notifies, and a second assignment of false returns early.
                if (value == _patientIsBreastFeeding) return;
                _patientIsBreastFeeding = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "NoneFoundText")]
        [DisplayName("NoneFoundText")]
        public virtual string NoneFoundText
        {
            get { return _noneFoundText; }
            set
            {
                if (value == _noneFoundText) return;
                _noneFoundText = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "No Resuts Icon")]
        [DisplayName("No Resuts Icon")]
        public virtual NoResultsIcon NoneFoundIcon
        {
            get { return _noneFoundIcon; }
            set
            {
                if (value == _noneFoundIcon) return;
                _noneFoundIcon = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label="No Allergy Text")]
        [DisplayName("No Allergy Text")]
        public virtual string NoAllergyText
        {
            get { return _noAllergyText; }
            set
            {
                if (value == _noAllergyText) return;
                _noAllergyText = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "No Allergy Icon")]
        [DisplayName("No Allergy Icon")]
        public virtual NoResultsIcon NoAllergyIcon
        {
            get { return _noAllergyIcon; }
            set
            {
                if (value == _noAllergyIcon) return;
                _noAllergyIcon = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Show Pregnancy")]
        [DisplayName("Show Pregnancy")]
        public virtual bool ShowPregnancy
        {
            get { return _showPregnancy; }
            set
            {
                if (value == _showPregnancy) return;
                _showPregnancy = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Show Breast Feeding")]
        [DisplayName("Show Breast Feeding")]
        public virtual bool ShowBreastFeeding
        {
            get { return _showBreastFeeding; }
            set
            {
                if (value == _showBreastFeeding) return;
                _showBreastFeeding = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Show Duplicate Therapy")]
        [DisplayName("Show Duplicate Therapy")]
        public virtual bool ShowDuplicateTherapy
        {
            get { return _showDuplicateTherapy; }
            set
            {
                if (value == _showDuplicateTherapy) return;
                _showDuplicateTherapy = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Show Food")]
        [DisplayName("Show Food")]
        public virtual bool ShowFood
        {
            get { return _showFood; }
            set
            {
                if (value == _showFood) return;
                _showFood = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "Requires Confirmation")]
        [DisplayName("Requires Confirmation")]
        public virtual bool RequiresConfirmation
        {
            get { return _requiresConfirmation; }
            set
            {
                // Same guard as the other flags: assigning the current value raises nothing, so
                // repeated sets during a refresh do not notify.
                if(value == _requiresConfirmation) return;
                _requiresConfirmation = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "DUR Contents")]
        [DisplayName("DUR Contents")]
        public virtual string DurContents
        {
            get { return _durContents; }
            set
            {
                // The whole contents are compared as one string. Assigning an unchanged text again
                // raises no notification, while a difference of one character does.
                if (value == _durContents) return;
                _durContents = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Label = "DUR Results")]
        [DisplayName("DUR Results")]
        public virtual List<DURResultModel> Results { get; set; } = new List<DURResultModel>();

        /// <summary>
        /// The three excluded lists use the same DURResultModel type as Results, so each excluded
        /// allergy, medication or problem is held as a result model. Each list starts empty rather
        /// than null, so callers can add to it or iterate it without a null check.
        /// </summary>
        [PropertyDescription(Label = "Allergies excluded from DUR Screen")]
        [DisplayName("Allergies excluded from DUR Screen")]
        public virtual List<DURResultModel> AllergiesNotScreened { get; set; } = new List<DURResultModel>();

        [PropertyDescription(Label = "Medications excluded from DUR Screen")]
        [DisplayName("Medications excluded from DUR Screen")]
        public virtual List<DURResultModel> MedsNotScreened { get; set; } = new List<DURResultModel>();

        [PropertyDescription(Label = "Problems excluded from DUR Screen")]
        [DisplayName("Problems excluded from DUR Screen")]
        public virtual List<DURResultModel> ProblemsNotScreened { get; set; } = new List<DURResultModel>();
    }
}
