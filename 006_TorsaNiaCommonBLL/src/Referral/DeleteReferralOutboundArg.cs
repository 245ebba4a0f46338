/*
 * Holds the arguments for deleting one outbound referral: a required referral id and a required
 * flag saying whether to update the encounter note, plus the optional note id and note row
 * version.
 */
using TorsaNia.Common.BLL.Encounter;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Error;
using SelveMex.Common.Shared;

namespace TorsaNia.Common.BLL.Referral
{
    public class DeleteReferralOutboundArg : BaseSimple, IEncounterServiceArgs
    {
        [PropertyDescription(Label = "Encounter Note Id")]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version")]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Referral Outbound Id", Required = true)]
        public int? ReferralOutboundId { get; set; }

        [PropertyDescription(Label = "Update Encounter Note", Required = true)]
        public bool? UpdateEncounterNote { get; set; }
    }
}
