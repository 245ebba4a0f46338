/*
 * Quick-add view row with a local UniqueId and helpers over its five vaccine dates.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class VaccineQuickAddViewModel : VaccineQuickAddViewModelBase
    {
        public int UniqueId { get; set; }

        /// <summary>
        /// Clears every date, so HasNonNullDate returns false afterwards.
        /// </summary>
        public void ResetDates()
        {
            VaccineDate1 = null;
            VaccineDate2 = null;
            VaccineDate3 = null;
            VaccineDate4 = null;
            VaccineDate5 = null;
        }

        /// <summary>
        /// Returns true as soon as any one of the five dates is set.
        /// </summary>
        public bool HasNonNullDate()
        {
            return VaccineDate1 != null ||
                VaccineDate2 != null ||
                VaccineDate3 != null ||
                VaccineDate4 != null ||
                VaccineDate5 != null;
        }
    }
}
