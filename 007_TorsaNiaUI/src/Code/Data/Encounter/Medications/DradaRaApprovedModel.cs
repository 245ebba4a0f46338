namespace TorsaNia.UI.Code.Data.Encounter.Medications 
{
    /// <summary>
    /// Body for NewFromDradaraApprovedRenewal; all fields come from the base.
    /// </summary>
    public class DradaRaApprovedModel : DradaRaApprovedModelBase
    {
        public DradaRaApprovedModel() { }
    }
}
