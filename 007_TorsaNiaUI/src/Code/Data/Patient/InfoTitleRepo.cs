/*
 * Fetches a patient's info title from the InfoTitle service as a single string value. Get appends
 * the patient id to the endpoint, so patient 42 gives InfoTitle/42, and RepoUtil performs the GET.
 */
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Patient
{
    public class InfoTitleRepo : RepoBase, IInfoTitleRepo
    {
        private readonly RepoUtil repoUtil;

        public InfoTitleRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "InfoTitle";
        }

        public Task<RepoServiceResult<SingleValueResponse<string>>> Get(int patientId)
        {
            string url = ServiceEndpoint + "/" + patientId;
            return repoUtil.Get<SingleValueResponse<string>>(url);
        }
    }
}
