namespace TorsaNia.Common.BLL.Medication.DradaRa
{
    /// <summary>
    /// Sure Scripts Renewal - Replace with MedicineToAdd (or a med fav).
    /// </summary>
    public interface IDradaRaReplacedArgs
    {
        /// <summary>
        /// The DradaRa Renewal Id
        /// </summary>
        int? DradaRaRenewalId { get; set; }
        /// <summary>
        /// The Medication Favorite Id
        /// </summary>
        int? MedicationFavoriteId { get; set; }
        /// <summary>
        /// The medication id
        /// </summary>
        int? Medid { get; set; }
    }
}
