/*
 * Applies a list of code-action holders to an encounter and reports which chart note parts need
 * refreshing, which user messages to show, and which actions were deferred. ProcessActions stores
 * the encounter, resets the three shared lists, then runs Process once per action type in a fixed
 * order: every delete first, then diagnosis, procedure and health-resource adds. Each handled
 * holder is removed from the caller's list. Whatever ToAdd code actions remain afterwards are
 * returned as deferred. The handlers read the stored encounter and append to the shared lists.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.BLL.Encounter.CodeAction;
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using System.Collections.Generic;
using System.Linq;


namespace TorsaNia.Common.BLL.Encounter.Forms
{
    public class EncounterCodeActionProcessor
    {
        /// <summary>
        /// Part IDs are added only through AddChartNotePartToRefresh, so each ID appears once, in
        /// the order it was first requested.
        /// </summary>
        private readonly List<string> chartNotePartsToRefresh = new List<string>();        
        /// <summary>
        /// User-facing texts explaining why a delete was refused, filled by CanDeleteCode and
        /// MedDelete.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Cleared at the start of each ProcessActions call, so only deferred actions from that
        /// call are returned.
        /// </summary>
        private readonly List<ICodeAction> deferredActions = new List<ICodeAction>();

        private readonly DiagnosisFactory diagFactory;
        private readonly DravivelUserBLL currentUser;
        private readonly EncounterPatientHealthFactory healthFactory;
        private readonly IPrefMgr prefMgr;
        /// <summary>
        /// Set at the start of each ProcessActions call, and read by every add and delete handler
        /// during that call.
        /// </summary>
        private EncounterBLL encounter;

        public EncounterCodeActionProcessor(DiagnosisFactory diagFactory, [CurrentUser] DravivelUserBLL currentUser, EncounterPatientHealthFactory healthFactory, IPrefMgr prefMgr)
        {
            this.diagFactory = diagFactory;
            this.currentUser = currentUser;
            this.healthFactory = healthFactory;
            this.prefMgr = prefMgr;
        }

        /// <summary>
        /// The caller's list is changed here: holders handled by a Process step are removed. A
        /// ToRemove holder of a type that no step handles stays in the list and is not reported.
        /// </summary>
        public ProcessActionsResult ProcessActions(EncounterBLL curEncounter, IList<ActionHolder> actionsToProcess)
        {
            encounter = curEncounter;
            chartNotePartsToRefresh.Clear();
            messages.Clear();
            deferredActions.Clear();

            // Deletes run before adds. The four medication interfaces share MedDelete. A holder
            // whose action matches several of these types is handled by the first matching step,
            // because that step removes it from the list.
            Process<IMedFavoriteCodeAction>(ActionState.ToRemove, MedDelete, actionsToProcess);
            Process<IOutsideMedCodeAction>(ActionState.ToRemove, MedDelete, actionsToProcess);
            Process<ILocalInvMedCodeAction>(ActionState.ToRemove, MedDelete, actionsToProcess);
            Process<IInHouseMedCodeAction>(ActionState.ToRemove, MedDelete, actionsToProcess);
            Process<IImmunizationCodeAction>(ActionState.ToRemove, ImmDelete, actionsToProcess);
            Process<IRadiologyCodeAction>(ActionState.ToRemove, RadDelete, actionsToProcess);
            Process<ILabCodeAction>(ActionState.ToRemove, LabDelete, actionsToProcess);
            Process<IHealthResourceCodeAction>(ActionState.ToRemove, HealthResourceDelete, actionsToProcess);
            Process<IProcedureCodeAction>(ActionState.ToRemove, ProcDelete, actionsToProcess);
            Process<IDiagnosisCodeAction>(ActionState.ToRemove, DiagDelete, actionsToProcess);

            Process<IDiagnosisCodeAction>(ActionState.ToAdd, DiagAdd, actionsToProcess);
            Process<IProcedureCodeAction>(ActionState.ToAdd, ProcAdd, actionsToProcess);
            Process<IHealthResourceCodeAction>(ActionState.ToAdd, HealthResourceAdd, actionsToProcess);

            // Only ToAdd holders that no add step handled are still in the list here, so they are
            // not duplicated with actions that DiagAdd or ProcAdd already deferred themselves.
            deferredActions.AddRange(actionsToProcess.Where(a => a.Action is ICodeAction && a.State == ActionState.ToAdd).Select(a => a.Action).Cast<ICodeAction>());

            return new ProcessActionsResult
            {
                PartsToUpdate = chartNotePartsToRefresh,
                Notifications = messages,
                DeferredActions = deferredActions
            };
        }

        /// <summary>
        /// Selects holders whose action is a T and whose state matches. It runs the processor on
        /// each one, then removes the holder whether or not the processor made a change.
        /// </summary>
        private void Process<T>(ActionState state, System.Action<T> processor, IList<ActionHolder> actionsToProcess)
        {
            var actionsIToProcess = actionsToProcess.Where(ah => ah.Action is T && ah.State == state);
            if (!actionsIToProcess.Any())
            {
                return;
            }

            // ToList takes a snapshot of the lazy query, so removing holders from actionsToProcess
            // does not disturb the enumeration.
            foreach (var actionToProcess in actionsIToProcess.ToList())
            {
                processor((T)actionToProcess.Action);
                actionsToProcess.Remove(actionToProcess);
            }
        }        

        /// <summary>
        /// Adds a diagnosis built from the action's code. If the encounter rejects it, nothing else
        /// happens. If CanAddDiag refuses, the diagnosis is taken back out and the action is
        /// deferred instead.
        /// </summary>
        private void DiagAdd(IDiagnosisCodeAction action)
        {
            var newDiag = diagFactory.Create(action.CodeBLL, currentUser);

            if (!encounter.AddDiagnosis(newDiag))
            {
                return;
            }

            // EncounterId is set before CanAddDiag, so Validate sees a diagnosis already tied to
            // this encounter.
            newDiag.EncounterId = encounter.EncounterId;

            if (!CanAddDiag(action, newDiag))
            {
                encounter.RemoveDiagnosis(newDiag);

                deferredActions.Add(action);
                return;
            }

            // The Guid links the diagnosis to its action, which lets DiagDelete find it later.
            newDiag.ActionGuid = action.Guid;

            AddChartNotePartToRefresh(ChartElementIds.DiagnosisPartID);
            AddChartNotePartToRefresh(ChartElementIds.DSMIVDiagnosisPartID);
        }

        /// <summary>
        /// A DSM diagnosis passes only when the DSM-IV editor preference is on and Validate
        /// succeeds. Any other diagnosis passes unless CreateProblem is true; a false or null value
        /// lets it through.
        /// </summary>
        private bool CanAddDiag(IDiagnosisCodeAction action, SelveMex.Common.BLL.Encounter.DiagnosisBLL diag)
        {
            if (diag.IsDSM)
            {
                return prefMgr.Clinical.DoNotShowDSMIVDiagnosisEditorUponOrdering && diag.Validate();
            }

            return action.CodeBLL.CreateProblem != true;
        }

        private void DiagDelete(ICodeAction action)
        {
            var toDelete = encounter.AllDiagnoses.FirstOrDefault(d => d.ActionGuid == action.Guid);

            if (toDelete == null)
            {
                return;
            }

            // Both diagnosis parts are refreshed because the removed diagnosis may belong to
            // either list.
            AddChartNotePartToRefresh(ChartElementIds.DiagnosisPartID);
            AddChartNotePartToRefresh(ChartElementIds.DSMIVDiagnosisPartID);

            encounter.RemoveDiagnosis(toDelete);
        }

        private void ProcAdd(IProcedureCodeAction action)
        {
            // The duplicate check compares code IDs, not Guids, so a procedure with the same code
            // already on the encounter blocks the add, whatever its origin.
            if (encounter.AllProcedures.Any(p => p.ClinicalCodeId == action.CodeID))
            {
                return;
            }

            if (action.CodeBLL.IncludeInLocalInventory.GetValueOrDefault())
            {
                deferredActions.Add(action);
            }
            else
            {
                ProcedureBLL newProcedure = null;

                // newProcedure keeps only the result of the final AddProcedure call. For example,
                // with Units 3 there are three calls and the third result is the one checked and
                // tagged. With Units 0 or less the loop does not run, newProcedure stays null and
                // the method returns.
                for (int i = 0; i < action.Units; i++)
                {
                    newProcedure = encounter.AddProcedure(action.CodeBLL, currentUser);
                }

                if (newProcedure == null)
                {
                    return;
                }

                // An ActionGuid that is already set is left as it is.
                if (newProcedure.ActionGuid == null)
                {
                    newProcedure.ActionGuid = action.Guid;
                }
                
                AddChartNotePartToRefresh(ChartElementIds.ProceduresPartID);
            }
        }

        private void ProcDelete(IProcedureCodeAction action)
        {
            var toDelete = encounter.AllProcedures.FirstOrDefault(d => d.ActionGuid == action.Guid);

            if (toDelete == null)
            {
                return;
            }

            if (!CanDeleteCode(toDelete, $"Procedure ({toDelete.Code})"))
            {
                return;
            }

            AddChartNotePartToRefresh(ChartElementIds.ProceduresPartID);

            encounter.RemoveProcedure(toDelete);
        }

        private void HealthResourceAdd(IHealthResourceCodeAction action)
        {
            // Health resources are deduplicated by HealthResourceId, like procedures are by code.
            if (encounter.AllEncounterPatientHealthDocs.Any(p => p.HealthResourceId == action.CodeID))
            {
                return;
            }

            // The factory builds the record for this encounter, but it joins
            // AllEncounterPatientHealthDocs only at the end, after being tagged with the ID and
            // Guid.
            var newHealthResource = healthFactory.Create(encounter);
            newHealthResource.HealthResourceId = action.CodeID;
            newHealthResource.ActionGuid = action.Guid;

            AddChartNotePartToRefresh(ChartElementIds.HealthResourcePartID);

            encounter.AllEncounterPatientHealthDocs.Add(newHealthResource);
        }

        private void HealthResourceDelete(ICodeAction action)
        {
            var toDelete = encounter.AllEncounterPatientHealthDocs.FirstOrDefault(d => d.ActionGuid == action.Guid);

            if (toDelete == null)
            {
                return;
            }

            if (!CanDeleteCode(toDelete, $"Health Resource ({toDelete.Name})"))
            {
                return;
            }

            AddChartNotePartToRefresh(ChartElementIds.HealthResourcePartID);

            encounter.AllEncounterPatientHealthDocs.Remove(toDelete);
        }

        private void MedDelete(ICodeAction action)
        {
            var toDelete = encounter.AllMedications.FirstOrDefault(d => d.ActionGuid == action.Guid);

            if (toDelete == null)
            {
                return;
            }

            if (!CanDeleteCode(toDelete, $"Medication {toDelete.Code}"))
            {
                return;
            }

            // A refusal here adds the result's message and leaves the medication in place.
            var result = toDelete.CheckForDeletion();
            if (!result.CanDelete)
            {
                messages.Add(result.Message);
                return;
            }

            AddChartNotePartToRefresh(ChartElementIds.MedicationsPartID);

            encounter.RemoveMedication(toDelete);
        }

        private void ImmDelete(ICodeAction action)
        {
            var toDelete = encounter.AllImmunizations.FirstOrDefault(d => d.ActionGuid == action.Guid);

            if (toDelete == null)
            {
                return;
            }

            if (!CanDeleteCode(toDelete, $"Immunization {toDelete.Code}"))
            {
                return;
            }

            AddChartNotePartToRefresh(ChartElementIds.ImmunizationsPartID);

            encounter.RemoveImmunization(toDelete);
        }

        private void RadDelete(IRadiologyCodeAction action)
        {
            var toDelete = encounter.AllRadiologyOrders.FirstOrDefault(d => d.ActionGuid == action.Guid);

            if (toDelete == null)
            {
                return;
            }

            if (!CanDeleteCode(toDelete, $"Radiology {toDelete.Code}"))
            {
                return;
            }

            AddChartNotePartToRefresh(ChartElementIds.RadOrdersPartID);

            encounter.RemoveRadiology(toDelete);
        }

        private void LabDelete(ICodeAction action)
        {
            var toDelete = encounter.AllLabs.FirstOrDefault(d => d.ActionGuid == action.Guid);

            if (toDelete == null)
            {
                return;
            }

            if (!CanDeleteCode(toDelete, $"Lab {toDelete.Code}"))
            {
                return;
            }

            AddChartNotePartToRefresh(ChartElementIds.LabsPartID);

            encounter.RemoveLab(toDelete);
        }

        /// <summary>
        /// Returns false and queues a message when the record cannot be deleted. If code is not
        /// IBillable, the ?. yields null, the comparison is false, and the billing check passes.
        /// For example, a billed lab blocks with "Lab X has already been billed...". A
        /// MedicationBLL must also pass its own CheckForDeletion.
        /// </summary>
        private bool CanDeleteCode(SelveMex.Common.BLL.ORMapping.EntityBase code, string label)
        {
            var toDeleteWithBilling = code as SelveMex.Common.BLL.Financial.IBillable;

            if (toDeleteWithBilling?.BillStatus == SelveMex.Common.BLL.BillStatus.BilledCharge)
            {
                messages.Add($"{label} has already been billed.  The Charge needs to be reversed prior to deleting.");
                return false;
            }

            var medication = code as SelveMex.Common.BLL.Medication.MedicationBLL;

            if (medication != null)
            {
                var result = medication.CheckForDeletion();
                if (!result.CanDelete)
                {
                    messages.Add(result.Message);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The Contains check keeps the list free of duplicates, even when several handlers ask for
        /// the same part.
        /// </summary>
        private void AddChartNotePartToRefresh(string partID)
        {
            if(chartNotePartsToRefresh.Contains(partID))
            {
                return;
            }
            chartNotePartsToRefresh.Add(partID);
        }
    }
}
