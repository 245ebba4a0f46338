/*
 * Drives the patient medication workflows by pairing modal dialogs with repository calls. Outside
 * medications are viewed, added, marked none-known or deactivated, and ordered medications are
 * discontinued, renewed, added to an encounter and signed. Each dialog method passes named
 * parameters in a dictionary and returns the model the dialog hands back, with null meaning
 * nothing came back. Repository writes run inside the processing service's ShowAndInvoke. Adding a
 * medication checks local stock first, then builds or receives the model, then opens the
 * medication editor; signing needs identity confirmation and a summary check before the sign call.
 */
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Medication;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.User;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;
using TorsaNia.UI.Pages.Patient.Medication;
using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Code.Data.Medication
{
    public class MedicationHelperSvc
    {
        private IDialogSvc _dialogSvc;
        private readonly IProcessingSvc _procSvc;
        private readonly IMedicationRepo _medRepo;
        private readonly IPatientOutsideMedRepo _outsideMedRepo;
        private readonly IMessageSvc _msgSvc;
        private readonly NavigationManager _navMgr;
        private readonly ILocalInventoryMedCodeRepo _localRepo;
        private readonly IMedSummarySvc _medSummarySvc;
        private readonly IConfirmIdentitySvc _confirmIdentitySvc;

        public MedicationHelperSvc(IDialogSvc dlgSvc,
                                    IProcessingSvc procSvc,
                                    IMedicationRepo medRepo,
                                    IPatientOutsideMedRepo outsideMedRepo,
                                    IMessageSvc msgSvc,
                                    NavigationManager navMgr,
                                    ILocalInventoryMedCodeRepo localRepo,
                                    IMedSummarySvc medSummarySvc,
                                    IConfirmIdentitySvc confirmIdentitySvc)
        {
            _dialogSvc = dlgSvc;
            _procSvc = procSvc;
            _medRepo = medRepo;
            _outsideMedRepo = outsideMedRepo;
            _msgSvc = msgSvc;
            _navMgr = navMgr;
            _localRepo = localRepo;
            _medSummarySvc = medSummarySvc;
            _confirmIdentitySvc = confirmIdentitySvc;
        }
        /// <summary>
        /// Opens the outside-medication manager at extra-large size for the given patient and
        /// passes the dialog's returned model, or null, straight back.
        /// </summary>
        public async Task<PatientOutsideMedicationModel?> DoManageOutsideMeds(int patientId)
        {
            var args = new Dictionary<string, object?>();
            args.Add("PatientId", patientId);
            return await _dialogSvc.ShowDlg<OutsideMedManagerDlg, PatientOutsideMedicationModel>("Manage Patient Outside Medications", args, ModalDlgSizes.XL);
        }
        /// <summary>
        /// Uses the same editor dialog as AddCustom and DoViewOutside; the extra DrugSearchResult
        /// parameter seeds it from a search hit, AddCustom omits it, and DoViewOutside sends
        /// MedicationId instead.
        /// </summary>
        public async Task<PatientOutsideMedicationModel?> AddNewOutsideMed(int patientId, DrugSearchResultModel drugSearchResult)
        {
            var args = new Dictionary<string, object?>();
            args.Add("PatientId", patientId);
            args.Add("DrugSearchResult", drugSearchResult);
            return await _dialogSvc.ShowDlg<OutsideMedEditDlg, PatientOutsideMedicationModel>("Outside Medication Editor", args, ModalDlgSizes.Small);
        }
        public async Task<PatientOutsideMedicationModel?> AddCustom(int patientId)
        {
            var args = new Dictionary<string, object?>();
            args.Add("PatientId", patientId);
            return await _dialogSvc.ShowDlg<OutsideMedEditDlg, PatientOutsideMedicationModel>("Outside Medication Editor", args, ModalDlgSizes.Small);
        }
        /// <summary>
        /// Creates and saves a none-known outside-medication record without any dialog; the saved
        /// model comes from the repository result and is returned through ShowAndInvoke.
        /// </summary>
        public async Task<PatientOutsideMedicationModel?> AddNoKnown(int patientId)
        {
            return await _procSvc.ShowAndInvoke(async () =>
            {
                var model = new PatientOutsideMedicationModel();
                model.InitNoKnown(patientId);
                var repoRes = await _outsideMedRepo.Save(model);
                return repoRes.Result;
            });
        }
        #region Manage Outside Meds
        /// <summary>
        /// The editor dialog returns a whole encounter, so the medication with the requested id is
        /// picked out of its list; the result is null when the dialog returns nothing, the list is
        /// missing, or no entry matches.
        /// </summary>
        public async Task<MedicationModel?> DoViewOrdered(int medId)
        {
            var args = new Dictionary<string, object?>();
            args.Add("Mode", MedControlMode.ProblemList);
            args.Add("MedicationId", medId);
            var encounter = await _dialogSvc.ShowDlg<MedEditorDlg, EncounterModel>("Medication Editor", args, ModalDlgSizes.XL);
            var matched = encounter?.Medications?.FirstOrDefault(m => m.MedicationId == medId);
            return matched;
        }
        public async Task<PatientOutsideMedicationModel?> DoViewOutside(int medId, int patientId)
        {
            var args = new Dictionary<string, object?>();
            args.Add("PatientId", patientId);
            args.Add("MedicationId", medId);
            return await _dialogSvc.ShowDlg<OutsideMedEditDlg, PatientOutsideMedicationModel>("Outside Medication Editor", args, ModalDlgSizes.Small);
        }
        public async Task<bool> DoDiscontinueOrModify(int medId)
        {
            var args = new Dictionary<string, object?>();
            args.Add("MedicationId", medId);
            var res = await _dialogSvc.ShowDlg<DiscontinueReasonEditorDlg, MedDiscontinueModel>("Reason for Discontinuation", args, ModalDlgSizes.Large);
            // Null from the reason dialog means there is nothing to discontinue, so the repository
            // is never called.
            if (res == null)
            {
                return false;
            }
            return await _procSvc.ShowAndInvoke(async () =>
            {
                var repoRes = await _medRepo.Discontinue(res);
                return repoRes.Success;
            });
        }
        public async Task<bool> DoDeactivateOrModify(int medId)
        {
            // The current record is loaded first so its existing reason can prefill the dialog and
            // its RowVersion can go with the deactivation request.
            var currentRes = await _outsideMedRepo.Get(medId);
            var current = currentRes.Result;
            if (current == null)
            {
                return false;
            }
            var reason = await _dialogSvc.ShowReasonDlg("Deactivate Reason", maxLength: 100, text: current.InactiveReason);
            // A cancelled dialog and a blank reason both stop here with false, and nothing is
            // saved.
            if (string.IsNullOrEmpty(reason))
            {
                return false;
            }
            var res = await _procSvc.ShowAndInvoke(async () =>
            {
                // The note-update flag is always sent as false from this path.
                var deactivateArgs = new OutsideMedDeactivateModel()
                {
                    PatientOutsideMedicationId = medId,
                    DeactivateReason = reason,
                    RowVersion = current.RowVersion,
                    UpdateEncounterNote = false
                };
                var repoRes = await _outsideMedRepo.Deactivate(deactivateArgs);
                if (repoRes.Success)
                {
                    _msgSvc.ShowSuccess("Deactivation Reason Saved.");
                }
                return repoRes.Success;
            });
            return res;
        }
        #endregion
        /// <summary>
        /// Builds a fresh medication from an existing one and opens the editor in renewal mode; if
        /// the editor returns an encounter, the app moves to that encounter's view with no forced
        /// reload and no history replace.
        /// </summary>
        public async Task RenewToNewEncounter(int medicationId, int patientId, MedControlMode mode)
        {
            var res = await _medRepo.NewFromMed(medicationId);
            var med = res.Result;
            // A failed lookup or empty result ends the call with no message from this method.
            if (!res.Success || med == null) return;
            // Custom medications are refused with a warning before any dialog opens.
            if (med.Custom == true)
            {
                _msgSvc.ShowWarning("Renewal of custom medications is not yet supported");
                return;
            }
            // The copy is stamped with the target patient before the editor sees it.
            med.PatientId = patientId;
            var args = new Dictionary<string, object?>()
            {
                { "IsRenewal", true },
                { "Mode", mode },
                { "Medication", med }
            };
            var encounter = await _dialogSvc.ShowDlg<MedEditorDlg, EncounterModel>(med.Description, args, ModalDlgSizes.XL);
            if (encounter != null)
            {
                _navMgr.NavigateTo(UrlMgr.PatientWP.Encounters.View(patientId, encounter.EncounterId), false, false);
            }
        }

        public async Task<EncounterModel?> AddMed(MedicationModel med, EncounterModel encounter, string? actionGuid = null, int? dradaraRenewalId = null)
        {
            // MedicationType is read with the null-forgiving operator, so this overload needs a
            // model whose type is set; the stock check runs before the dialog so an out-of-stock
            // local item never opens the editor.
            var ok = await CheckOnHand(med.MedicationType!.Value, med.ClinicalCodeId);
            if (!ok) return null;

            return await ShowMedDialog(med, encounter, actionGuid, dradaraRenewalId);
        }
        public async Task<EncounterModel?> AddMed(MedicationFinderViewModel mfvm, EncounterModel encounter, string? actionGuid = null)
        {
            // When the finder result has no type, the stock check is skipped and CreateMed then
            // rejects it with the unexpected-type message.
            var ok = !mfvm.MedicationType.HasValue || await CheckOnHand(mfvm.MedicationType.Value, mfvm.ClinicalCodeId);
            if (!ok) return null;

            var med = await CreateMed(mfvm, encounter);
            if (med == null) return null;

            return await ShowMedDialog(med, encounter, actionGuid);
        }
        public async Task<EncounterModel?> AddMedFavorite(int medFavId, EncounterModel encounter, string? actionGuid = null, int? dradaraRenewalId = null)
        {
            // EncounterId must be set; the favorite becomes a new medication through the
            // repository before the usual stock check and editor.
            var res = await _procSvc.ShowAndInvoke(async () =>
            {
                return await _medRepo.NewFromFavorite(encounter.EncounterId!.Value,  medFavId);
            });
            // A null from ShowAndInvoke ends here; otherwise a null from AddMed, from missing
            // stock or a cancelled editor, falls back to the encounter passed in, so callers still
            // get that encounter on this path.
            if (res == null) return null;
            return await AddMed(res.Result, encounter, actionGuid) ?? encounter;
        }
        /// <summary>
        /// Every add path ends here: the medication's description becomes the dialog title, and
        /// ActionGuid and DradaraRenewalId are passed even when null.
        /// </summary>
        private async Task<EncounterModel?> ShowMedDialog(MedicationModel med, EncounterModel encounter, string? actionGuid = null, int? dradaraRenewalId = null)
        {
            var args = new Dictionary<string, object?>()
            {
                {"Medication", med},
                {"Encounter", encounter},
                {"ActionGuid", actionGuid},
                {"DradaraRenewalId", dradaraRenewalId},
            };
            return await _dialogSvc.ShowDlg<MedEditorDlg, EncounterModel>(med.Description, args, ModalDlgSizes.XL);
        }
        private async Task<bool> CheckOnHand(MedicationType medType, int? clinicalCodeId)
        {
            // Only local-inventory items that have a clinical code are checked, and every other
            // case passes; for example, a LocalInventory item with code 42 and no unexpired lots
            // shows the info message and returns false.
            if (medType != MedicationType.LocalInventory) return true;
            if (clinicalCodeId == null) return true;

            var onHandRes = await _localRepo.HasLots(clinicalCodeId.Value);
            // A failed repository call blocks the add without a message from this method.
            if (!onHandRes.Success) return false;
            if (!onHandRes.Result.Value)
            {
                _msgSvc.ShowInfo("Medication has no unexpired units.");
                return false;
            }
            return true;
        }
        private async Task<MedicationModel?> CreateMed(MedicationFinderViewModel mfvm, EncounterModel encounter)
        {
            if (mfvm.MedicationType.HasValue && encounter.EncounterId.HasValue)
            {
                // The clinical code takes precedence: when both a ClinicalCodeId and a Medid are
                // set, only NewFromCode is called.
                if (mfvm.ClinicalCodeId.HasValue)
                {
                    var codeRes = await _medRepo.NewFromCode(mfvm.MedicationType.Value, encounter.EncounterId.Value, mfvm.ClinicalCodeId.Value);
                    return codeRes.Success ? codeRes.Result : null;
                }
                if (mfvm.Medid.HasValue)
                {
                    var medRes = await _medRepo.NewFromMedId(mfvm.MedicationType.Value, encounter.EncounterId.Value, mfvm.Medid.Value);
                    return medRes.Success ? medRes.Result : null;
                }
            }
            // Reached when the type or encounter id is missing, or when neither identifier is set;
            // a failed repository call above returns null without this message.
            _msgSvc.ShowInfo("Unexpected Medication Type");
            return null;
        }
        public async Task<bool?> IsControlled(MedicationModel model)
        {
            // Compound-controlled items are checked by the compound's id instead of their own, so
            // CompoundMedid 7 with Medid 3 queries 7.
            int? medId = model.CompoundType == CompoundType.CompoundControlled ? model.CompoundMedid : model.Medid;
            // No id to check counts as not controlled.
            if (medId == null) return false;
            var res = await _medRepo.IsControlled(medId.Value, model.OutsidePharmacyId);
            // Null rather than false means the answer is unknown because the call failed, which
            // gives callers three outcomes.
            if (!res.Success) return null;
            return res.Result!.Value;
        }
        public async Task<(bool, MedicationModel?)> SignMed(MedicationModel model)
        {
            // Order matters: identity confirmation supplies the id the summary check needs, and
            // the summary's ClientNotificationToken goes into the sign request; a cancelled
            // confirmation, a failed summary or a failed sign each return (false, null).
            var id = await _confirmIdentitySvc.ConfirmIdentity();
            if (id == null) return (false, null);
            
            var summary = await _medSummarySvc.CheckSummary(model, id);
            if (!summary.Success) return (false, null);
            
            var args = new SignRequestModel
            {
                MedicationId = model.MedicationId,
                ClientNotificationToken = summary.ClientNotificationToken
            };
            var signRes = await _medRepo.Sign(args);
            if (!signRes.Success) return (false, null);
            
            // A successful call can still report the medication as unsigned; that case gets a
            // warning and (false, null), while a signed result returns the updated medication.
            if (signRes.Result.IsSigned)
            {
                _msgSvc.ShowSuccess("Medication signed successfully.");
                return (true, signRes.Result.Medication);
            }
            _msgSvc.ShowWarning("Medication not signed.  If this continues, please contact support.");
            return (false, null);
        }
    }
}
