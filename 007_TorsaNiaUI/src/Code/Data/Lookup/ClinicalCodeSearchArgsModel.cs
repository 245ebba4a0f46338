namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// A set of search args that are to be sent to the clinical code endpoint to search for the list of sepcified clinical codes.
    /// </summary>
    public class ClinicalCodeSearchArgsModel : ClinicalCodeSearchArgsModelBase
    {
    }
}
