/*
 * Declares the approval arguments for a DradaRa renewal as properties that satisfy
 * IDradaRaApprovedArgs, so the model itself can be passed wherever that interface is accepted. It
 * has no mapping method and no extra validation.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Medication.DradaRa;
using EvmeTra.WebAPI.Common;
// ReSharper disable InconsistentNaming
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    /// <summary>
    /// Arguments for approving a DradaRa renewal; only the renewal id is marked required.
    /// </summary>
    [TypeScriptCodeGen]
    public class DradaRaApprovedModel : ModelBase, IDradaRaApprovedArgs
    {
        [PropertyDescription(Label = "DradaRa Renewal Id", Required = true)]
        public int? DradaRaRenewalId { get; set; }

        /// <summary>
        /// Refills is a plain int, so a model created without it holds 0 rather than null.
        /// </summary>
        [PropertyDescription(Label = "Refills", MaxLength = 9, Scale = 0)]
        public int Refills { get; set; }

        [PropertyDescription(Label = "Prior Auth", MaxLength = 35)]
        public string PriorAuth { get; set; }

        [PropertyDescription(Label = "Note", MaxLength = 70)]
        public string Note { get; set; }

        [PropertyDescription(Label = "Supervising Provider Id", MaxLength = 9, Scale = 0)]
        public int? SupervisingProviderId { get; set; }
    }
}
