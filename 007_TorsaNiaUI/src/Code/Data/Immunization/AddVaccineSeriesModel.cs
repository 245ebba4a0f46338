/*
 * Model class that adds nothing to its AddVaccineSeriesModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class AddVaccineSeriesModel : AddVaccineSeriesModelBase
    {
    }
}
