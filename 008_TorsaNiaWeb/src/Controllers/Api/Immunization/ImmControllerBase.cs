/*
 * Provides a generic Web API base controller for immunization-related patient records. Get, Post,
 * Put and Delete pass straight to the entity controller base, each gated by its own preference
 * attribute for view, add, edit or delete. The access hook CheckEntityAccess rejects a record
 * whose patient the current user cannot reach according to the restricted-access cache. NewModel
 * builds a model by mapping the entity's values into a new instance. The concrete controllers at
 * the end close the generic over one BLL entity and model pair and only forward their injected
 * dependencies.
 */
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Immunization
{
	/// <summary>
	/// TEntity must be an EntityBase that implements IPatientEntity and has a parameterless
	/// constructor; TModel's new() constraint is what lets NewModel construct it without arguments.
	/// </summary>
	public abstract class ImmControllerBase<TEntity, TModel> 
		: ApiEntityControllerBase<TEntity, TModel> 
		where TEntity : EntityBase, IPatientEntity, new()
		where TModel : EntityModelBase<TEntity>, new()
	{
		protected readonly IRestrictedAccessCache restrictedAccessCache;

		protected ImmControllerBase(
			IEntityFinder finder,
			IEntityFactory factory,
			WebApiSaveHelper saveHelper,
			IHTTPResponseMaker responseMaker,
			IRestrictedAccessCache restrictedAccessCache)
			: base(finder, factory, saveHelper, responseMaker)
		{
			// Held for CheckEntityAccess and, being protected, also reachable from derived
			// controllers.
			this.restrictedAccessCache = restrictedAccessCache;
		}

		[PrefAccess(PrefName.PatientImmunizationView)]
		public override HttpResponseMessage Get(int id)
		{
			// Each of the four overrides only adds its own preference attribute and defers
			// everything else to the base implementation.
			return base.Get(id);
		}

		[PrefAccess(PrefName.PatientImmunizationAdd)]
		public override HttpResponseMessage Post(TModel model)
		{
			return base.Post(model);
		}

		[PrefAccess(PrefName.PatientImmunizationEdit)]
		public override HttpResponseMessage Put(TModel model)
		{
			return base.Put(model);
		}

		[PrefAccess(PrefName.PatientImmunizationDelete)]
		public override HttpResponseMessage Delete(int id)
		{
			return base.Delete(id);
		}

		protected override HttpResponseMessage CheckEntityAccess(TEntity entity)
		{			
			// Because TEntity is constrained to IPatientEntity, this cast yields null only when
			// entity itself is null, and the null-conditional on the next line absorbs that case.
			var patientEntity = entity as IPatientEntity;
			// An entity with no patient id gets null, the same result as the granted path below,
			// so it is never checked against the cache.
			if (patientEntity?.PatientId == null)
			{
				return null;
			}

			// PatientId is nullable, so it is cast to int only after the null check; a record with
			// PatientId 42 asks the cache whether the current user may reach patient 42.
			if (!restrictedAccessCache.CurrentUserCanAccess2((int)patientEntity.PatientId))
			{
				return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");
			}
			return null;
		}

		protected override TModel NewModel(TEntity entity)
		{
			TModel model = new TModel();
			// MapDirection.ToModel fills the new model from the entity's values.
			Mapper.MapAll(model, entity, MapDirection.ToModel);

			return model;
		}
	}

	/// <summary>
	/// Each concrete controller below fixes an entity and model pair and forwards its five
	/// dependencies unchanged; its access rules and preferences come entirely from
	/// ImmControllerBase.
	/// </summary>
	public class TSpotController : ImmControllerBase<SelveMex.Common.BLL.Immunization.TSpotBLL, TorsaNia.Web.Models.Immunization.TSpotModel>
	{
		public TSpotController(
			IEntityFinder finder,
			IEntityFactory factory,
			WebApiSaveHelper saveHelper,
			IHTTPResponseMaker responseMaker,
			IRestrictedAccessCache restrictedAccessCache)
			: base(finder, factory, saveHelper, responseMaker, restrictedAccessCache)
		{
		}
	}

	public class TreatmentController : ImmControllerBase<SelveMex.Common.BLL.Immunization.TreatmentBLL, TorsaNia.Web.Models.Immunization.TreatmentModel>
	{
		public TreatmentController(
			IEntityFinder finder,
			IEntityFactory factory,
			WebApiSaveHelper saveHelper,
			IHTTPResponseMaker responseMaker,
			IRestrictedAccessCache restrictedAccessCache)
			: base(finder, factory, saveHelper, responseMaker, restrictedAccessCache)
		{
		}
	}

	public class QftgController : ImmControllerBase<SelveMex.Common.BLL.Immunization.QftgBLL, TorsaNia.Web.Models.Immunization.QftgModel>
	{
		public QftgController(
			IEntityFinder finder,
			IEntityFactory factory,
			WebApiSaveHelper saveHelper,
			IHTTPResponseMaker responseMaker,
			IRestrictedAccessCache restrictedAccessCache)
			: base(finder, factory, saveHelper, responseMaker, restrictedAccessCache)
		{
		}
	}

	public class MtbRifController : ImmControllerBase<SelveMex.Common.BLL.Immunization.MtbRifBLL, TorsaNia.Web.Models.Immunization.MtbRifModel>
	{
		public MtbRifController(
			IEntityFinder finder,
			IEntityFactory factory,
			WebApiSaveHelper saveHelper,
			IHTTPResponseMaker responseMaker,
			IRestrictedAccessCache restrictedAccessCache)
			: base(finder, factory, saveHelper, responseMaker, restrictedAccessCache)
		{
		}
	}

	public class InhalationTherapyController : ImmControllerBase<SelveMex.Common.BLL.Immunization.InhalationTherapyBLL, TorsaNia.Web.Models.Immunization.InhalationTherapyModel>
	{
		public InhalationTherapyController(
			IEntityFinder finder,
			IEntityFactory factory,
			WebApiSaveHelper saveHelper,
			IHTTPResponseMaker responseMaker,
			IRestrictedAccessCache restrictedAccessCache)
			: base(finder, factory, saveHelper, responseMaker, restrictedAccessCache)
		{
		}
	}

	public class ChestXRayController : ImmControllerBase<SelveMex.Common.BLL.Immunization.ChestXRayBLL, TorsaNia.Web.Models.Immunization.ChestXRayModel>
	{
		public ChestXRayController(
			IEntityFinder finder,
			IEntityFactory factory,
			WebApiSaveHelper saveHelper,
			IHTTPResponseMaker responseMaker,
			IRestrictedAccessCache restrictedAccessCache)
			: base(finder, factory, saveHelper, responseMaker, restrictedAccessCache)
		{
		}
	}

	public class ImmDiseaseIncidenceController : ImmControllerBase<SelveMex.Common.BLL.Immunization.ImmDiseaseIncidenceBLL, TorsaNia.Web.Models.Immunization.ImmDiseaseIncidenceModel>
	{
		public ImmDiseaseIncidenceController(
			IEntityFinder finder,
			IEntityFactory factory,
			WebApiSaveHelper saveHelper,
			IHTTPResponseMaker responseMaker,
			IRestrictedAccessCache restrictedAccessCache)
			: base(finder, factory, saveHelper, responseMaker, restrictedAccessCache)
		{
		}
	}
}
