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
    /// <summary>
    /// Opens the medication dialogs and wraps the repository calls behind them, returning null or
    /// false when the user cancels or a call fails.
    /// </summary>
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
        public async Task<PatientOutsideMedicationModel?> DoManageOutsideMeds(int patientId)
        {
            var args = new Dictionary<string, object?>();
            args.Add("PatientId", patientId);
            var res = await _dialogSvc.ShowDlg<OutsideMedManagerDlg, PatientOutsideMedicationModel>("Manage Patient Outside Medications", args, ModalDlgSizes.XL);
            return res;
        }
        public async Task<PatientOutsideMedicationModel?> AddNewOutsideMed(int patientId, DrugSearchResultModel drugSearchResult)
        {
            var args = new Dictionary<string, object?>();
            args.Add("PatientId", patientId);
            args.Add("DrugSearchResult", drugSearchResult);
            var res = await _dialogSvc.ShowDlg<OutsideMedEditDlg, PatientOutsideMedicationModel>("Outside Medication Editor", args, ModalDlgSizes.Small);
            return res;
        }
        public async Task<PatientOutsideMedicationModel?> AddCustom(int patientId)
        {
            var args = new Dictionary<string, object?>();
            args.Add("PatientId", patientId);
            var res = await _dialogSvc.ShowDlg<OutsideMedEditDlg, PatientOutsideMedicationModel>("Outside Medication Editor", args, ModalDlgSizes.Small);
            return res;
        }
        /// <summary>
        /// Saves the "no known medications" entry straight away, with no dialog, under the
        /// processing indicator.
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
        public async Task<MedicationModel?> DoViewOrdered(int medId)
        {
            var args = new Dictionary<string, object?>();
            args.Add("Mode", MedControlMode.ProblemList);
            args.Add("MedicationId", medId);
            var encounter = await _dialogSvc.ShowDlg<MedEditorDlg, EncounterModel>("Medication Editor", args, ModalDlgSizes.XL);
            // Pulls the viewed medication out of the encounter that the editor returns; null if
            // the dialog was cancelled or the medication is no longer listed.
            var matched = encounter?.Medications?.FirstOrDefault(m => m.Medid == medId);
            return matched;
        }
        public async Task<PatientOutsideMedicationModel?> DoViewOutside(int medId, int patientId)
        {
            var args = new Dictionary<string, object?>();
            args.Add("PatientId", patientId);
            args.Add("MedicationId", medId);
            var res = await _dialogSvc.ShowDlg<OutsideMedEditDlg, PatientOutsideMedicationModel>("Outside Medication Editor", args, ModalDlgSizes.Small);
            return res;
        }
        public async Task<bool> DoDiscontinueOrModify(int medId)
        {
            var args = new Dictionary<string, object?>();
            args.Add("MedicationId", medId);
            var res = await _dialogSvc.ShowDlg<DiscontinueReasonEditorDlg, MedDiscontinueModel>("Reason for Discontinuation", args, ModalDlgSizes.Large);
            // A null result means the reason dialog was cancelled, so nothing is sent to the
            // server.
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
            // its RowVersion can go with the update.
            var currentRes = await _outsideMedRepo.Get(medId);
            var current = currentRes.Result;
            if (current == null)
            {
                return false;
            }
            var reason = await _dialogSvc.ShowReasonDlg("Deactivate Reason", maxInputLength: 100, txtValue: current.InactiveReason);
            // An empty or cancelled reason aborts the deactivation; a reason is required.
            if (string.IsNullOrEmpty(reason))
            {
                return false;
            }
            var res = await _procSvc.ShowAndInvoke(async () =>
            {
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
        public async Task RenewToNewEncounter(int medicationId, int patientId, MedControlMode mode)
        {
            var res = await _medRepo.NewFromMed(medicationId);
            var med = res.Result;
            // Custom medications stop here with a warning, before any dialog opens.
            if (med.Custom == true)
            {
                _msgSvc.ShowWarning("Renewal of custom medications is not yet supported");
                return;
            }
            // The copied medication is tied to the given patient before it goes into the editor.
            med.PatientId = patientId;
            var args = new Dictionary<string, object?>()
            {
                { "IsRenewal", true },
                { "Mode", mode },
                { "Medication", med }
            };
            var encounter = await _dialogSvc.ShowDlg<MedEditorDlg, EncounterModel>(med.Description, args, ModalDlgSizes.XL);
            // Only a saved encounter leads to navigation; a cancelled dialog stays on the current
            // page.
            if (encounter != null)
            {
                _navMgr.NavigateTo(UrlMgr.PatientWP.Encounters.View(patientId, encounter.EncounterId), false, false);
            }
        }

        public async Task<EncounterModel?> AddMed(MedicationModel med, EncounterModel encounter, string? actionGuid = null, int? dradaraRenewalId = null)
        {
            // Stock is checked before the editor opens, so a local-inventory drug with no usable
            // lots never reaches the dialog.
            var ok = await CheckOnHand(med.MedicationType!.Value, med.ClinicalCodeId);
            if (!ok) return null;

            return await ShowMedDialog(med, encounter, actionGuid, dradaraRenewalId);
        }
        public async Task<EncounterModel?> AddMed(MedicationFinderViewModel mfvm, EncounterModel encounter, string? actionGuid = null)
        {
            var ok = await CheckOnHand(mfvm.MedicationType!.Value, mfvm.ClinicalCodeId);
            if (!ok) return null;

            // The finder's selection has to become a server-built medication first; if that fails,
            // nothing is shown.
            var med = await CreateMed(mfvm, encounter);
            if (med == null) return null;

            return await ShowMedDialog(med, encounter, actionGuid);
        }
        public async Task<EncounterModel?> AddMedFavorite(int medFavId, EncounterModel encounter, string? actionGuid = null, int? dradaraRenewalId = null)
        {
            var res = await _procSvc.ShowAndInvoke(async () =>
            {
                // Needs an encounter that is already saved, because the favorite is expanded
                // against its EncounterId.
                return await _medRepo.NewFromFavorite(encounter.EncounterId!.Value,  medFavId);
            });
            if (res == null) return null;
            // The renewal id is not passed on here. If the editor is cancelled, the unchanged
            // encounter comes back instead of null.
            return await AddMed(res.Result, encounter, actionGuid) ?? encounter;
        }
        private async Task<EncounterModel?> ShowMedDialog(MedicationModel med, EncounterModel encounter, string? actionGuid = null, int? dradaraRenewalId = null)
        {
            var args = new Dictionary<string, object?>()
            {
                {"Medication", med},
                {"Encounter", encounter},
                {"ActionGuid", actionGuid},
                {"DradaraRenewalId", dradaraRenewalId},
            };
            var enc = await _dialogSvc.ShowDlg<MedEditorDlg, EncounterModel>(med.Description, args, ModalDlgSizes.XL);
            return enc;
        }
        /// <summary>
        /// True means the medication may be added. Only local-inventory drugs with a clinical code
        /// are checked; every other kind passes.
        /// </summary>
        private async Task<bool> CheckOnHand(MedicationType medType, int? clinicalCodeId)
        {
            if (medType != MedicationType.LocalInventory) return true;
            if (clinicalCodeId == null) return true;

            var onHandRes = await _localRepo.HasLots(clinicalCodeId.Value);
            // If the lookup fails, the add is blocked rather than allowed.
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
            // Tries the clinical code first and the medication id second. Without a type and a
            // saved encounter, or without either id, the info message is shown.
            if (mfvm.MedicationType.HasValue && encounter.EncounterId.HasValue)
            {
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
            _msgSvc.ShowInfo("Unexpected Medication Type");
            return null;
        }
        /// <summary>
        /// Returns null when the lookup fails, so callers can tell "unknown" apart from "not
        /// controlled".
        /// </summary>
        public async Task<bool?> IsControlled(MedicationModel model)
        {
            // For a controlled compound, the compound's id is what gets checked, not the base
            // drug's id.
            int? medId = model.CompoundType == CompoundType.CompoundControlled ? model.CompoundMedid : model.Medid;
            if (medId == null) return false;
            var res = await _medRepo.IsControlled(medId.Value, model.OutsidePharmacyId);
            if (!res.Success) return null;
            return res.Result!.Value;
        }
        /// <summary>
        /// Steps must run in this order: confirm identity, check the summary, then sign. The
        /// summary's notification token goes into the sign request.
        /// </summary>
        public async Task<(bool, MedicationModel?)> SignMed(MedicationModel model)
        {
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
            
            // The call can succeed without the medication being signed, so IsSigned is checked on
            // its own.
            if (signRes.Result.IsSigned)
            {
                _msgSvc.ShowSuccess("Medication signed successfully.");
                return (true, signRes.Result.Medication);
            }
            _msgSvc.ShowWarning("Medication not signed.  If this continues, please contact support.");
            return (false, null);
        }
    }

    public class MedicationViewCodeFolderModel : MedicationViewCodeFolderModelBase
    {
        /// <summary>
        /// Reading this throws when DefaultToOpen is null.
        /// </summary>
        public bool IsOpen { get => DefaultToOpen!.Value; set => DefaultToOpen = value; }
    }

    public class MedicationViewCodeFolderSearchArgsModel : MedicationViewCodeFolderSearchArgsModelBase
    {
        /// <summary>
        /// Builds a cache key from the medication type plus the sorted division ids, so the same
        /// set in any order gives the same key.
        /// </summary>
        public string Key
        {
            get
            {
                System.Text.StringBuilder sb = new();
                sb.Append($"medcode_{this.MedicationType}");
                this.DivisionIds.OrderBy(d => d).ForEach(d => sb.Append(d));
                return sb.ToString();
            }
        }
    }
    public class MedicationViewModel : MedicationViewModelBase
    {
        /// <summary>
        /// Appends 1 for an outside medication or 0 for an ordered one to the id, so both kinds can
        /// share one key space. For example, id 42 gives 421 or 420. Large ids can overflow
        /// int.Parse.
        /// </summary>
        public int UniqueIdentifier { get => int.Parse($"{MedicationId}{(IsOutsideMed ? 1 : 0)}"); }
        public bool IsOutsideMed { get => OutsideMedicationType.HasValue; }
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication Type", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Medication Type")]
        public string? MedicationTypeDesc { get => MedicationType.GetEnumDescription(); }
    }

    public class MedicationViewRepo : RepoBase, IMedicationViewRepo
    {
        private readonly RepoUtil repoUtil;

        public MedicationViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "MedicationView";
        }
        public Task<RepoServiceResult<List<MedicationViewModel>>> Get(MedicationViewSearchArgsModel argsModelModel)
        {
            string endpoint = ServiceEndpoint ?? "";
            return repoUtil.Get<List<MedicationViewModel>, MedicationViewSearchArgsModel>(endpoint, argsModelModel);
        }

    }

    public class MedicationViewSearchArgsModel : MedicationViewSearchArgsModelBase
    {
    }

    public class MobileAuthCreateModel : MobileAuthCreateModelBase
    {
    }

    public class MobileAuthDeviceModel : MobileAuthDeviceModelBase
    {
    }

    public class MobileAuthSetupModel : MobileAuthSetupModelBase
    {
    }

    public class MobileAuthSetupRepo : RepoBase, IMobileAuthSetupRepo
    {
        private readonly RepoUtil repoUtil;

        public MobileAuthSetupRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "mobileauthsetup";
        }
        public Task<RepoServiceResult<MobileAuthSetupModel>> Get()
        {
            string endpoint = ServiceEndpoint ?? "";
            return repoUtil.Get<MobileAuthSetupModel>(endpoint);
        }
        public Task<RepoServiceResult<MobileAuthSetupModel>> Validate(string userName)
        {
            var endpoint = ServiceEndpoint + "/validate";
            var args = new { userName };
            return repoUtil.Get<MobileAuthSetupModel, object>(endpoint, args);
        }
        public Task<RepoServiceResult<SingleValueResponse<string>>> StartVerify(MobileAuthStartVerifyModel model)
        {
            var endpoint = ServiceEndpoint + "/verify/start";
            return repoUtil.Post<SingleValueResponse<string>, MobileAuthStartVerifyModel>(model, endpoint);
        }
        public Task<RepoServiceResult<MobileAuthVerifyChallengeModel>> Verify(string token)
        {
            var endpoint = ServiceEndpoint + "/verify/" + token;
            return repoUtil.Get<MobileAuthVerifyChallengeModel>(endpoint);
        }
        public Task<RepoServiceResult<MobileAuthVerifyChallengeModel>> Post(MobileAuthCreateModel model)
        {
            var endpoint = ServiceEndpoint ?? "";
            return repoUtil.Post<MobileAuthVerifyChallengeModel, MobileAuthCreateModel>(model, endpoint);
        }
        public Task<RepoServiceResult<MobileAuthSetupModel>> Put(MobileAuthSetupUpdateModel mobileAuthSetupUpdateModel)
        {
            var endpoint = ServiceEndpoint ?? "";
            return repoUtil.Put<MobileAuthSetupModel, MobileAuthSetupUpdateModel>(mobileAuthSetupUpdateModel, endpoint);
        }
    }

    public class MobileAuthSetupUpdateModel : MobileAuthSetupUpdateModelBase
    {
    }

    public class MobileAuthStartVerifyModel : MobileAuthStartVerifyModelBase
    {
    }

    public class MobileAuthVerifyChallengeModel : MobileAuthVerifyChallengeModelBase
    {
    }

    public class OutsideMedDeactivateModel : OutsideMedDeactivateModelBase
    {
    }

    public class PatientOutsideMedicationModel : PatientOutsideMedicationModelBase, IProblemEditorModelBase
    {
        public int? Id { get => PatientOutsideMedicationId; }
        public ProblemListFolderType FolderType { get => Active == true ? ProblemListFolderType.CurrentMeds : ProblemListFolderType.InactiveMeds; }
        public void Init(DrugSearchResultModel r, in int patientId)
        {
            Restricted = false;
            PatientId = patientId;
            Description = r.Description;
            Mnid = r.MnId;
            Rdfmid = r.RdfmId;
            Medid = r.MedId;
            // Any other drug type keeps the current OutsideMedicationType.
            OutsideMedicationType = r.Type switch
            {
                FDBDrugType.DispensableDrug => OutsideMedicationType.NameFormAndStrength,
                FDBDrugType.DrugName => OutsideMedicationType.NameOnly,
                FDBDrugType.RoutedDoseFormDrug => OutsideMedicationType.NameAndForm,
                _ => OutsideMedicationType,
            };
            Active = true;
        }
        public void InitNoKnown(int patientId)
        {
            OutsideMedicationType = OutsideMedicationType.NoKnownMedications;
            PatientId = patientId;
            Description = "No Known Medications";
            Restricted = false;
            Active = true;
        }
        public void InitCustom(int patientId)
        {
            OutsideMedicationType = OutsideMedicationType.Custom;
            Active = true;
            PatientId = patientId;
            Restricted = false;

        }
    }

    public class PatientOutsideMedicationSearchArgsModel : PatientOutsideMedicationSearchArgsModelBase
    {
    }

    public class PatientOutsideMedRepo : PagedEntityRepoBase<PatientOutsideMedicationModel, PatientOutsideMedicationSearchArgsModel>, IPatientOutsideMedRepo
    {
        public PatientOutsideMedRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "PatientOutsideMedication";
        }
        public Task<RepoServiceResult<EncounterModel>> SaveToEncounter(PatientOutsideMedicationModel entity)
        {
            string urlPath = ServiceEndpoint + "/encounter";
            // A positive UniqueNumber means the record already exists, so it is updated with PUT;
            // otherwise it is created with POST.
            if (entity.UniqueNumber > 0)
            {
                return repoUtil.Put<EncounterModel, PatientOutsideMedicationModel>(entity, urlPath);
            }
            else
            {
                return repoUtil.Post<EncounterModel, PatientOutsideMedicationModel>(entity, urlPath);
            }
        }
        public Task<RepoServiceResult<PatientOutsideMedicationModel>> Deactivate(OutsideMedDeactivateModel args)
        {
            var endpoint = ServiceEndpoint + "/deactivate";
            return repoUtil.Put<PatientOutsideMedicationModel, OutsideMedDeactivateModel>(args, endpoint);
        }
        /// <summary>
        /// Uses the same endpoint as Deactivate but reads the response as the updated encounter.
        /// </summary>
        public Task<RepoServiceResult<EncounterModel>> DeactivateFromEncounter(OutsideMedDeactivateModel args)
        {
            var endpoint = ServiceEndpoint + "/deactivate";
            return repoUtil.Put<EncounterModel, OutsideMedDeactivateModel>(args, endpoint);
        }
    }

    public class QuantityUnitCrossReferenceSvc
    {
        private readonly ICachedLookupRepo lookupRepo;

        public QuantityUnitCrossReferenceSvc(ICachedLookupRepo lookupRepo)
        {
            this.lookupRepo = lookupRepo;
        }
        public async Task<LookupResult> GetNames()
        {
            var res = await lookupRepo.Get(LookupArg.Make(LookupName.QuantityUnitCrossReference));
            return res.Result;
        }
        public string UnspecifiedName { get => "Unspecified"; }
        /// <summary>
        /// The code that goes with the Unspecified unit name.
        /// </summary>
        public string UnspecifiedCode { get => "C38046"; }
    }

    public class SigModel : SigModelBase
    {
    }

    public class SigRepo : RepoBase, ISigRepo
    {
        private readonly RepoUtil repoUtil;

        public SigRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "sig";
        }
        public Task<RepoServiceResult<List<SigModel>>> Get(int medId)
        {
            return repoUtil.Get<List<SigModel>>($"{ServiceEndpoint}/{medId}");
        }
    }
}
