/*
 * Exposes a Web API controller for a patient's outside medications, built on the paged entity
 * controller base with a patient-id filter and restricted-access checks on single records and on
 * sets of records. Writes come in two kinds: a plain save through the outside-medication service,
 * and an encounter save that also needs an encounter note id and row version and passes the
 * current user to the service. Both kinds, including deactivation tied to an encounter, funnel
 * into the three-argument Save, which validates, maps, checks access and loads the patient before
 * calling the service. Deletion is refused, and deactivation sets Active to false instead.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.OutsideMedication;
using TorsaNia.Common.BLL.ResponseError;
using TorsaNia.Web.Models.Medication;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Medication
{
	[PrefObjectAccess(typeof(PatientOutsideMedicationBLL))]
	public class PatientOutsideMedicationController : ApiPagedEntityControllerBase<PatientOutsideMedicationBLL, PatientOutsideMedicationModel, PatientOutsideMedicationSearchArgs>
	{
		private readonly IRestrictedAccessCache restrictedAccessCache;
		private readonly IOutsideMedicationService outsideMedService;
		private readonly ResponseErrorAdapter responseErrorAdapter;
		/// <summary>
		/// Injected through the CurrentUser attribute and passed only to the encounter save.
		/// </summary>
		private readonly DravivelUserBLL currentUser;
		private readonly EncounterResponseHelper encounterResponseHelper;

		public PatientOutsideMedicationController(
			IEntityFinder entityFinder,
			IEntityFactory entityFactory,
			WebApiSaveHelper saveHelper,
			IRestrictedAccessCache restrictedAccessCache,
			IHTTPResponseMaker responseMaker,
			IOutsideMedicationService outsideMedService,
			ResponseErrorAdapter responseErrorAdapter,
			[CurrentUser] DravivelUserBLL currentUser,
			EncounterResponseHelper encounterResponseHelper) 
			: base(entityFinder, entityFactory, saveHelper, responseMaker)
		{
			this.restrictedAccessCache = restrictedAccessCache;
			this.outsideMedService = outsideMedService;
			this.responseErrorAdapter = responseErrorAdapter;
			this.currentUser = currentUser;
			this.encounterResponseHelper = encounterResponseHelper;
		}

		protected override HttpResponseMessage CheckEntityAccess(PatientOutsideMedicationBLL entity)
		{
			// A rejection here carries no custom message, unlike the rejection from the collection
			// check below.
			if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
			{
				return responseMaker.CreateRestrictedAccessResponse(Request);
			}
			return null;
		}

		protected override HttpResponseMessage CheckEntitiesAccess(System.Collections.Generic.IEnumerable<PatientOutsideMedicationBLL> entities)
		{
			// One inaccessible record rejects the whole set; an empty set passes because All
			// returns true on an empty sequence.
			if (entities.All(a => restrictedAccessCache.CurrentUserCanAccess2(a.PatientId)))
			{
				return null;
			}
			return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to one or more of the requested patient medications.");
		}

		protected override Predicate[] GetPreds(PatientOutsideMedicationSearchArgs args)
		{
			var preds = new System.Collections.Generic.List<Predicate>();

			// Without a PatientId in the search args, the array is empty and no filter is added.
			if (args.PatientId.HasValue)
			{
				preds.Add(new Predicate("PATIENT_ID", Operator.Equals, args.PatientId));
			}
			return preds.ToArray();
		}

		[HttpPost]
		[Route("api/PatientOutsideMedication/encounter")]
		public virtual HttpResponseMessage PostToEncounter(PatientOutsideMedicationModel model)
		{
			var entity = entityFactory.Create<PatientOutsideMedicationBLL>();
			return SaveToEncounter(model, entity);
		}

		[HttpPut]
		[Route("api/PatientOutsideMedication/encounter")]
		public virtual HttpResponseMessage PutToEncounter(PatientOutsideMedicationModel model)
		{
			// Requires UniqueNumber to hold a value; the stored record is loaded so that Save can
			// check the model against it before mapping.
			var entity = finder.SafeLoad<PatientOutsideMedicationBLL>(model.UniqueNumber.Value);
			if (entity == null)
			{
				return responseMaker.CreateNotFoundResponse<PatientOutsideMedicationBLL>(Request, model.UniqueNumber.Value);
			}
			return SaveToEncounter(model, entity);
		}

		[HttpPut]
		[PrefAccess(SelveMex.Common.BLL.Prefs.PrefName.PatientOutsideMedicationDelete)]
		[Route("api/PatientOutsideMedication/deactivate")]
		public virtual HttpResponseMessage Deactivate(OutsideMedDeactivateModel model)
		{
			// Validation runs before the record is loaded, so an invalid model never reaches the
			// finder.
			if (!model.Validate())
			{
				return responseMaker.CreateBadRequestResponse(Request, model);
			}

			var entity = finder.SafeLoad<PatientOutsideMedicationBLL>(model.PatientOutsideMedicationId.Value);
			if (entity == null)
			{
				return responseMaker.CreateNotFoundResponse<PatientOutsideMedicationBLL>(Request, model.PatientOutsideMedicationId.Value);
			}

			// UpdateEncounterNote chooses the path: false deactivates through the service
			// directly, and true rebuilds a full model and goes through the encounter save with
			// all its checks.
			if (!model.UpdateEncounterNote.Value)
			{
				return NonEncounterDeactivate(model, entity);
			}

			return EncounterDeactivate(model, entity);
		}

		/// <summary>
		/// NonAction keeps Web API from exposing this public method as an action; it is reached
		/// only through Deactivate.
		/// </summary>
		[System.Web.Http.NonAction]
		public HttpResponseMessage NonEncounterDeactivate(OutsideMedDeactivateModel model, PatientOutsideMedicationBLL entity)
		{
			// This path bypasses Save, so it repeats the access check itself before changing the
			// entity.
			if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
			{
				return responseMaker.CreateRestrictedAccessResponse(Request);
			}

			// Set up the arguments to the deactivation.
			entity.SetRowVersion(model.RowVersion);
			// Only the row version, the reason and the active flag change; all other fields keep
			// their loaded values.
			entity.InactiveReason = model.DeactivateReason;
			entity.Active = false;
			
			var patient = finder.SafeLoad<SelveMex.Common.BLL.Patient.PatientBLL>(entity.PatientId.Value);

			var serviceResponse = outsideMedService.Save(patient, entity);

			// Return it.
			return responseErrorAdapter.ToResponseMessage(
				Request, 
				serviceResponse,
				() => NewModel(entity)
			);
		}
		
		[System.Web.Http.NonAction]
		public HttpResponseMessage EncounterDeactivate(OutsideMedDeactivateModel model, PatientOutsideMedicationBLL entity)
		{
			// Starting from the stored entity's values means that only the deactivation fields and
			// the encounter note details differ when Save maps the model back.
			var patchModel = NewModel(entity);
			patchModel.RowVersion = model.RowVersion;
			patchModel.InactiveReason = model.DeactivateReason;
			patchModel.Active = false;
			patchModel.EncounterNoteId = model.EncounterNoteId;
			patchModel.EncounterNoteRowVersion = model.EncounterNoteRowVersion;

			return SaveToEncounter(patchModel, entity);
		}

		protected HttpResponseMessage SaveToEncounter(PatientOutsideMedicationModel model, PatientOutsideMedicationBLL entity)
		{
			// Both encounter note fields are checked before Save's own validation, and a missing
			// id is reported ahead of a blank row version.
			if (!model.EncounterNoteId.HasValue)
			{
				return responseErrorAdapter.ToResponseMessage(
					Request,
					new ValidationErrors($"EncounterNoteId is required.")
				);
			}

			if (string.IsNullOrWhiteSpace(model.EncounterNoteRowVersion))
			{
				return responseErrorAdapter.ToResponseMessage(
					Request,
					new ValidationErrors($"EncounterNoteRowVersion is required.")
				);
			}

			return Save(model, entity, updateEncounter: true);
		}

		protected override HttpResponseMessage Save(PatientOutsideMedicationModel model, PatientOutsideMedicationBLL entity)
		{
			// Overriding the base Save makes calls from the base class take the non-encounter
			// path.
			return Save(model, entity, updateEncounter: false);
		}

		protected HttpResponseMessage Save(PatientOutsideMedicationModel model, PatientOutsideMedicationBLL entity, bool updateEncounter)
		{
			if (!ModelState.IsValid || !model.Validate())
			{
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
			}

			// ValidateAgainstEntity runs before MapToEntity, so the incoming model is compared
			// with the entity as loaded or as freshly created.
			if (!model.ValidateAgainstEntity(entity))
			{
				return responseMaker.CreateBadRequestResponse(Request, "Suspicious Model Arguments");
			}

			model.MapToEntity(entity);

			// Access is checked after mapping, so it judges the patient id the entity will be
			// saved with, not only the one it was loaded with.
			var accessResponse = CheckEntityAccess(entity);
			if (accessResponse != null)
			{
				return accessResponse;
			}
			
			if (!entity.Validate())
			{
				return responseMaker.CreateBadRequestResponse(Request, entity);
			}

			// If the patient cannot be loaded, the request ends with not-found before anything is
			// saved.
			var patient = finder.SafeLoad<SelveMex.Common.BLL.Patient.PatientBLL>(entity.PatientId.Value);

			if (patient == null)
			{
				return responseMaker.CreateNotFoundResponse<SelveMex.Common.BLL.Patient.PatientBLL>(
					Request, entity.PatientId.Value);
			}

			// Save the entity.
			if (updateEncounter)
			{
				// An encounter save hands the entity and the note details to SaveToEncounter and
				// lets encounterResponseHelper build the reply instead of responseErrorAdapter.
				var saveArgs = new OutsideMedEncounterServiceArgs
				{
					OutsideMed = entity,
					EncounterNoteId = model.EncounterNoteId,
					EncounterNoteRowVersion = model.EncounterNoteRowVersion
				};

				var serviceResposne = outsideMedService.SaveToEncounter(saveArgs, currentUser);
				return encounterResponseHelper.GetResponse(serviceResposne, Request);
			}

			var saveResponse = outsideMedService.Save(patient, entity);
			// NewModel is passed as a callback, so any reply model is built from the entity as it
			// stands after the service call, not from the incoming model.
			return responseErrorAdapter.ToResponseMessage(
				Request, 
				saveResponse,
				() => NewModel(entity)
				);
		}

		protected override PatientOutsideMedicationModel NewModel(PatientOutsideMedicationBLL entity)
		{
			return new PatientOutsideMedicationModel(entity);
		}

		public override HttpResponseMessage Delete(int id)
		{
			// Delete is always answered with method-not-allowed; this controller retires records
			// through Deactivate, which sets Active to false.
			return responseMaker.CreateMethodNotAllowedResponse(Request);
		}
	}
}
