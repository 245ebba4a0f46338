namespace TorsaNia.UI.Code.Data.Encounter.Medications 
{
    /// <summary>
    /// Body for NewFromDradaraReplacedRenewal; all fields come from the base.
    /// </summary>
    public class DradaRaReplacedModel : DradaRaReplacedModelBase
    {
        public DradaRaReplacedModel() { }

    }
}
