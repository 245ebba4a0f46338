using TorsaNia.Common.BLL.Medication;

namespace TorsaNia.Common.BLL.Medication.DradaRa
{
    /// <summary>
    /// DradaRa Renewal - Approved - this is the approved request.
    /// </summary>
    public interface IDradaRaApprovedArgs
    {
        /// <summary>
        /// The DradaRa Renewal Id
        /// </summary>
        int? DradaRaRenewalId { get; set; }
        /// <summary>
        /// The number of refills
        /// </summary>
        int Refills { get; set; }
        /// <summary>
        /// The prior authorization
        /// </summary>
        string PriorAuth { get; set; }
        /// <summary>
        /// The note associated with this approved renewal request.
        /// </summary>
        string Note { get; set; }
        /// <summary>
        /// The supervising provider id
        /// </summary>
        int? SupervisingProviderId { get; set; }
    }
}
