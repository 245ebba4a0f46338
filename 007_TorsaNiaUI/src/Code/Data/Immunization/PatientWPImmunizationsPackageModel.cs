/*
 * Model class that adds nothing to its PatientWPImmunizationsPackageModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class PatientWPImmunizationsPackageModel : PatientWPImmunizationsPackageModelBase
    {
    }
}
