/*
 * Patient image model with a helper that detaches the image from every record it can be assigned
 * to.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientImageModel : PatientImageModelBase
    {
        /// <summary>
        /// Nulls all eight assignment ids together; other fields are left as they are.
        /// </summary>
        public void ClearAssignmentGridSelections()
        {
            AppointmentId = null;
            ReferralInboundId = null;
            ReferralOutboundId = null;
            EncounterId = null;
            LabId = null;
            RadiologyId = null;
            AccommodationApplicationId = null;
            PatientInjuryId = null;
        }
    }
}
