/*
 * Links a patient problem to encounters, labs, medications, outside medications or radiology
 * reports by id, then saves the problem once. Each linker loads the item and returns NotFound or
 * Forbidden as a response. It throws when the item's patient differs from the problem's; otherwise
 * it adds a link entity to the problem's matching collection. Access is checked through the item's
 * encounter. Outside medications are checked only by patient.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Problem
{
    public class LinkProblemService : ILinkProblemService
    {
        private readonly IAccessCheck accessCheck;
        private readonly IEntityFinder finder;
        private readonly IEntityFactory entityFactory;

        public LinkProblemService(IAccessCheck accessCheck, IEntityFinder finder, IEntityFactory entityFactory)
        {
            this.accessCheck = accessCheck;
            this.finder = finder;
            this.entityFactory = entityFactory;
        }

        /// <summary>
        /// Processes ids in list order and stops at the first failure, returning it without saving
        /// the problem; links already added for earlier ids stay only in memory. Example: with ids
        /// [5, 7] where 7 is not found, the link for 5 is added, then NotFound is returned for 7
        /// and Save is never called. An empty list skips the loop and just saves the problem. An
        /// unknown item type throws rather than returning an error.
        /// </summary>
        public LinkProblemResponse LinkProblem(DravivelUserBLL currentUser, ProblemLinkedItemType linkedItemType,
            List<int> idsToLink, PatientProblemBLL problem)
        {
            foreach (var idToLink in idsToLink)
                switch (linkedItemType)
                {
                    case ProblemLinkedItemType.Encounter:
                        var encResp = LinkToEncounter(currentUser, problem, idToLink);
                        if (encResp != null) return encResp;
                        break;
                    case ProblemLinkedItemType.Lab:
                        var labResp = LinkToLab(currentUser, problem, idToLink);
                        if (labResp != null) return labResp;
                        break;
                    case ProblemLinkedItemType.Med:
                        var medResp = LinkToMed(currentUser, problem, idToLink);
                        if (medResp != null) return medResp;
                        break;
                    case ProblemLinkedItemType.OutsideMed:
                        var outsideResp = LinkToOutsideMed(currentUser, problem, idToLink);
                        if (outsideResp != null) return outsideResp;
                        break;
                    case ProblemLinkedItemType.RadReport:
                        var radResp = LinkToRad(currentUser, problem, idToLink);
                        if (radResp != null) return radResp;
                        break;
                    default:
                        throw new DravivelException($"Unexpected LinkedItemType:  {linkedItemType}");
                }

            // Saving happens once, after every id has linked, so the links exist only in memory
            // until here; a save failure becomes the response error.
            var error = ResponseErrorHelper.HandleSaveErrors(() => { problem.Save(); }, problem);
            return error != null ? new LinkProblemResponse(error) : new LinkProblemResponse();
        }

        /// <summary>
        /// Unlike the lab, medication and radiology linkers, this compares patients before checking
        /// access. A mismatched encounter therefore throws SuspiciousArgumentsException even for a
        /// user without access. Returns null on success, which tells LinkProblem to continue with
        /// the next id.
        /// </summary>
        public LinkProblemResponse LinkToEncounter(DravivelUserBLL currentUser, PatientProblemBLL problem, int encId)
        {
            // if the encounter does not exist, return NotFound
            // if the IDs don't match, return 500 Error
            var enc = finder.SafeLoad<EncounterBLL>(encId);
            if (enc == null)
                return new LinkProblemResponse(new NotFoundError(typeof(EncounterBLL), encId));

            EnsureSamePatient(problem.PatientId, enc.PatientId);

            // if the current user does not have access to that encounter, return Forbidden
            if (!accessCheck.Encounter(encId, currentUser.DravivelUserId.Value, true, true))
                return new LinkProblemResponse(new ForbiddenError(enc, encId));

            var problemEnc = entityFactory.Create<PatientProblemEncounterBLL>();
            problemEnc.EncounterId = encId;
            problem.AllPatientProblemEncounters.Add(problemEnc);
            return null;
        }

        /// <summary>
        /// Access is checked against the lab's encounter, and the patient match is checked through
        /// that encounter rather than on the lab itself.
        /// </summary>
        private LinkProblemResponse LinkToLab(DravivelUserBLL currentUser, PatientProblemBLL problem, int labId)
        {
            // if the lab does not exist, return NotFound
            // if the IDs don't match, return 500 Error
            var lab = finder.SafeLoad<LabBLL>(labId);
            if (lab == null)
                return new LinkProblemResponse(new NotFoundError(typeof(LabBLL), labId));

            // if the current user does not have access to that encounter, return Forbidden
            if (!accessCheck.Encounter(lab.EncounterId.Value, currentUser.DravivelUserId.Value, true, true))
                return new LinkProblemResponse(new ForbiddenError(lab, labId));

            // Runs after the access check, so a user without access gets Forbidden before any
            // patient mismatch can throw.
            CheckEncounter(problem, lab.EncounterId);

            var problemLab = entityFactory.Create<PatientProblemLabBLL>();
            problemLab.LabId = labId;
            problem.AllPatientProblemLabs.Add(problemLab);
            return null;
        }

        /// <summary>
        /// Same steps as LinkToLab, using the medication's encounter for both the access and
        /// patient checks.
        /// </summary>
        private LinkProblemResponse LinkToMed(DravivelUserBLL currentUser, PatientProblemBLL problem, int medId)
        {
            // if the med does not exists, return NotFound
            // if IDs didn't match, return 500 Error
            var med = finder.SafeLoad<MedicationBLL>(medId);
            if (med == null)
                return new LinkProblemResponse(new NotFoundError(typeof(MedicationBLL), medId));

            // if the current user does not have access to that encounter, return Forbidden
            if (!accessCheck.Encounter(med.EncounterId.Value, currentUser.DravivelUserId.Value, true, true))
                return new LinkProblemResponse(new ForbiddenError(med, medId));

            CheckEncounter(problem, med.EncounterId);

            var problemMed = entityFactory.Create<PatientProblemMedicationBLL >();
            problemMed.MedicationId = medId;
            problem.AllPatientProblemMedications.Add(problemMed);
            return null;
        }

        /// <summary>
        /// Outside medications carry a PatientId directly, so only the patient is compared and no
        /// access check is made; currentUser is not used.
        /// </summary>
        private LinkProblemResponse LinkToOutsideMed(DravivelUserBLL currentUser, PatientProblemBLL problem, int outsideMedId)
        {
            // if the med does not exists, return NotFound
            // if IDs didn't match, return 500 Error
            // (no encounterId to check access)
            var med = finder.SafeLoad<PatientOutsideMedicationBLL>(outsideMedId);
            if (med == null)
                return new LinkProblemResponse(new NotFoundError(typeof(PatientOutsideMedicationBLL), outsideMedId));

            EnsureSamePatient(problem.PatientId, med.PatientId);

            var problemOutMed = entityFactory.Create<PatientProblemOutMedBLL>();
            problemOutMed.PatientOutsideMedicationId = outsideMedId;
            problem.AllPatientProblemOutsideMedications.Add(problemOutMed);
            return null;
        }

        /// <summary>
        /// Same steps as LinkToLab, using the radiology report's encounter.
        /// </summary>
        private LinkProblemResponse LinkToRad(DravivelUserBLL currentUser, PatientProblemBLL problem, int radId)
        {
            // if the rad does not exists, return NotFound
            // if IDs didn't match, return 500 Error
            var rad = finder.SafeLoad<RadiologyBLL>(radId);
            if (rad == null)
                return new LinkProblemResponse(new NotFoundError(typeof(RadiologyBLL), radId));

            // if the current user does not have access to that encounter, return Forbidden
            if (!accessCheck.Encounter(rad.EncounterId.Value, currentUser.DravivelUserId.Value, true, true))
                return new LinkProblemResponse(new ForbiddenError(rad, radId));

            CheckEncounter(problem, rad.EncounterId);

            var problemRad = entityFactory.Create<PatientProblemRadiologyBLL>();
            problemRad.RadiologyId = radId;
            problem.AllPatientProblemRadiologies.Add(problemRad);
            return null;
        }

        /// <summary>
        /// Compares patients by way of an encounter. A null encId skips the check entirely, so the
        /// caller adds the link with no patient comparison.
        /// </summary>
        public void CheckEncounter(PatientProblemBLL problem, int? encId)
        {
            if (encId == null) return;
            var enc = finder.SafeLoad<EncounterBLL>(encId.Value);
            EnsureSamePatient(problem.PatientId, enc.PatientId);
        }

        /// <summary>
        /// Compares nullable ids with ==, so two nulls count as the same patient and pass, while
        /// null against a value throws. Example: 12 and 12 pass, 12 and 15 throw, and null and 12
        /// throw.
        /// </summary>
        public void EnsureSamePatient(int? problemPatientId, int? linkedItemPatientId)
        {
            if (problemPatientId != linkedItemPatientId)
                throw new SuspiciousArgumentsException("Problem and linked item must have the same patient ID.");
        }
    }
}
