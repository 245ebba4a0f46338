
/*
 * Patient allergy search arguments; adds nothing to PatientAllergySearchArgsModelBase.
 */
namespace TorsaNia.UI.Code.Data.Allergy;

public class PatientAllergySearchArgsModel : PatientAllergySearchArgsModelBase
{
}
