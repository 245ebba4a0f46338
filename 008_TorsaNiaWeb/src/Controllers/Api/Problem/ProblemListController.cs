/*
 * Serves a patient's problem list over HTTP in three forms: every item, the items for one folder,
 * or the folder layout with last-review details. Each endpoint runs the restricted access check
 * first and then loads the patient, so it answers Forbidden or Not Found before any list data is
 * read. Items come from one builder per kind: problems, ordered medications, outside medications,
 * allergies, and the history entities handled by GetItems. Each builder returns an empty list when
 * its preference flag hides that kind, and several of them pass entities through Map to build
 * ProblemListItemModel. The folder type decides which builders run, which entity type gates folder
 * visibility, and which review type supplies last-reviewed data.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;
using TorsaNia.Web.Models.Problem;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Problem
{
    public class ProblemListController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IPrefMgr prefMgr;
        private readonly IEntityFinder finder;
        /// <summary>
        /// Resolved through the CurrentUser attribute. Its DravivelUserId can be null, in which
        /// case every access check in this class passes -1.
        /// </summary>
        private readonly DravivelUserBLL currentUser;
        private readonly IAccessCheck accessCheck;
        private readonly MedicationProblemViewSvc medProbViewSvc;
        /// <summary>
        /// Supplies the "now" that GetOrderedMeds compares against to sort ordered medications into
        /// current or historical folders.
        /// </summary>
        private readonly ITimeSvc timeSvs;
        /// <summary>
        /// Read only by GetFoldersForPatient, which looks up each folder's last review here.
        /// </summary>
        private readonly PatientProblemReviewHistoryViewSvc problemReviewSvc;

        public ProblemListController(IHTTPResponseMaker responseMaker,
                                     IPrefMgr prefMgr,
                                     IEntityFinder finder,
                                     [CurrentUser] DravivelUserBLL currentUser,
                                     IAccessCheck accessCheck,
                                     MedicationProblemViewSvc medProbViewSvc,
                                     ITimeSvc timeSvs,
                                     PatientProblemReviewHistoryViewSvc problemReviewSvc)
        {
            this.responseMaker = responseMaker;
            this.prefMgr = prefMgr;
            this.finder = finder;
            this.currentUser = currentUser;
            this.accessCheck = accessCheck;
            this.medProbViewSvc = medProbViewSvc;
            this.timeSvs = timeSvs;
            this.problemReviewSvc = problemReviewSvc;
        }

        /// <summary>
        /// Builds the full list by adding each kind in a fixed order: problems, ordered meds,
        /// outside meds, allergies, hospitalizations, social history, trauma, family history,
        /// surgeries, then OBGYN. The response keeps that order, and within each kind the builder's
        /// own sort applies.
        /// </summary>
        [HttpGet]
        [Route("api/ProblemList/{patientId:int}")]
        public virtual HttpResponseMessage Get(int patientId)
        {
            // The access check runs before the patient is loaded, so a caller without access gets
            // Forbidden even when the id matches no patient. A user with no DravivelUserId is
            // checked as -1.
            if (!accessCheck.RestrictedCheck(patientId, currentUser.DravivelUserId ?? -1))
            {
                return responseMaker.CreateForbiddenResponse<PatientBLL>(this.Request, patientId);
            }
            PatientBLL pat = finder.SafeLoad<PatientBLL>(patientId);
            if (pat == null)
            {
                return responseMaker.CreateNotFoundResponse<PatientBLL>(this.Request, patientId);
            }
                

            List<ProblemListItemModel> items = new List<ProblemListItemModel>();
            items.AddRange(GetProblems(patientId));
            items.AddRange(GetOrderedMeds(patientId));
            items.AddRange(GetOutsideMeds(pat));
            items.AddRange(GetAllergies(pat));
            items.AddRange(GetItems<PatientHospitalizationBLL>(patientId, prefMgr.ProblemList.PatientHospitalizationView, ProblemListFolderType.Hospitalizations));
            items.AddRange(GetItems<PatientSocialHistoryBLL>(patientId, prefMgr.ProblemList.PatientSocialHistoryView, ProblemListFolderType.SocialHistory));
            items.AddRange(GetItems<PatientTraumaBLL>(patientId, prefMgr.ProblemList.PatientTraumaView, ProblemListFolderType.Trauma));
            items.AddRange(GetItems<PatientFamilyHistoryBLL>(patientId, prefMgr.ProblemList.PatientFamilyHistoryView, ProblemListFolderType.FamilyHistory));
            items.AddRange(GetItems<PatientSurgeryBLL>(patientId, prefMgr.ProblemList.PatientSurgeryView, ProblemListFolderType.Surgeries));
            // OBGYN history is included for every gender value except Male, unset or other values
            // included. GetFoldersForPatient applies the same rule when it drops the folder.
            if (pat.Gender != Gender.Male)
            {
                items.AddRange(GetItems<PatientObgynHistoryBLL>(patientId, prefMgr.ProblemList.PatientOBGYNHistoryView, ProblemListFolderType.OBGYN));
            }
            return responseMaker.CreateOkResponse(this.Request, items);
        }

        /// <summary>
        /// Returns items grouped by the requested folder, but groups are coarse. Any of the four
        /// problem folders returns the patient's whole problem set, and any of the three medication
        /// folders returns both ordered and outside meds. Each item carries its own FolderType, so
        /// callers must filter by that. OBGYN is not gender-gated here, unlike in Get.
        /// </summary>
        [HttpGet]
        [Route("api/ProblemList/{patientId:int}/{folderType:int}")]
        public virtual HttpResponseMessage GetForFolderType(int patientId, ProblemListFolderType folderType)
        {
            if (!accessCheck.RestrictedCheck(patientId, currentUser.DravivelUserId ?? -1))
            {
                return responseMaker.CreateForbiddenResponse<PatientBLL>(this.Request, patientId);
            }
            PatientBLL pat = finder.SafeLoad<PatientBLL>(patientId);
            if (pat == null)
            {
                return responseMaker.CreateNotFoundResponse<PatientBLL>(this.Request, patientId);
            }

            List<ProblemListItemModel> items = new List<ProblemListItemModel>();
            switch (folderType)
            {
                case ProblemListFolderType.All:
                case ProblemListFolderType.ActiveProblems:
                case ProblemListFolderType.InactiveProblems:
                case ProblemListFolderType.Archived:
                    // No status filtering happens here. GetProblems tags each problem Active,
                    // Inactive or Archived from its Status.
                    items.AddRange(GetProblems(patientId));
                    break;

                case ProblemListFolderType.Allergies:
                    items.AddRange(GetAllergies(pat));
                    break;

                case ProblemListFolderType.OrderedMedications:
                case ProblemListFolderType.CurrentOutside:
                case ProblemListFolderType.HistoricalOutside:
                    // Both medication sources are needed because ordered meds and outside meds
                    // each land in CurrentOutside or HistoricalOutside.
                    items.AddRange(GetOrderedMeds(patientId));
                    items.AddRange(GetOutsideMeds(pat));
                    break;

                case ProblemListFolderType.Hospitalizations:
                    items.AddRange(GetItems<PatientHospitalizationBLL>(patientId, prefMgr.ProblemList.PatientHospitalizationView, ProblemListFolderType.Hospitalizations));
                    break;

                case ProblemListFolderType.Trauma:
                    items.AddRange(GetItems<PatientTraumaBLL>(patientId, prefMgr.ProblemList.PatientTraumaView, ProblemListFolderType.Trauma));
                    break;

                case ProblemListFolderType.SocialHistory:
                    items.AddRange(GetItems<PatientSocialHistoryBLL>(patientId, prefMgr.ProblemList.PatientSocialHistoryView, ProblemListFolderType.SocialHistory));
                    break;

                case ProblemListFolderType.FamilyHistory:
                    items.AddRange(GetItems<PatientFamilyHistoryBLL>(patientId, prefMgr.ProblemList.PatientFamilyHistoryView, ProblemListFolderType.FamilyHistory));
                    break;

                case ProblemListFolderType.Surgeries:
                    items.AddRange(GetItems<PatientSurgeryBLL>(patientId, prefMgr.ProblemList.PatientSurgeryView, ProblemListFolderType.Surgeries));
                    break;

                case ProblemListFolderType.OBGYN:
                    items.AddRange(GetItems<PatientObgynHistoryBLL>(patientId, prefMgr.ProblemList.PatientOBGYNHistoryView, ProblemListFolderType.OBGYN));
                    break;

                // Accepted but has no builder, so the response is 200 OK with an empty list
                // instead of reaching the default branch.
                case ProblemListFolderType.PharmacyInventoryCount:
                    break;
                default:
                    // The route binds any int. A value outside the handled cases throws out of the
                    // action instead of returning through responseMaker.
                    throw new ArgumentOutOfRangeException("folderType", folderType, null);
            }

            return responseMaker.CreateOkResponse(this.Request, items);
        }

        [HttpGet]
        [Route("api/ProblemList/folders/{patientId:int}")]
        public virtual HttpResponseMessage GetFoldersForPatient(int patientId)
        {
            if (!accessCheck.RestrictedCheck(patientId, currentUser.DravivelUserId ?? -1))
            {
                return responseMaker.CreateForbiddenResponse<PatientBLL>(this.Request, patientId);
            }
            PatientBLL pat = finder.SafeLoad<PatientBLL>(patientId);
            if (pat == null)
            {
                return responseMaker.CreateNotFoundResponse<PatientBLL>(this.Request, patientId);
            }

            // The saved layout is stored as a serialized byte array. Null means the user saved
            // none, and the default collection is used.
            byte[] layoutBytes = prefMgr.ProblemList.ProblemListLayout;
            var folders = layoutBytes == null
                ? ProblemListFolderCollection.GetDefault()
                : SerializationHelper.ObjectFromByteArray<ProblemListFolderCollection>(layoutBytes);
            // Drops OBGYN for male patients, matching the gender rule in Get.
            if (pat.Gender == Gender.Male)
            {
                folders.RemoveAll(x => x.FolderType == ProblemListFolderType.OBGYN);
            }
            // Each remaining folder is kept only if the user may view its entity type.
            // GetEntityTypeFromFolderType throws for folder types it does not map, so every folder
            // in the layout must be one it handles.
            folders.RemoveAll(x => !prefMgr.CanViewObject(GetEntityTypeFromFolderType(x.FolderType)));

            // Review history is loaded once per request and then searched for each folder.
            var history = problemReviewSvc.GetForPatient(patientId);

            return responseMaker.CreateOkResponse(this.Request, folders.Select(x =>
            {
                var folderModel = new ProblemListFolderModel(x);
                // Folders that share a review type show the same last-review data: the four
                // problem folders share one, and the three medication folders share another.
                var problemType = GetProblemType(x.FolderType);
                if (problemType != null)
                {
                    // Takes the first entry of that review type in whatever order GetForPatient
                    // returns them. With no match, LastReviewed and LastReviewedBy stay null.
                    PatientProblemReviewHistoryView problemReview = history.FirstOrDefault(h => h.ProblemReviewType == problemType);
                    folderModel.LastReviewed = problemReview?.ReviewDate;
                    folderModel.LastReviewedBy = problemReview?.ReviewerDisplayName;
                }
                return folderModel;
            }));
        }

        /// <summary>
        /// Maps a folder to the review type whose history it displays. PharmacyInventoryCount and
        /// any unlisted value return null, so those folders get no review data.
        /// </summary>
        private ProblemReviewType? GetProblemType(ProblemListFolderType folderType)
        {
            switch (folderType)
            {
                case ProblemListFolderType.All:
                case ProblemListFolderType.ActiveProblems:
                case ProblemListFolderType.InactiveProblems:
                case ProblemListFolderType.Archived:
                    return ProblemReviewType.Problem;
                case ProblemListFolderType.Allergies:
                    return ProblemReviewType.Allergy;
                case ProblemListFolderType.OrderedMedications:
                case ProblemListFolderType.CurrentOutside:
                case ProblemListFolderType.HistoricalOutside:
                    return ProblemReviewType.Medication;
                case ProblemListFolderType.Hospitalizations:
                    return ProblemReviewType.Hospitalization;
                case ProblemListFolderType.Trauma:
                    return ProblemReviewType.Trauma;
                case ProblemListFolderType.SocialHistory:
                    return ProblemReviewType.SocialHistory;
                case ProblemListFolderType.FamilyHistory:
                    return ProblemReviewType.FamilyHistory;
                case ProblemListFolderType.Surgeries:
                    return ProblemReviewType.Surgeries;
                case ProblemListFolderType.OBGYN:
                    return ProblemReviewType.Obgyn;
                default:
                    return null;
            }
        }

        [NonAction]
        public IEnumerable<ProblemListItemModel> GetProblems(int patientId)
        {
            // Gated by the problem-list problem flag. When it is off, the folder still appears
            // only if CanViewObject allows it, but it is empty.
            if (!prefMgr.ProblemList.PatientProblemView)
                return new List<ProblemListItemModel>();

            List<PatientProblemBLL> problems = finder.Search<PatientProblemBLL>("",
                false,
                new Predicate("PATIENT_ID",
                    Operator.Equal,
                    patientId));
            // Status-to-folder table. A problem's folder comes from its Status, not from the
            // folder that was requested.
            Dictionary<ProblemStatus, ProblemListFolderType> map = new Dictionary<ProblemStatus, ProblemListFolderType>
            {
                {ProblemStatus.Active, ProblemListFolderType.ActiveProblems},
                {ProblemStatus.Inactive, ProblemListFolderType.InactiveProblems},
                {ProblemStatus.Archived, ProblemListFolderType.Archived}
            };
            // Select is deferred, so Map runs when the caller enumerates. Both callers do this
            // right away through AddRange.
            return problems.Select(i =>
            {
                // A null Status becomes default(ProblemStatus). Any status that is not one of the
                // three keys makes the indexer throw KeyNotFoundException.
                var item = Map(i, map[i.Status.GetValueOrDefault()], false);
                item.ProblemSource = i.SourceType;
                item.Active = i.Active;
                return item;
            });
        }

        [NonAction]
        public IEnumerable<ProblemListItemModel> GetAllergies(PatientBLL pat)
        {
            // Gated by the Clinical allergy flag, not a ProblemList flag like the other builders.
            if (!prefMgr.Clinical.PatientAllergyView)
                return new List<ProblemListItemModel>();

            List<ProblemListItemModel> ret = new List<ProblemListItemModel>();

            // Only allergies whose Active is true are listed, since null counts as inactive. They
            // are sorted by Description.
            foreach (PatientAllergyBLL pal in pat.AllPatientAllergies.Where(p => p.Active.GetValueOrDefault()).OrderBy(p => p.Description))
            {
                string description;
                if (pal.AllergyType == AllergyType.NKA)
                {
                    description = "No Known Allergies";
                }
                else
                {
                    // Example: Description X, type description Y and reaction Z give "X (Y) (Z)".
                    // With an empty reaction the result is "X (Y) (No Reaction Noted)".
                    // AllergyType.Value requires the type to be set for every non-NKA allergy.
                    description = (pal.Description + " (" + EnumDescConverter.GetEnumDescription(pal.AllergyType.Value) + ") ");

                    if (!string.IsNullOrEmpty(pal.Reaction))
                    {
                        description += "(" + pal.Reaction + ")";
                    }
                    else
                    {
                        description += "(No Reaction Noted)";
                    }
                }

                // Built directly instead of through Map, because Map would replace the description
                // with the creator and date for the Allergies folder.
                ret.Add(new ProblemListItemModel
                {
                    FolderType = ProblemListFolderType.Allergies,
                    Id = pal.UniqueNumber,
                    Active = pal.Active,
                    AssociatedEncounterId = pal.EncounterId,
                    Description = description,
                    CreateUser = pal.CreateUser,
                    CreateDate = pal.CreateDate,
                    ToolTip = pal.GetDetailedToolTip()
                });
            }

            return ret;
        }

        [NonAction]
        public IEnumerable<ProblemListItemModel> GetOrderedMeds(int patientId)
        {
            // Uses the same outside-medication flag as GetOutsideMeds, so a single preference
            // hides both kinds of medication.
            if (!prefMgr.ProblemList.PatientOutsideMedicationView)
                return new List<ProblemListItemModel>();
            List<ProblemListItemModel> ret = new List<ProblemListItemModel>();

            // Newest order date first.
            var medList = medProbViewSvc.Search(patientId).OrderByDescending(p => p.OrderDate);
            foreach (MedicationProblemView med in medList)
            {
                // Ordered meds are filed as CurrentOutside or HistoricalOutside by comparing
                // against timeSvs.Now. None of them is ever given the OrderedMedications folder
                // type.
                ProblemListFolderType medFolderType = med.GetIsCurrent(timeSvs.Now) ? ProblemListFolderType.CurrentOutside : ProblemListFolderType.HistoricalOutside;
                // Active is true only for Ordered status. HasChildren and IsFilled carry the same
                // value, so filled orders are expandable.
                ret.Add(new ProblemListItemModel
                {
                    FolderType = medFolderType,
                    Id = med.UniqueNumber,
                    Active = med.Status == MedicationStatus.Ordered,
                    MedicationEntityType = MedicationEntityType.MedOrder,
                    IsFilled = med.IsFilled,
                    IsDiscontinued = med.IsDiscontinued,
                    AssociatedEncounterId = med.EncounterId,
                    Description = med.ToString(),
                    CreateUser = med.CreateUser,
                    CreateDate = med.CreateDate,
                    MedOrderDate = med.OrderDate,
                    ToolTip = med.GetDetailedToolTip(),
                    HasChildren = med.IsFilled
                });
            }
            return ret;
        }

        [NonAction]
        public IEnumerable<ProblemListItemModel> GetOutsideMeds(PatientBLL patient)
        {
            if (!prefMgr.ProblemList.PatientOutsideMedicationView)
                return new List<ProblemListItemModel>();

            List<ProblemListItemModel> ret = new List<ProblemListItemModel>();

            // Every outside medication is included whatever its Active value, sorted by
            // Description.
            foreach (PatientOutsideMedicationBLL med in patient.AllPatientOutsideMedications.OrderBy(p => p.Description))
            {
                ProblemListFolderType medFolderType = med.IsCurrent ? ProblemListFolderType.CurrentOutside : ProblemListFolderType.HistoricalOutside;
                // Map supplies ToString as the description here, because neither a problem folder
                // nor Allergies is passed.
                var item = Map(med, medFolderType, false);
                item.AssociatedEncounterId = med.EncounterId;
                item.Active = med.Active;
                item.MedicationEntityType = MedicationEntityType.OutsideMeds;
                ret.Add(item);
            }
            return ret;
        }

        /// <summary>
        /// The caller passes the view permission as canView, so one method serves every simple
        /// history entity. Results are newest-created first and materialized with ToList.
        /// </summary>
        [NonAction]
        public List<ProblemListItemModel> GetItems<T>(int patientId, bool canView, ProblemListFolderType folderType) where T : EntityBase, IProblemListItem
        {
            if (!canView)
                return new List<ProblemListItemModel>();

            return finder.Search<T>("",
                    new Predicate("PATIENT_ID",
                        Operator.Equal,
                        patientId))
                .OrderByDescending(p => p.CreateDate)
                .Select(h => Map(h, folderType, false)).ToList();
        }
        /// <summary>
        /// Gives the entity type whose view permission decides if a folder is shown. All three
        /// medication folders are checked against MedicationBLL, and All against PatientProblemBLL.
        /// </summary>
        [NonAction]
        private Type GetEntityTypeFromFolderType(ProblemListFolderType folderType)
        {
            switch (folderType)
            {
                case ProblemListFolderType.ActiveProblems:
                case ProblemListFolderType.InactiveProblems:
                case ProblemListFolderType.Archived:
                    return typeof(PatientProblemBLL);
                    
                case ProblemListFolderType.Allergies:
                    return typeof(PatientAllergyBLL);

                case ProblemListFolderType.FamilyHistory:
                    return typeof(PatientFamilyHistoryBLL);

                case ProblemListFolderType.Hospitalizations:
                    return typeof(PatientHospitalizationBLL);

                case ProblemListFolderType.OBGYN:
                    return typeof(PatientObgynHistoryBLL);

                case ProblemListFolderType.OrderedMedications:
                case ProblemListFolderType.CurrentOutside:
                case ProblemListFolderType.HistoricalOutside:
                    return typeof(MedicationBLL);

                case ProblemListFolderType.All:
                    return typeof(PatientProblemBLL);

                case ProblemListFolderType.SocialHistory:
                    return typeof(PatientSocialHistoryBLL);

                case ProblemListFolderType.Surgeries:
                    return typeof(PatientSurgeryBLL);

                case ProblemListFolderType.Trauma:
                    return typeof(PatientTraumaBLL);
                default:
                    // PharmacyInventoryCount and any unlisted value land here, so this throws for
                    // folder types that GetForFolderType accepts.
                    throw new Exception("unknown ProblemListFolderType "+folderType.ToString());
            }
        }

        /// <summary>
        /// Builds the common item fields. Only the description depends on folderType: problem
        /// folders use item.Description, Allergies uses the creator and short date, and all others
        /// use ToString.
        /// </summary>
        [NonAction]
        public ProblemListItemModel Map<T>(T item, ProblemListFolderType folderType, bool hasChildren) where T : EntityBase, IProblemListItem
        {
            string defaultDesc = item.ToString();
            if (folderType == ProblemListFolderType.All ||
                folderType == ProblemListFolderType.ActiveProblems ||
                folderType == ProblemListFolderType.InactiveProblems ||
                folderType == ProblemListFolderType.Archived)
            {
                defaultDesc = item.Description;
            }
            else if (folderType == ProblemListFolderType.Allergies)
            {
                // Example: creator U with a creation date gives "U " followed by the date in the
                // current culture's short date format. CreateDate.Value requires a creation date
                // on allergy items.
                defaultDesc = item.CreateUser + " " + item.CreateDate.Value.ToShortDateString();
            }
            return new ProblemListItemModel
            {
                FolderType = folderType,
                Id = item.UniqueNumber,
                Description = defaultDesc,
                CreateUser = item.CreateUser,
                CreateDate = item.CreateDate,
                ToolTip = item.GetDetailedToolTip()
            };
        }

    }
}
