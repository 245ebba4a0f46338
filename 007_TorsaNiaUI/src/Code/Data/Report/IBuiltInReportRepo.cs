/*
 * Declares fetches of built-in reports as raw byte arrays, for a patient form, a lab id or an
 * outbound referral id. The lab call also takes a printLabel flag.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Report;

public interface IBuiltInReportRepo
{
    Task<RepoServiceResult<byte[]>> GetPatientFormReport(int patientFormId);
    Task<RepoServiceResult<byte[]>> GetLabReq(int labId, bool printLabel);
    Task<RepoServiceResult<byte[]>> GetReferralOutReport(int referralOutboundId);
}
