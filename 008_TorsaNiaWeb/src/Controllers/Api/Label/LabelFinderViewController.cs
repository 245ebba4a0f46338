/*
 * Lists published labels: each label returned by GetAllPublished is wrapped in a
 * LabelFinderViewModel and sent back with an OK response.
 */
using SelveMex.Common.BLL.Labels;
using TorsaNia.Web.Models.Label;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Label
{
	public class LabelFinderViewController : ApiController
	{
		private LabelFinderViewSvc labelFinderViewSvc { get; }
		private readonly IHTTPResponseMaker responseMaker;

		public LabelFinderViewController(LabelFinderViewSvc labelFinderViewSvc, IHTTPResponseMaker responseMaker)
		{
			this.responseMaker = responseMaker;
			this.labelFinderViewSvc = labelFinderViewSvc;
		}

		public HttpResponseMessage Get()
		{
			// Select is deferred, so the view models are built only when the sequence is
			// enumerated, which happens after this line.
			var result = labelFinderViewSvc.GetAllPublished().Select(l => new LabelFinderViewModel(l));
			return this.responseMaker.CreateOkResponse(Request, result);
		}
	}
}
