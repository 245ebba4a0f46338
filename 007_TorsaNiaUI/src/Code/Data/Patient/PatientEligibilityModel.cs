/*
 * Tells whether an eligibility record covers a given day, comparing dates only, with both ends
 * inclusive.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientEligibilityModel : PatientEligibilityModelBase
    {
        public bool IsActive(DateTime onThisDate)
        {
            var effDate = (EffectiveDate ?? DateTime.MinValue).Date;
            // Adding a day lets the expiration day itself pass the strict less-than check; a
            // missing date leaves that end open.
            var expDate = (ExpirationDate?.AddDays(1) ?? DateTime.MaxValue).Date;
            if (onThisDate.Date >= effDate && onThisDate.Date < expDate)
            {
                return true;
            }
            return false;
        }
    }
}
