/*
 * Fetches built-in reports as raw bytes from the BuiltInReport service endpoint. Each method
 * builds a URL with its ids in the query string, and all three use the same GetByteArray call.
 */
namespace TorsaNia.UI.Code.Data.Report;


public class BuiltInReportRepo : RepoBase, IBuiltInReportRepo
{
    private readonly RepoUtil RepoUtil;

    public BuiltInReportRepo(RepoUtil repoUtil)
    {
		this.RepoUtil = repoUtil;
		ServiceEndpoint = "BuiltInReport";
	}

	public Task<RepoServiceResult<byte[]>> GetPatientFormReport(int patientFormId)
	{
		string url = $"{ServiceEndpoint}/PatientForm?patientFormId={patientFormId}";

		return RepoUtil.GetByteArray(url);
	}

	public Task<RepoServiceResult<byte[]>> GetLabReq(int labId, bool printLabel)
	{
		// A bool is written through ToString, so labId 7 with printLabel true requests
		// BuiltInReport/labreq?labId=7&printLabel=True.
		string url = $"{ServiceEndpoint}/labreq?labId={labId}&printLabel={printLabel}";
		return RepoUtil.GetByteArray(url);
    }

	public Task<RepoServiceResult<byte[]>> GetReferralOutReport(int referralOutboundId)
	{
		string url = $"{ServiceEndpoint}/referraloutbound?referraloutboundid={referralOutboundId}";
		return RepoUtil.GetByteArray(url);
    }
}
