/*
 * Search arguments for the patient finder, with pages of 15 rows by default. It adds a check for
 * whether any search term is filled and a way to reset those terms.
 */
using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Code.Data.Patient
{
    public sealed class PatientFinderSearchArgsModel: PatientFinderSearchArgsModelBase
    {
        public PatientFinderSearchArgsModel()
        {
            PageSize = 15;
        }

        /// <summary>
        /// True when any of last name, first name or institution id is non-empty, so calling Clear
        /// makes it false again.
        /// </summary>
        [QueryStringIgnore]
        public bool HasData
        {
            get
            {
                return !String.IsNullOrEmpty(LastName) || !String.IsNullOrEmpty(FirstName) || !String.IsNullOrEmpty(InstitutionId);
            }
        }

        /// <summary>
        /// PageSize and the other base fields keep their values.
        /// </summary>
        public void Clear()
        {
            LastName = null;
            FirstName = null;
            InstitutionId = null;
        }
    }
}
