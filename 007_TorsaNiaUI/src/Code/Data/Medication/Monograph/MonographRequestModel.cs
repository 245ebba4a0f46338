
namespace TorsaNia.UI.Code.Data.Medication.Monograph
{
    /// <summary>
    /// An object that holds the reqeust info sent to the monograph endpoint for getting monographs
    /// </summary>
    public class MonographRequestModel : MonographRequestModelBase
    {
    }
}
