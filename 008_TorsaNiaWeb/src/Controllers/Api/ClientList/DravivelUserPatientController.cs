/*
 * Handles DravivelUserPatient records through the paged entity base controller and fills in its
 * access, save and model hooks. The access hooks return null to let the base continue and a
 * restricted-access response to stop it, and both are keyed on the patient id. Get for listing
 * always answers method-not-allowed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ClientList;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Web.Models.ClientList;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.ClientList
{
	[PrefObjectAccess(typeof(DravivelUserPatientBLL))]
	public class DravivelUserPatientController : ApiPagedEntityControllerBase<DravivelUserPatientBLL, DravivelUserPatientModel, DravivelUserPatientSearchArgs>
	{
		private readonly IRestrictedAccessCache restrictedAccessCache;

		public DravivelUserPatientController(IEntityFinder finder, IEntityFactory entityFactory, WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker, IRestrictedAccessCache restrictedAccessCache)
			: base(finder, entityFactory, saveHelper, responseMaker)
		{
			this.restrictedAccessCache = restrictedAccessCache;
		}
		
		protected override HttpResponseMessage CheckEntityAccess(DravivelUserPatientBLL entity)
		{
			// The check is made per patient id, so access follows the patient rather than the link
			// record.
			if (restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
			{
				return null;
			}

			return responseMaker.CreateRestrictedAccessResponse(Request);
		}

		protected override HttpResponseMessage CheckEntitiesAccess(IEnumerable<DravivelUserPatientBLL> entities)
		{
			// A single inaccessible patient rejects the whole set. An empty set passes, because
			// All is true when there are no items.
			if (!entities.All(a => restrictedAccessCache.CurrentUserCanAccess2(a.PatientId)))
			{
				return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to one or more of the requested patient addresses.");
			}
			return null;
		}

		protected override HttpResponseMessage Save(DravivelUserPatientModel model, DravivelUserPatientBLL entity)
		{
			// Save runs a fixed order: model state and model rules first, then a consistency check
			// against the stored entity, then mapping, then entity rules, then the save helper.
			// The helper's callback builds the returned model from the saved entity.
			if (!ModelState.IsValid || !model.Validate())
			{
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}

			if (!model.ValidateAgainstEntity(entity))
			{
				// A model that disagrees with its entity throws rather than returning a bad
				// request, so it is handled as an error and not as a validation failure.
				throw new SuspiciousArgumentsException("Suspicious Model Arguments");
			}

			MapToEntity(model, entity);

			if (!entity.Validate())
			{
				return responseMaker.CreateBadRequestResponse(Request, entity);
			}
			return saveHelper.Save(entity, Request, () => NewModel(entity));
		}

		public override HttpResponseMessage Get([FromUri] DravivelUserPatientSearchArgs searchArgs)
		{
			return responseMaker.CreateMethodNotAllowedResponse(Request);
		}

		// Listing is refused (Get above), so no search is built.
		protected override Predicate[] GetPreds(DravivelUserPatientSearchArgs args) => new Predicate[0];

		protected override DravivelUserPatientModel NewModel(DravivelUserPatientBLL entity)
		{
			return new DravivelUserPatientModel(entity);
		}
	}
}
