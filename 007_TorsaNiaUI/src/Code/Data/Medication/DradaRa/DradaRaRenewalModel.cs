using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Code.Data.Medication.DradaRa
{
    public class DradaRaRenewalModel : DradaRaRenewalModelBase
    {
        /// <summary>
        /// True when no patient is assigned yet, or when the assigned patient was set by hand in
        /// this session, so the user can match or rematch it.
        /// </summary>
        public bool AllowUserToMatch
        {
            get
            {
                if (PatientId.HasValue && IsModified(nameof(PatientId))) return true; //this record has a patient manually assigned, allow them the option to manually reassign.
                return !PatientId.HasValue;
            }
        }
    }
}
