/*
 * Contract for the three encounter form changes; each takes the request arguments and the acting
 * user and returns a response holding either the encounter or an error.
 */
using SelveMex.Common.BLL.Encounter;

namespace TorsaNia.Common.BLL.Encounter.Forms
{
  public interface IEncounterFormService
  {
    EncounterFormResponse AddForm(IAddFormArg args, SelveMex.Common.BLL.User.DravivelUserBLL currentUser);
    EncounterFormResponse DeleteForm(IDeleteFormArg args, SelveMex.Common.BLL.User.DravivelUserBLL currentUser);
    EncounterFormResponse ProcessFormObjectCommand(IFormObjectCommand args, SelveMex.Common.BLL.User.DravivelUserBLL currentUser);
  }
}
