/*
 * Extends paged patient image storage with the raw bytes of one image and an image type lookup.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientImageRepo : IPagedEntityRepoBase<PatientImageModel, PatientImageSearchArgsModel>
{
    Task<RepoServiceResult<byte[]>> GetImageStream(int patImageId);
    Task<RepoServiceResult<LookupResult>> GetImageTypes(int? selectedTypeId);
}
