using TorsaNia.Shared.Models.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// Paged patient repository served from the "Patient" endpoint, with image and access checks.
    /// </summary>
    public class PatientRepo : PagedEntityRepoBase<PatientModel, PatientSearchArgsModel>, IPatientRepo
    {
        /// <summary>
        /// The endpoint name must be set here because every inherited call builds its URL from it.
        /// </summary>
        public PatientRepo(RepoUtil repoUtil) : base(repoUtil) => ServiceEndpoint = "Patient";

        /// <summary>
        /// Get a specific Patient's most recently captured picture (debit card picture)
        /// </summary>
        public Task<RepoServiceResult<PatientPictureModel>> GetImage(int id) => repoUtil.Get<PatientPictureModel>($"{ServiceEndpoint}/{id}/image");
        /// <summary>
        /// Checks to see if the current user has permission to access the passed patient
        /// </summary>
        /// <param name="patientId">The patient id to check</param>
        /// <returns>Action response details</returns>
        public Task<RepoServiceResult<SingleValueResponse<bool>>> CanAccess(int patientId) => repoUtil.Get<SingleValueResponse<bool>>($"{ServiceEndpoint}/{patientId}/canAccess");
        /// <summary>
        /// Checks to see if the current user has permission to access the passed patients
        /// </summary>
        /// <param name="patientIds">The list of patient ids to check</param>
        /// <returns>List of patients that the user cannot access</returns>
        public Task<RepoServiceResult<List<PatientRestrictedAccessCheckModel>>> GetInaccessible(List<int?> patientIds) => repoUtil.Post<List<PatientRestrictedAccessCheckModel>, List<int?>>(patientIds, $"{ServiceEndpoint}/getInaccessible");
    }
}
