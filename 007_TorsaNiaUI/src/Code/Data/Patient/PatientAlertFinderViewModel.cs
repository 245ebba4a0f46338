/*
 * Classifies an alert's date range as future, current or expired relative to today, comparing
 * dates only.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientAlertFinderViewModel : PatientAlertFinderViewModelBase
    {
        public bool IsFuture => StartDate != null && StartDate.Value.Date > DateTime.Today;
        /// <summary>
        /// A null start or end counts as open-ended, so an alert with neither date is current.
        /// </summary>
        public bool IsCurrent => (StartDate == null || StartDate.Value.Date <= DateTime.Today) &&
                                 (EndDate == null || EndDate.Value.Date >= DateTime.Today);
        public bool IsExpired => EndDate != null && EndDate.Value.Date < DateTime.Today;
    }
}
