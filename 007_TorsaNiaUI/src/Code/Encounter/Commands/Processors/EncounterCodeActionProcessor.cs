/*
 * Applies the deferred code actions in a server response to an encounter, one action at a time in
 * list order. Process picks a handler by action type: diagnoses are looked up in the diagnostic
 * code repo, procedures, labs, immunizations and radiology go through GetClinicalCode to their
 * helper, and the four medication kinds go through private handlers that find a medication record,
 * tag its medication type and pass it to the medication helper. The encounter returned by each
 * step becomes the input to the next. A step that yields null keeps the previous encounter, so a
 * missing id or failed lookup skips that action and processing continues.
 */
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Forms;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Forms.Editors;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class EncounterCodeActionProcessor
    {
        private IClinicalCodeRepo _clinicalCodeRepo;
        private ProcedureHelperSvc _procHelper;
        private RadiologyHelperSvc _radiologyHelper;
        private LabHelperSvc _labHelper;
        private ImmunizationHelperSvc _immHelper;
        private IMedicationFinderViewRepo _medicationFinder;
        private MedicationHelperSvc _medHelper;
        private DiagCodeHelperSvc _diagHelper;
        private IDiagnosticCodeRepo _diagCodeRepo;

        public EncounterCodeActionProcessor
        (IClinicalCodeRepo clinicalCodeRepo,
        ProcedureHelperSvc procHelper,
        RadiologyHelperSvc radiologyHelper,
        LabHelperSvc labHelper,
        ImmunizationHelperSvc immHelper,
        IMedicationFinderViewRepo medicationFinder,
        MedicationHelperSvc medHelper,
        DiagCodeHelperSvc diagHelper,
        IDiagnosticCodeRepo diagCodeRepo)
        {
            _clinicalCodeRepo = clinicalCodeRepo;
            _procHelper = procHelper;
            _radiologyHelper = radiologyHelper;
            _labHelper = labHelper;
            _immHelper = immHelper;
            _medicationFinder = medicationFinder;
            _medHelper = medHelper;
            _diagHelper = diagHelper;
            _diagCodeRepo = diagCodeRepo;
        }

        /// <summary>
        /// Actions depend on one another through latestEncounter: if the first action is a
        /// diagnosis that returns encounter E1, a following lab action is added to E1, not to
        /// responseModel.Encounter. An unknown action type throws from the default case, and no
        /// result is returned.
        /// </summary>
        public async Task<ProcessCodeActionResult> Process
        (
            EncounterDeferredActionsResponseModel responseModel
        )
        {
            // Starting point; if every action is skipped, this encounter is returned unchanged.
            EncounterModel latestEncounter = responseModel.Encounter;

            foreach (var action in responseModel.DeferredCodeActions)
            {
                switch (action.Type)
                {
                    case DeferredCodeActionType.Diagnosis:
                        // A diagnosis action without a CodeId is skipped, and the encounter is
                        // left as it was.
                        if (action.CodeId.HasValue)
                        {
                            var result = await _diagCodeRepo.Get(action.CodeId.Value);
                            DiagnosticCodeModel c = result.Result;
                            // A null code means the lookup found nothing, and the action is
                            // skipped.
                            if (c != null)
                            {
                                // The ?? keeps the current encounter when the diagnosis helper
                                // returns null.
                                latestEncounter = await _diagHelper.Add(latestEncounter, c, false, action.Guid) ?? latestEncounter;
                            }
                        }

                        break;

                    // Each medication handler returns null when its required id is missing or the
                    // lookup finds nothing. The ?? then keeps the current encounter.
                    case DeferredCodeActionType.InHouseMed:
                        latestEncounter = await HandleInsideMed(action, latestEncounter) ?? latestEncounter;
                        break;

                    case DeferredCodeActionType.OutsideMed:
                        latestEncounter = await HandleOutsideMed(action, latestEncounter) ?? latestEncounter;

                        break;

                    case DeferredCodeActionType.LocalInvMed:

                        latestEncounter = await HandleLocalInv(action, latestEncounter) ?? latestEncounter;
                        break;

                    case DeferredCodeActionType.MedFavorite:
                        latestEncounter = await HandleFav(action, latestEncounter) ?? latestEncounter;
                        break;

                    case DeferredCodeActionType.Procedure:
                        {
                            // GetClinicalCode returns null both for a missing CodeId and for an
                            // unsuccessful lookup, so either one skips the action.
                            var clinicalCode = await GetClinicalCode(action.CodeId);

                            if (clinicalCode != null)
                            {
                                var latestResult = await _procHelper.Add(clinicalCode, latestEncounter, action.Guid);
                                // The ?. covers a null result object from the helper, and the ??
                                // covers a null Result inside it. In both cases the encounter
                                // stays unchanged.
                                latestEncounter = latestResult?.Result ?? latestEncounter;

                            }

                        }
                        break;
                    case DeferredCodeActionType.Lab:
                        {
                            var clinicalCode = await GetClinicalCode(action.CodeId);
                            if (clinicalCode != null)
                            {
                                var latestResult = await _labHelper.Add(clinicalCode, latestEncounter, action.Guid);
                                latestEncounter = latestResult?.Result ?? latestEncounter;
                            }
                        }
                        break;
                    case DeferredCodeActionType.Imm:
                        {
                            var clinicalCode = await GetClinicalCode(action.CodeId);
                            if (clinicalCode != null)
                            {
                                var latestResult = await _immHelper.Add(clinicalCode, latestEncounter, action.Guid);
                                latestEncounter = latestResult?.Result ?? latestEncounter;
                            }
                        }
                        break;
                    case DeferredCodeActionType.Rad:
                        {
                            var clinicalCode = await GetClinicalCode(action.CodeId);
                            if (clinicalCode != null)
                            {
                                var latestResult = await _radiologyHelper.Add(clinicalCode, latestEncounter, action.Guid);
                                latestEncounter = latestResult?.Result ?? latestEncounter;
                            }
                        }
                        break;

                    default:
                        // Any action type without a case above ends the whole run, including
                        // actions still left in the list.
                        throw new Exception($"Unexpected Action Type: {action.Type}.");

                }
            }

            // Only the final encounter is reported. Which actions were skipped along the way is
            // not recorded.
            return new ProcessCodeActionResult() { LatestEncounter = latestEncounter };
        }

        /// <summary>
        /// CodeId takes priority over MedId. With a CodeId, the in-house search by clinical code is
        /// used and its first match is taken. Only when there is no CodeId is the record fetched
        /// directly by MedId.
        /// </summary>
        private async Task<EncounterModel> HandleInsideMed
        (
            DeferredActionModel action,
            EncounterModel latestEncounter
        )
        {
            if (!action.CodeId.HasValue && !action.MedId.HasValue) { return null; }

            MedicationFinderViewModel result = null;

            if (action.CodeId.HasValue)
            {
                // Result?.FirstOrDefault() gives null both for a null list and for an empty list,
                // and the null check below catches either.
                result = (await _medicationFinder.FindInHouse(new InHouseSearchArgsModel() { ClinicalCodeId = action.CodeId })).Result?.FirstOrDefault();
            }
            else if (action.MedId.HasValue)
            {
                result = (await _medicationFinder.GetByMedId(action.MedId.Value)).Result;
            }

            if (result == null) { return null; }

            // The type is set on the found record before AddMed, so the helper treats the record
            // as in-house whichever lookup produced it.
            result.MedicationType = MedicationType.InHouse;

            // If AddMed returns null, the unchanged encounter is returned instead of null, so
            // Process's own fallback is not needed here.
            return await _medHelper.AddMed(result, latestEncounter, action.Guid) ?? latestEncounter;
        }

        /// <summary>
        /// Outside-pharmacy medications are found only by MedId. A CodeId on the action is ignored.
        /// </summary>
        private async Task<EncounterModel> HandleOutsideMed
        (
            DeferredActionModel action,
            EncounterModel latestEncounter
        )
        {
            if (!action.MedId.HasValue) { return null; }

            MedicationFinderViewModel result = (await _medicationFinder.GetByMedId(action.MedId.Value)).Result;

            if (result == null) { return null; }

            result.MedicationType = MedicationType.OutsidePharmacy;

            return await _medHelper.AddMed(result, latestEncounter, action.Guid) ?? latestEncounter;
        }

        /// <summary>
        /// Local inventory medications are found only by CodeId, taking the first match from the
        /// local inventory search.
        /// </summary>
        private async Task<EncounterModel> HandleLocalInv
        (
            DeferredActionModel action,
            EncounterModel latestEncounter
        )
        {
            if (!action.CodeId.HasValue) { return null; }

            MedicationFinderViewModel result = (await _medicationFinder.FindLocalInventory(new LocalInventorySearchArgsModel() { ClinicalCodeId = action.CodeId })).Result?.FirstOrDefault();

            if (result == null) { return null; }

            result.MedicationType = MedicationType.LocalInventory;

            return await _medHelper.AddMed(result, latestEncounter, action.Guid) ?? latestEncounter;
        }

        /// <summary>
        /// A favorite needs no lookup here: its id goes straight to AddMedFavorite.
        /// </summary>
        private async Task<EncounterModel> HandleFav
        (
            DeferredActionModel action,
            EncounterModel latestEncounter
        )
        {
            if (!action.MedicationFavoriteId.HasValue) { return null; }

            // There is no ?? here, so a null from AddMedFavorite reaches Process, which then keeps
            // the previous encounter.
            return await _medHelper.AddMedFavorite(action.MedicationFavoriteId.Value, latestEncounter, action.Guid);
        }

        /// <summary>
        /// Public lookup used by the four clinical code cases. It returns null when there is no id
        /// or when the repo reports failure, and returns the repo's Result otherwise.
        /// </summary>
        public async Task<ClinicalCodeModel> GetClinicalCode(int? id)
        {
            if (!id.HasValue) { return null; }

            var result = await _clinicalCodeRepo.Get(id.Value);

            return result.Success ? result.Result : null;
        }
    }
}
