/*
 * Request body that PatientProblemRepo.LinkItems posts; it adds nothing to its base.
 */
namespace TorsaNia.UI.Code.Data.Problem
{
  public class AddProblemLinkedItemsModel : AddProblemLinkedItemsModelBase
  {

  }
}
