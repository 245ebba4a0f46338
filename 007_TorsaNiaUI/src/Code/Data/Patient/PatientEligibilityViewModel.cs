/*
 * Same inclusive date-only eligibility check as the entity model, applied to the view row.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientEligibilityViewModel : PatientEligibilityViewModelBase
    {
        public bool IsActive(DateTime onThisDate)
        {
            var effDate = (EffectiveDate ?? DateTime.MinValue).Date;
            // The extra day makes the expiration day count as active; null dates are treated as
            // open-ended.
            var expDate = (ExpirationDate?.AddDays(1) ?? DateTime.MaxValue).Date;
            if (onThisDate.Date >= effDate && onThisDate.Date < expDate)
            {
                return true;
            }

            return false;
        }
    }
}
