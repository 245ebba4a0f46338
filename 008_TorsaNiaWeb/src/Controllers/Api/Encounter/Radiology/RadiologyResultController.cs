/*
 * Reads radiology results. It builds on ApiEntityControllerBase for the generic entity handling
 * and adds a lookup of all results for one radiology order. Access to a result is decided by its
 * parent RadiologyBLL's encounter, both in GetByRadId and in the CheckEntityAccess override.
 * NewModel maps each entity to a model with Mapper.
 */
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Rad = TorsaNia.Web.Models.Encounter.Radiology;

namespace TorsaNia.Web.Controllers.Api.Encounter.Radiology {
	[PrefObjectAccess(typeof(RadiologyResultBLL))]
	public class RadiologyResultController : ApiEntityControllerBase<RadiologyResultBLL, Rad::RadiologyResultModel> {
		private readonly DravivelUserBLL currentUser;
		private readonly IAccessCheck accessCheck;

		public RadiologyResultController([CurrentUser] DravivelUserBLL currentUser, IAccessCheck accessCheck, 
				SelveMex.Common.BLL.IEntityFinder finder, SelveMex.Common.BLL.IEntityFactory factory, WebApiSaveHelper saveHelper, 
				IHTTPResponseMaker responseMaker) :	base(finder, factory, saveHelper, responseMaker) {
			this.currentUser = currentUser;
			this.accessCheck = accessCheck;
		}

		[HttpGet]
		[PrefAccess(PrefName.RAD_RESULT_CARE)]
		[Route("api/radiologyresult/ByRadId/{radId:int}")]
		public HttpResponseMessage GetByRadId(int radId) {
			RadiologyBLL rad = finder.SafeLoad<RadiologyBLL>(radId);
			if (rad == null) {
				// This 404 uses a fixed message rather than the typed not-found form used
				// elsewhere.
				return responseMaker.CreateNotFoundResponse(Request, "Could not find RadiologyBLL with that id");
			}
			if (!accessCheck.Encounter(rad.EncounterId.Value, currentUser.DravivelUserId.Value, true, true)) {
				return responseMaker.CreateForbiddenResponse<RadiologyBLL>(Request, rad.RadiologyId.Value);
			}
			// NewModel is passed as a method group, so every result goes through the same mapping
			// as the override below.
			IEnumerable<Rad::RadiologyResultModel> res = rad.AllRadiologyResults.Select(NewModel);
			return responseMaker.CreateOkResponse(Request, res);
		}

		protected override HttpResponseMessage CheckEntityAccess(RadiologyResultBLL entity) {
			if (entity == null) {
				return null; //No access issues when entity is null
			}
			// The parent order is loaded to reach its encounter id. The denial names the radiology
			// id, not the result id.
			RadiologyBLL rad = finder.SafeLoad<RadiologyBLL>(entity.RadiologyId.Value);
			if (!accessCheck.Encounter(rad.EncounterId.Value, currentUser.DravivelUserId.Value, true, true)) {
				return responseMaker.CreateForbiddenResponse<RadiologyBLL>(Request, rad.RadiologyId.Value);
			}
			return null;
		}

		protected override Rad::RadiologyResultModel NewModel(RadiologyResultBLL entity) {
			Rad::RadiologyResultModel model = new Rad::RadiologyResultModel();
			// MapAll fills the new model from the entity, with the direction set to
			// entity-to-model.
			Mapper.MapAll(model, entity, MapDirection.FROM_ENTITY_TO_MODEL);
			return model;
		}
	}
}
