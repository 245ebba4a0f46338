/*
 * Model class that adds nothing to its ImmDiseaseIncidenceModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ImmDiseaseIncidenceModel : ImmDiseaseIncidenceModelBase
    {
    }
}
