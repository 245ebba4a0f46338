/*
 * Defines the medication-side models and the repositories that move them to and from service
 * endpoints. Most models only inherit their generated bases; a few add derived members such as a
 * string key, a combined identifier or a folder choice. Each repository sets ServiceEndpoint in
 * its constructor, builds call paths from it, and hands the request to RepoUtil's Get, Post or
 * Put. PatientOutsideMedicationModel offers Init methods that fill a new record from a drug search
 * hit, a no-known-medications entry or a blank custom entry.
 */
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Problem;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Medication
{
    public class MedicationViewCodeFolderModel : MedicationViewCodeFolderModelBase
    {
        /// <summary>
        /// Reading requires DefaultToOpen to hold a value; when it is null, .Value throws
        /// InvalidOperationException. Writing stores the bool straight into DefaultToOpen.
        /// </summary>
        public bool IsOpen { get => DefaultToOpen!.Value; set => DefaultToOpen = value; }
    }

    public class MedicationViewCodeFolderSearchArgsModel : MedicationViewCodeFolderSearchArgsModelBase
    {
        /// <summary>
        /// Builds a string key from the medication type and the sorted division ids, each id
        /// followed by a comma. Because of the sort, the order ids were added does not matter:
        /// DivisionIds [7, 2] and [2, 7] both end in "2,7,". Duplicates are kept, so [2, 2] ends in
        /// "2,2,".
        /// </summary>
        public string Key
        {
            get
            {
                System.Text.StringBuilder sb = new();
                sb.Append($"medcode_{this.MedicationType}");
                this.DivisionIds.OrderBy(d => d).ForEach(d => sb.Append(d).Append(','));
                return sb.ToString();
            }
        }
    }
    public class MedicationViewModel : MedicationViewModelBase
    {
        /// <summary>
        /// Appends 1 for an outside medication, or 0 otherwise, to the id's digits and parses the
        /// result. MedicationId 42 gives 421 when outside and 420 otherwise. An id of 214748365 or
        /// more makes the joined text exceed int.MaxValue, and int.Parse then throws
        /// OverflowException.
        /// </summary>
        public int UniqueIdentifier { get => int.Parse($"{MedicationId}{(IsOutsideMed ? 1 : 0)}"); }
        /// <summary>
        /// A medication counts as outside whenever OutsideMedicationType has any value, whichever
        /// value it is.
        /// </summary>
        public bool IsOutsideMed { get => OutsideMedicationType.HasValue; }
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication Type", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Medication Type")]
        public string? MedicationTypeDesc { get => MedicationType.GetEnumDescription(); }
    }

    /// <summary>
    /// Thin repository over the MedicationView endpoint. Get forwards the search args unchanged to
    /// RepoUtil.
    /// </summary>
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
            // Falls back to an empty path if ServiceEndpoint is null.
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

    /// <summary>
    /// All calls share the mobileauthsetup base path. Get, Post and Put use it bare, while
    /// Validate, StartVerify and Verify append sub-paths to it.
    /// </summary>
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
            // An anonymous object with one member, userName, handed to RepoUtil as the argument
            // object for the GET.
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
            // The token becomes the final path segment. With token "abc" the path is
            // mobileauthsetup/verify/abc.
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
        /// <summary>
        /// Only Active == true selects CurrentMeds. False and null both land in InactiveMeds.
        /// </summary>
        public ProblemListFolderType FolderType { get => Active == true ? ProblemListFolderType.CurrentMeds : ProblemListFolderType.InactiveMeds; }
        /// <summary>
        /// Fills a new record from a drug search hit: copies the description and the MnId, RdfmId
        /// and MedId values, then marks the record active and unrestricted. The in modifier passes
        /// patientId read-only by reference.
        /// </summary>
        public void Init(DrugSearchResultModel r, in int patientId)
        {
            Restricted = false;
            PatientId = patientId;
            Description = r.Description;
            Mnid = r.MnId;
            Rdfmid = r.RdfmId;
            Medid = r.MedId;
            // Dispensable drugs map to NameFormAndStrength, drug names to NameOnly and routed dose
            // forms to NameAndForm. The discard arm keeps whatever OutsideMedicationType already
            // held.
            OutsideMedicationType = r.Type switch
            {
                FDBDrugType.DispensableDrug => Data.OutsideMedicationType.NameFormAndStrength,
                FDBDrugType.DrugName => Data.OutsideMedicationType.NameOnly,
                FDBDrugType.RoutedDoseFormDrug => Data.OutsideMedicationType.NameAndForm,
                _ => OutsideMedicationType,
            };
            Active = true;
        }
        public void InitNoKnown(int patientId)
        {
            OutsideMedicationType = Data.OutsideMedicationType.NoKnownMedications;
            PatientId = patientId;
            Description = "No Known Medications";
            Restricted = false;
            Active = true;
        }
        /// <summary>
        /// Unlike the other Init methods, this sets no Description and leaves it at its prior
        /// value.
        /// </summary>
        public void InitCustom(int patientId)
        {
            OutsideMedicationType = Data.OutsideMedicationType.Custom;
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
            // Records numbered above 0 are sent by PUT and anything else by POST, both to the
            // /encounter path.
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
        /// Same PUT to /deactivate as Deactivate. Only the type the response is read as differs: an
        /// EncounterModel here.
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
        /// <summary>
        /// Fetches the quantity-unit cross-reference lookup through the cached repo and returns
        /// only the Result part of the response.
        /// </summary>
        public async Task<LookupResult> GetNames()
        {
            var res = await lookupRepo.Get(LookupArg.Make(LookupName.QuantityUnitCrossReference));
            return res.Result;
        }
        public string UnspecifiedName { get => "Unspecified"; }
        /// <summary>
        /// A fixed code paired with UnspecifiedName. Both are constants and are not read from the
        /// lookup.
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
        /// <summary>
        /// Builds the path sig/{medId}, so medId 1234 requests sig/1234.
        /// </summary>
        public Task<RepoServiceResult<List<SigModel>>> Get(int medId)
        {
            return repoUtil.Get<List<SigModel>>($"{ServiceEndpoint}/{medId}");
        }
    }
}
