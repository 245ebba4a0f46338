/*
 * Returns the sigs for a medication ID from one async GET action. It awaits SigHelper.GetSigs and
 * passes the clinical OnlyCommonSigs preference as the second argument. Each result is wrapped in
 * a SigModel for the response.
 */
using SelveMex.Common.BLL.FDB;
using SelveMex.Common.BLL.Prefs;
using TorsaNia.Web.Models.Medication;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Medication;

/// <summary>
/// The Sig controller retrieves Sigs asynchronously
/// to allow external web requests.
/// </summary>
public class SigController : ApiController
{
    private readonly IHTTPResponseMaker responseMaker;
    private readonly SigHelper sigHelper;
    private readonly IPrefMgr prefMgr;
    
    public SigController(IHTTPResponseMaker responseMaker, SigHelper sigHelper, IPrefMgr prefMgr)
    {
        this.responseMaker = responseMaker;
        this.sigHelper = sigHelper;
        this.prefMgr = prefMgr;
    }

    [HttpGet]
    [Route ("api/sig/{medId:int}")]
    public async Task<HttpResponseMessage> Get(int medId)
    {
        // OnlyCommonSigs is read from the clinical preferences on every request and passed
        // straight through; any filtering it causes happens inside SigHelper.
        var sigs = await sigHelper.GetSigs(medId, prefMgr.Clinical.OnlyCommonSigs);
        // Select is deferred, so each SigModel is built when the response body is enumerated, not
        // in this line.
        return responseMaker.CreateOkResponse(Request, sigs.Select(s => new SigModel(s)));
    }
}
