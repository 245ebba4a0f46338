/*
 * Lab operations on an encounter: add and update share AddUpdateLabArg, and delete takes
 * DeleteLabArg.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.User;

namespace TorsaNia.Common.BLL.Encounter.Lab
{
    public interface ILabService
    {
        EncounterResponse AddLab(AddUpdateLabArg arg, DravivelUserBLL currentUser);

        EncounterResponse UpdateLab(AddUpdateLabArg arg, DravivelUserBLL currentUser);

        EncounterResponse DeleteLab(DeleteLabArg arg, DravivelUserBLL currentUser);
    }
}
