/*
 * Procedure operations on an encounter: add with a resolved ProcedureCodeBLL, update, delete and
 * fill, each taking the current user.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.User;

namespace TorsaNia.Common.BLL.Encounter.Procedure
{
    public interface IProcedureService
    {
        EncounterResponse AddProcedure(
            AddProcedureArg arg,
            DravivelUserBLL currentUser,
            ProcedureCodeBLL code);

        EncounterResponse UpdateProcedure(
            UpdateProcedureArg arg,
            DravivelUserBLL currentUser);

        EncounterResponse DeleteProcedure(
            DeleteProcedureArg arg, 
            DravivelUserBLL currentUser);

        /// <summary>
        /// Fill returns a FillProcResponse rather than an EncounterResponse.
        /// </summary>
        FillProcResponse Fill(
            FillProcedureArg arg,
            DravivelUserBLL currentUser);
    }
}
