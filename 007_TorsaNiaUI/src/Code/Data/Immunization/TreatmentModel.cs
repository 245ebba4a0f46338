/*
 * Model class that adds nothing to its TreatmentModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class TreatmentModel : TreatmentModelBase
    {
    }
}
