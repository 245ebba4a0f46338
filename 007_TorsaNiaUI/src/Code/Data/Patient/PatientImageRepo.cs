/*
 * Paged image repository on the patientimage endpoint. It adds a raw image download and an
 * image-type lookup to the inherited entity and paging operations.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientImageRepo : PagedEntityRepoBase<PatientImageModel, PatientImageSearchArgsModel>, IPatientImageRepo, IPagedEntityRepoBase<PatientImageModel, PatientImageSearchArgsModel>, IEntityRepoBase<PatientImageModel>
    {
        public PatientImageRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "patientimage";
        }

        public Task<RepoServiceResult<byte[]>> GetImageStream(int patImageId)
        {
            // Reads the image as a byte array from a route such as patientimage/image/17.
            var url = $"{ServiceEndpoint}/image/{patImageId}";
            return repoUtil.GetByteArray(url, null);
        }
        public Task<RepoServiceResult<LookupResult>> GetImageTypes(int? selectedTypeId)
        {
            // A null selectedTypeId leaves an empty last segment (patientimage/ImageTypes/), while
            // 4 gives patientimage/ImageTypes/4.
            var url = $"{ServiceEndpoint}/ImageTypes/{selectedTypeId}";
            return repoUtil.Get<LookupResult>(url);
        }
    }
}
