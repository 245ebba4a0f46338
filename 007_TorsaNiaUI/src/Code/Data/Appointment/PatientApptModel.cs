/*
 * Client-side patient appointment model. The constructor sets default values, and the other
 * members work out read-only flags and a display phone from the base fields.
 */
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Appointment
{
    public sealed class PatientApptModel : PatientApptModelBase, IAppointmentModel
    {
        /// <summary>
        /// A new appointment starts active, comes from the main application, and is neither a
        /// walk-in nor restricted.
        /// </summary>
        public PatientApptModel()
        {
            ApptStatus = AppointmentStatus.Active;
            SchedulingSource = Data.SchedulingSource.MainApplication;
            WalkIn = false;
            RestrictedAccess = false;
        }

        /// <summary>
        /// A check-in or check-out counts as done as soon as its time value is non-null.
        /// </summary>
        public bool CheckedIn => CheckIn != null;
        public bool CheckedOut => CheckOut != null;

        public bool IsProviderInfoAssigned
        {
            get
            {
                // Both the primary provider and the division must be set; one alone gives false.
                return PrimaryProviderId != null && DivisionId != null;
            }
        }

        public bool IsPartOfASeries
        {
            get
            {
                return AppointmentSeriesId != null;
            }
        }

        public string PatientPhoneFormatted
        {
            get
            {
                    // The value "Restricted" is shown as it is, and any other number goes through
                    // FormatPhone.
                    return PrimaryPhoneNumber != "Restricted" ? PrimaryPhoneNumber.FormatPhone() : PrimaryPhoneNumber;
            }
        }
    }
}
