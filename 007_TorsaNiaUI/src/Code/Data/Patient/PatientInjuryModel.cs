/*
 * Patient injury model whose constructors tie a new injury to a patient and, optionally, to an
 * injury event. It also has a flag for whether historical data should be shown.
 */
using TorsaNia.Shared.Models;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Patient
{
    public sealed class PatientInjuryModel : PatientInjuryModelBase
    {
        public PatientInjuryModel()
        {
        }

        public PatientInjuryModel(int patId, int? patInjuryEventId = null)
        {
            PatientId = patId;
            PatientInjuryEventId = patInjuryEventId;
        }

        /// <summary>
        /// True only for a saved injury that has at least one of the fifteen C-prefixed fields set.
        /// The inner expression is true when all fifteen are null, and == false inverts it. So an
        /// existing record with only CDazed set gives true, and a new record always gives false.
        /// </summary>
        public bool ShowHistoricalData
        {
            get
            {
                if (IsNew)
                {
                    return false;
                }

                return (!CNausea.HasValue
                        && !CMoveSlow.HasValue
                        && !CVomit.HasValue
                        && !CSleepMore.HasValue
                        && !CSleepLess.HasValue
                        && !CNumb.HasValue
                        && !CClumsy.HasValue
                        && !CAnswerSlow.HasValue
                        && !CDazed.HasValue
                        && !CTinnitus.HasValue
                        && !CDisoriented.HasValue
                        && !CUnconscious.HasValue
                        && !CAmnesiaPt.HasValue
                        && !CAmnesiaRetro.HasValue
                        && !CNoneApply.HasValue) == false;
            }
        }
    }
}
