/*
 * Diagnosis operations on an encounter. Add, edit, delete, link and reorder each take a typed
 * argument plus the current user and return an EncounterResponse. GetLinkedDiags alone takes no
 * user; it returns a list of integers for a clinical code id and code type.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.User;
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Encounter.Diagnosis
{
    public interface IDiagnosisService
    {
        EncounterResponse AddDiagnoses(
            AddDiagArg arg,
            DravivelUserBLL currentUser);

        EncounterResponse EditDiagnoses(
            EditDiagArg arg,
            DravivelUserBLL currentUser);

        EncounterResponse DeleteDiagnoses(
            DeleteDiagArg arg,
            DravivelUserBLL currentUser);

        IList<int> GetLinkedDiags(int clinicalCodeId, ClinicalCodeType codeType);

        EncounterResponse LinkDiagnosis(
            LinkDiagArg arg,
            DravivelUserBLL currentUser);

        EncounterResponse ReorderDiagnoses(
            ReorderDiagsArg arg, 
            DravivelUserBLL currentUser);
    }
}
