using TorsaNia.UI.Code.Pages;
using TorsaNia.UI.Code.Validation;

namespace TorsaNia.UI.Code.Data.Allergy;

public class PatientAllergySearchArgsModel : PatientAllergySearchArgsModelBase
{
}
