/*
 * Works a task that asks for a medication renewal, through a dialog or by direct actions.
 * ProcessRenewal loads the renewal and the provider list, then either closes the task at once when
 * the renewal is already finished or opens an editor dialog. Approve, Replace and Deny each first
 * ask the repository whether the renewal may still be processed. Approve and Replace then reuse
 * the renewal's encounter or create one before adding a medication, and Deny posts a denial
 * instead. Each of the three marks the task complete through the task service only after its own
 * save succeeds.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Code.Data.Medication.DradaRa;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Code.User;
using TorsaNia.UI.Pages.Patient.Encounter.Coding;
using TorsaNia.UI.Pages.Patient.Medication.Dur;
using TorsaNia.UI.Pages.Patient.Medication.DradaRa;

namespace TorsaNia.UI.Code.Medication.DradaRa
{
    public class DradaRaRenewalSvc : IDradaRaRenewalSvc
    {
        /// <summary>
        /// All collaborators are set once by the constructor and are not reassigned anywhere in
        /// this class.
        /// </summary>
        private IDradaRaRenewalRepo _renewalRepo;
        private IProcessingSvc _processingSvc;
        private IDialogSvc _dialogSvc;
        private ICachedLookupRepo _lookupRepo;
        private ICachedPrefRepo _prefRepo;
        private Data.Encounter.Medications.IMedicationRepo _medRepo;
        private IEncountersSvc _encountersSvc;
        private Data.Encounter.IEncounterRepo _encounterRepo;
        private Data.Medication.Dur.IDurRepo _durRepo;
        private IMessageSvc _msgSvc;
        private IMedSummarySvc _medSummarySvc;
        private IConfirmIdentitySvc _confirmIdentitySvc;
        private TaskSvc _taskSvc;
        private MedicationHelperSvc _medicationHelperSvc;
        public DradaRaRenewalSvc (IDradaRaRenewalRepo renRepo, IProcessingSvc procSvc, IDialogSvc dlgSvc, ICachedLookupRepo lookupRepo, ICachedPrefRepo prefRepo, Data.Encounter.Medications.IMedicationRepo medRepo, IEncountersSvc encountersSvc, Data.Encounter.IEncounterRepo encounterRepo, Data.Medication.Dur.IDurRepo durRepo, IMessageSvc msgSvc, IMedSummarySvc medSummarySvc, IConfirmIdentitySvc confirmIdentitySvc, TaskSvc taskSvc, MedicationHelperSvc medicationHelperSvc)
        { _renewalRepo = renRepo;
            _processingSvc = procSvc;
            _dialogSvc = dlgSvc;
            _lookupRepo = lookupRepo;
            _prefRepo = prefRepo;
            _medRepo = medRepo;
            _encountersSvc = encountersSvc;
            _encounterRepo = encounterRepo;
            _durRepo = durRepo;
            _msgSvc = msgSvc;
            _medSummarySvc = medSummarySvc;
            _confirmIdentitySvc = confirmIdentitySvc;
            _taskSvc = taskSvc;
            _medicationHelperSvc = medicationHelperSvc; }
        /// <summary>
        /// Returns false when the renewal could not be loaded, true when the task was closed
        /// directly, and otherwise whatever the editor dialog returns.
        /// </summary>
        public async Task<bool> ProcessRenewal(TaskModel task)
        {
            DradaRaRenewalModel renewal = null;
            LookupResult providers = null;
            // Both lookups run inside the processing service's callback and write to the outer
            // variables, so they are read only after the awaited call has returned.
            await _processingSvc.ShowAndInvoke(async () =>
            {
                // The renewal is fetched by the task's id, so the task must carry a TaskId or
                // Value throws; a failed fetch simply leaves renewal null.
                var res = await _renewalRepo.Get(task.TaskId.Value);
                if (res.Success)
                    renewal = res.Result;
                // The provider result is taken without checking Success and passed on as is.
                var provRes = await _lookupRepo.Get(LookupArg.Make(LookupName.Provider));
                providers = provRes.Result;
            });
            // With no renewal the task is left untouched.
            if (renewal == null)
                return false;
            // A renewal whose medication was already created, or which was denied, has nothing
            // left to edit, so only the task is completed.
            if (renewal.LastCompletedStep == DradaraRenewalStep.MedCreated ||
                renewal.Status == DradaraRenewalStatus.Denied)
            {
                await CompleteTask(task);
                return true;
            }
            // The editor receives the renewal, the provider lookup and the task under these keys.
            var args = new Dictionary<string, object>
            {
                { "Renewal", renewal },
                { "Providers", providers },
                { "Task", task }
            };
            return await _dialogSvc.ShowDlg<DradaRaRenewalDlg, bool>("Dradara Renewal Editor", args, ModalDlgSizes.Large);
        }

        /// <summary>
        /// Steps run in a fixed order and any failure or cancellation returns false before the
        /// medication is posted, leaving the task open.
        /// </summary>
        public async Task<bool> Approve(ApproveArgs args)
        {
            if (!await CanProcess(args))
                return false;
            EncounterModel enc;
            // Without an encounter a new one is created for the patient and task with Approved
            // status, which requires PatientId to be set.
            if (!args.Renewal.EncounterId.HasValue)
            {
                enc = await _encountersSvc.NewDradaRaRenewalEncounter(args.Renewal.PatientId.Value, args.Task.TaskId.Value, DradaraRenewalStatus.Approved);
            }
            else
            {
                var encRes = await _encounterRepo.Get(args.Renewal.EncounterId.Value);
                enc = encRes.Result;
            }
            // A null encounter, whether newly created or fetched, stops the approval here.
            if (enc == null)
                return false;
            var ssApprove = new DradaRaApprovedModel
            {
                DradaRaRenewalId = args.Renewal.DradaraRenewalId,
                Refills = args.Refills,
                PriorAuth = args.PriorAuth,
                SupervisingProviderId = args.SupervisingProviderId,
                Note = args.Note
            };
            // The approval values are sent to the repository, which returns the medication built
            // from them.
            var medRes = await _medRepo.NewFromDradaraApprovedRenewal(ssApprove);
            if (!medRes.Success)
                return false;
            var med = medRes.Result;
            // Drug utilization review is run against that new medication before anything is saved.
            var durRes = await _durRepo.GetMedicationDur(medRes.Result);
            if (!durRes.Success)
                return false;
            DurDlgResult durDlgRes = null;
            // The acknowledgement dialog is shown only when the review requires confirmation;
            // closing it without a result cancels the approval.
            if (durRes.Result.RequiresConfirmation)
            {
                var durArgs = new Dictionary<string, object>
                {
                    { "DurReview", durRes.Result }
                };
                durDlgRes = await _dialogSvc.ShowDlg<TorsaNia.UI.Pages.Patient.Medication.Dur.DurDlg, DurDlgResult>("Drug Utilization Review Acknowledgement", durArgs, ModalDlgSizes.Large);
                if (durDlgRes == null)
                {
                    return false;
                }
            }
            // durDlgRes stays null when no confirmation was needed, so the builder leaves the
            // override reason empty.
            var addMedMod = BuildApproveMedModel(args, med, enc, durDlgRes, durRes.Result);
            // Stops if the user declines to confirm identity.
            if (!await SetCredentialIfNeeded(addMedMod))
                return false;
            // The summary check must succeed before the medication is posted.
            var sumRes = await _medSummarySvc.CheckSummary(addMedMod);
            if (!sumRes.Success)
                return false;

            // The success message and task completion happen only after the post succeeds.
            var postRes = await _medRepo.Post(addMedMod);
            if (postRes.Success)
                _msgSvc.ShowSuccess("Medication Renewed.", "Success");
            else
                return false;
            await CompleteTask(args.Task);
            return true;
        }

        public async Task<bool> Replace(ReplaceArgs args)
        {
            if (!await CanProcess(args))
                return false;
            EncounterModel enc;
            // The replace note is recorded on a newly created encounter with Replaced status.
            if (!args.Renewal.EncounterId.HasValue)
                enc = await _encountersSvc.NewDradaRaRenewalEncounter(args.Renewal.PatientId.Value, args.Task.TaskId.Value, DradaraRenewalStatus.Replaced, args.ReplaceNote);
            else
                enc = (await _encounterRepo.Get(args.Renewal.EncounterId.Value)).Result;
            if (enc == null)
                return false;

            // The finder is limited to favorites and outside pharmacy, opens on outside pharmacy,
            // and is scoped to the encounter's division.
            var dlgArgs = new Dictionary<string, object>()
                {
                    {"DivisionId", enc.DivisionId },
                    {"DefaultSearch", MedFinderSearchType.OutsidePharmacy },
                    {"AvailableFinders", new List<MedFinderSearchType>(){ MedFinderSearchType.Favorites, MedFinderSearchType.OutsidePharmacy} }
                };
            var medSearchRes = await _dialogSvc.ShowDlg<MedSearchDlg, MedSearchResult>("Medication Finder", dlgArgs, ModalDlgSizes.Large);
            // A null result means the finder was closed without a choice.
            if (medSearchRes == null)
                return false;

            // The pick is either a medication or a favorite; the null-conditional leaves the other
            // id null.
            var ssRep = new DradaRaReplacedModel()
            {
                DradaRaRenewalId = args.Renewal.DradaraRenewalId,
                Medid = medSearchRes.Medication?.Medid,
                MedicationFavoriteId = medSearchRes.Favorite?.MedicationFavoriteId
            };
            var addRes = await _medRepo.NewFromDradaraReplacedRenewal(ssRep);
            if(!addRes.Success)
                return false;

            // The helper adds the medication to the encounter, passing the renewal id so the
            // addition is tied to this renewal.
            var updatedEnc = await _medicationHelperSvc.AddMed(addRes.Result, enc, null, args.Renewal.DradaraRenewalId);
            // A null encounter means the medication was not added, so the task stays open.
            if(updatedEnc == null)
                return false;
            await CompleteTask(args.Task);
            return true;
        }

        public async Task<bool> Deny(DenyArgs args)
        {
            if (!await CanProcess(args))
                return false;
            // Denial carries the reason and the free-text note from the arguments.
            var denialModel = new DenyModel()
            {
                DradaraRenewalId = args.Renewal.DradaraRenewalId,
                DenialReasonVTwo = args.DenialReason,
                DenialNote = args.DenialNote
            };
            var res = await _renewalRepo.Deny(denialModel);
            if (res.Success)
            {
                _msgSvc.ShowSuccess("Renewal Denied.", "Success");
                await CompleteTask(args.Task);
            }
            // The repository's outcome is returned whether or not the denial succeeded.
            return res.Success;
        }

        /// <summary>
        /// Returns true without prompting when the preference turns the password off for
        /// non-controlled substances; otherwise a null credential from the prompt counts as
        /// cancellation.
        /// </summary>
        private async Task<bool> SetCredentialIfNeeded(AddMedModel amm)
        {
            var prefRes = await ((IPrefRepo)_prefRepo).Get(PrefName.NoPasswordOnNonControlledSubstances, null);
            // The preference result is read without checking Success.
            if (prefRes.Result.GetBoolPref(PrefName.NoPasswordOnNonControlledSubstances))
                return true;
            string creds = await _confirmIdentitySvc.ConfirmIdentity();
            if (creds == null)
                return false;

            // The confirmed credential travels with the medication post.
            amm.Credential = creds;
            return true;
        }

        /// <summary>
        /// The status is set before processing so the task service receives the task already marked
        /// complete.
        /// </summary>
        private async Task CompleteTask(TaskModel task)
        {
            task.Status = Data.TaskStatus.Complete;
            await _taskSvc.Process(task);
        }

        /// <summary>
        /// Encounter note id and row version come from the encounter, while PRN and
        /// dispense-as-written are copied from the new medication.
        /// </summary>
        private AddMedModel BuildApproveMedModel(ApproveArgs args, MedicationModel med, EncounterModel enc, DurDlgResult durDlgRes, DrugUtilizationReviewModel durReview)
        {
            return new AddMedModel()
            {
                EncounterNoteId = enc.EncounterNoteId,
                EncounterNoteRowVersion = enc.EncounterNoteRowVersion,
                DURContents = durReview?.DurContents,
                DURConfirmationReason = durDlgRes?.OverrideReason,
                Medication = med,
                Prn = med.Prn,
                DispenseAsWritten = med.DispenseAsWritten,
                DradaraRenewalId = args.Renewal.DradaraRenewalId
            };
        }

        /// <summary>
        /// True only for a successful call whose value is true; a failed call gives false, and the
        /// renewal id must be set.
        /// </summary>
        private async Task<bool> CanProcess(RenewalArgsBase args)
        {
            var canRes = await _renewalRepo.CanProcess(args.Renewal.DradaraRenewalId.Value);
            return canRes.Success && canRes.Result.Value == true;
        }
    }
}
