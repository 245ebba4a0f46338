/*
 * Serves a label printout for one entity. The label definition is loaded by id, and a missing
 * label yields not-found; otherwise LabelReportAdapter builds the response from the request, the
 * label and the entity id.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using TorsaNia.Web.Label;
using TorsaNia.Web.Models.Label;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Label
{
	public class LabelController : ApiController
	{
		private readonly IEntityFinder finder;
		private readonly IHTTPResponseMaker responseMaker;
		private readonly LabelReportAdapter adapter;

		public LabelController(
			IEntityFinder finder, 
			IHTTPResponseMaker responseMaker,
			LabelReportAdapter adapter)
		{
			this.finder = finder;
			this.responseMaker = responseMaker;
			this.adapter = adapter;
		}

		[HttpGet]
		[PrefAccess(PrefName.LabelPrint)]
		[Route("api/Label/{labelId:int}/{entityId:int}")]
		public HttpResponseMessage Get(int labelId, int entityId)
		{
			var label = finder.SafeLoad<SelveMex.Common.BLL.Labels.LabelBLL>(labelId);
			if (label == null)
			{
				return responseMaker.CreateNotFoundResponse<SelveMex.Common.BLL.Labels.LabelBLL>(Request, labelId);
			}
			// entityId is passed unchanged to the adapter; this method checks only the label id
			// for existence.
			return adapter.Process(Request, label, entityId);
		}
	}
}
