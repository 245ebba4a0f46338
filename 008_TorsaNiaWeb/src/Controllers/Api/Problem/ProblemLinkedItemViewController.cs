/*
 * Lists, edits and removes the items linked to a patient problem, where each link is one of five
 * kinds: encounter, lab, pharmacy, outside medication or radiology. Reads go straight to
 * ProblemLinkedItemViewSvc. Both writes first require a PatientProblemId, then open a transaction
 * from transFactory and fetch the link through the service's GetItemLink. They then branch on
 * LinkedItemType to the matching BLL type, save, and commit. Remove replies by calling
 * GetByProblemId, so its client receives the current list rather than the posted model.
 */
using System.Net.Http;
using System.ServiceModel;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Problem;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Problem
{
    public class ProblemLinkedItemViewController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly ProblemLinkedItemViewSvc problemLinkedItemViewSvc;
        private readonly IEntityFinder finder;
        /// <summary>
        /// Creates the transaction under which Edit and Remove save and then commit.
        /// </summary>
        private readonly ITransFactory transFactory;

        public ProblemLinkedItemViewController(
            IHTTPResponseMaker responseMaker,
            ProblemLinkedItemViewSvc problemLinkedItemViewSvc,
            IEntityFinder finder,
            ITransFactory transFactory)
        {
            this.responseMaker = responseMaker;
            this.problemLinkedItemViewSvc = problemLinkedItemViewSvc;
            this.finder = finder;
            this.transFactory = transFactory;
        }

        #region Full publics

        /// <summary>
        /// problemId
        /// </summary>
        [HttpGet]
        [Route("api/ProblemLinkedItemView/{problemId:int}")]
        public virtual HttpResponseMessage GetByProblemId(int problemId)
        {
            // The route's problemId is passed to the service as a patient problem id, and the
            // service's result is returned with an OK response.
            return responseMaker.CreateOkResponse(Request, problemLinkedItemViewSvc.GetByPatientProblemId(problemId));
        }

        /// <summary>
        /// Edits the provided model and updates the DB
        /// </summary>
        [HttpPost]
        [Route("api/ProblemLinkedItemView/Edit")]
        public virtual HttpResponseMessage Edit(ProblemLinkedItemViewModel model)
        {
            // Rejects a model without PatientProblemId before any transaction is opened; Edit uses
            // the id only for this check, since the link is located by LinkedItemType and
            // ItemLinkId.
            if (false == model.PatientProblemId.HasValue)
                return responseMaker.CreateBadRequestResponse(Request, "Model dos not have a valid PatientProblemId");

            using (var t = transFactory.CreateTrans())
            {
                // Each case below casts this result with 'as', so a null result or a link of
                // another type leaves the variable null and that case saves nothing.
                var linkedItem = problemLinkedItemViewSvc.GetItemLink(model.LinkedItemType, model.ItemLinkId);

                switch (model.LinkedItemType)
                {
                    case ProblemLinkedItemType.Encounter:
                        var encLink = linkedItem as PatientProblemEncounterBLL;
                        if (encLink != null)
                        {
                            // Only Note is copied from the model; the save goes through the shared
                            // transaction.
                            encLink.Note = model.Note;
                            encLink.Save(t);
                        }

                        break;
                    case ProblemLinkedItemType.Lab:
                        var labLink = linkedItem as PatientProblemLabBLL;
                        if (labLink != null)
                        {
                            labLink.Note = model.Note;
                            labLink.Save(t);
                        }

                        break;
                    case ProblemLinkedItemType.Pharmacy:
                        var pharmacyLink = linkedItem as PatientProblemMedicationBLL;
                        if (pharmacyLink != null)
                        {
                            pharmacyLink.Note = model.Note;
                            pharmacyLink.Save(t);
                        }

                        break;
                    case ProblemLinkedItemType.OutsideMedication:
                        var outMedLink = linkedItem as PatientProblemOutMedBLL;
                        if (outMedLink != null)
                        {
                            outMedLink.Note = model.Note;
                            outMedLink.Save(t);
                        }

                        break;
                    case ProblemLinkedItemType.Radiology:
                        var radiologyLink = linkedItem as PatientProblemRadiologyBLL;
                        if (radiologyLink != null)
                        {
                            radiologyLink.Note = model.Note;
                            radiologyLink.Save(t);
                        }

                        break;
                    default:
                        // Throwing here means Commit is never reached for an unrecognised
                        // LinkedItemType.
                        throw new ActionNotSupportedException("unknown LinkedItemType: " + model.LinkedItemType.ToString());
                }

                // Commit runs even when no cast matched, so such a request still ends with an OK
                // response.
                t.Commit();
            }

            // Echoes the posted model as received rather than reloading the saved link.
            return responseMaker.CreateOkResponse(Request, model);
        }

        /// <summary>
        /// Removes the provided link and returns 'GetByProblemId'
        /// </summary>
        [HttpPost]
        [Route("api/ProblemLinkedItemView/Remove")]
        public virtual HttpResponseMessage Remove(ProblemLinkedItemViewModel model)
        {
            if (false == model.PatientProblemId.HasValue)
                return responseMaker.CreateBadRequestResponse(Request, "Model does not have a valid PatientProblemId");

            using (var t = transFactory.CreateTrans())
            {
                var linkedItem = problemLinkedItemViewSvc.GetItemLink(model.LinkedItemType, model.ItemLinkId);
                // The parent problem is needed because links are removed through its collections
                // and persisted by saving the parent, not the link.
                var parent = finder.SafeLoad<PatientProblemBLL>(model.PatientProblemId.Value);

                switch (model.LinkedItemType)
                {
                    case ProblemLinkedItemType.Encounter:
                        // The 'as' cast passes null to Remove when the fetched link is of another
                        // type.
                        parent.AllPatientProblemEncounters.Remove(linkedItem as PatientProblemEncounterBLL);
                        break;
                    case ProblemLinkedItemType.Lab:
                        parent.AllPatientProblemLabs.Remove(linkedItem as PatientProblemLabBLL);
                        break;
                    case ProblemLinkedItemType.Pharmacy:
                        parent.AllPatientProblemMedications.Remove(linkedItem as PatientProblemMedicationBLL);
                        break;
                    case ProblemLinkedItemType.OutsideMedication:
                        parent.AllPatientProblemOutsideMedications.Remove(linkedItem as PatientProblemOutMedBLL);
                        break;
                    case ProblemLinkedItemType.Radiology:
                        parent.AllPatientProblemRadiologies.Remove(linkedItem as PatientProblemRadiologyBLL);
                        break;
                    default:
                        throw new ActionNotSupportedException("unknown LinkedItemType: " + model.LinkedItemType.ToString());
                }

                // Writes the collection change under the transaction, which the next line commits.
                parent.Save(t);
                t.Commit();
            }

            // Runs after the using block has committed, so the returned list is read after the
            // removal.
            return GetByProblemId(model.PatientProblemId.Value);
        }

        #endregion Full publics
    }
}
