/*
 * Provides the patient-eligibility entity endpoints by extending the generic entity controller
 * base. The subclass adds only two things: a restricted-access check on the entity's patient and
 * construction of the response model. Data access, saving and response creation are passed to the
 * base class.
 */
using System.Net.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
	[PrefObjectAccess(typeof(PatientEligibilityBLL))]
	public class PatientEligibilityController : ApiEntityControllerBase<PatientEligibilityBLL, PatientEligibilityModel>
	{
		private readonly IRestrictedAccessCache restrictedAccessCache;

		public PatientEligibilityController(IEntityFinder finder,
			IEntityFactory entityFactory,
			WebApiSaveHelper saveHelper,
			IRestrictedAccessCache restrictedAccessCache,
			IHTTPResponseMaker responseMaker)
			: base(finder, entityFactory, saveHelper, responseMaker)
		{
			this.restrictedAccessCache = restrictedAccessCache;
		}

		/// <summary>
		/// Returns null when the user may access the entity's patient, otherwise the
		/// restricted-access response.
		/// </summary>
		protected override HttpResponseMessage CheckEntityAccess(PatientEligibilityBLL entity)
		{
			if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
			{
				return responseMaker.CreateRestrictedAccessResponse(Request);
			}
			return null;
		}

		/// <summary>
		/// Wraps the entity in the model type that this controller returns.
		/// </summary>
		protected override PatientEligibilityModel NewModel(PatientEligibilityBLL entity)
		{
			return new PatientEligibilityModel(entity);
		}
	}
}
