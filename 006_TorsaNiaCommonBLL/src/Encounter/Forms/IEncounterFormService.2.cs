/*
 * Form operations on an encounter: add, delete, or run a command on one form object, each taking
 * the current user.
 */
using SelveMex.Common.BLL.User;

namespace TorsaNia.Common.BLL.Encounter.Forms
{
    public interface IEncounterFormService
    {
        EncounterFormResponse AddForm(IAddFormArg args, DravivelUserBLL currentUser);

        EncounterFormResponse DeleteForm(IDeleteFormArg args, DravivelUserBLL currentUser);

        EncounterFormResponse ProcessFormObjectCommand(IFormObjectCommand args, DravivelUserBLL currentUser);
    }
}
