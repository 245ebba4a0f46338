/*
 * Referral diagnosis data. The second constructor builds one from an encounter diagnosis: it
 * copies the code fields and takes the encounter sequence as the referral sequence.
 */
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;

namespace TorsaNia.UI.Code.Data.Referral
{
    public sealed class ReferralDiagnosisModel : ReferralDiagnosisModelBase
    {
        public ReferralDiagnosisModel() : base()
        {

        }

        public ReferralDiagnosisModel(ReferralOutboundModel outRef, DiagnosisModel from) : this()
        {
            // A null outRef leaves the referral id null, but a null from throws
            // NullReferenceException.
            ReferralOutboundId = outRef?.ReferralOutboundId;
            DiagnosticCodeId = from.DiagnosticCodeId;
            Code = from.Code;
            Description = from.Description;
            ShortDescription = from.ShortDescription;
            Sequence = from.EncounterSeq;
        }
	}
}
