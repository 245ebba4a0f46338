/*
 * Looks up health resources sorted by name. One route filters on an optional active flag, and null
 * is passed straight to the service. The other takes a text value and returns active resources
 * whose name or description matches it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelveMex.Common.BLL.Lookup;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Models.HealthResource;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.HealthResource
{
	public class HealthResourceViewController : ApiController
	{
		private readonly HealthResourceViewSvc healthResourceViewSvc;
		private readonly IHTTPResponseMaker responseMaker;

		public HealthResourceViewController(
			HealthResourceViewSvc healthResourceViewSvc,
			IHTTPResponseMaker responseMaker)
		{
			this.healthResourceViewSvc = healthResourceViewSvc;
			this.responseMaker = responseMaker;
		}

		[HttpGet]
		[Route("api/HealthResourceView/{active:bool?}")]
		public HttpResponseMessage Get([FromUri]bool? active = null)
		{
			var lookups = healthResourceViewSvc.Search(active);
			return responseMaker.CreateOkResponse(Request,
				lookups
					.Select(lfv => new HealthResourceViewModel(lfv))
					.OrderBy(a => a.Name));
		}

		[HttpGet]
		[Route("api/HealthResourceView/{nameOrDesc}")]
		public HttpResponseMessage Get([FromUri]string nameOrDesc)
		{
			// Two separate searches run, one by name and one by description, and both are limited
			// to active resources.
			var nameList = healthResourceViewSvc.Search(true, nameOrDesc);
			var descList = healthResourceViewSvc.Search(true, null, nameOrDesc);
			// Description matches are added only when their HealthResourceId is not already in the
			// list. For example, name ids 1 and 2 plus description ids 2 and 3 give 1, 2 and 3,
			// which are then sorted by Name.
			nameList.AddRange(descList.Where(v => nameList.All(a => a.HealthResourceId != v.HealthResourceId)));
			return responseMaker.CreateOkResponse(Request,
				nameList
					.Select(lfv => new HealthResourceViewModel(lfv))
					.OrderBy(a => a.Name));
		}
	}
}
