/*
 * Serves patient allergy records over Web API on top of a paged entity controller base, adding
 * search filters, per-patient restricted-access checks and saving that can also update an
 * encounter note. Creates and updates funnel into Save(model, entity, updateEncounter), which
 * validates the model, checks it against the entity, maps it, checks access, validates the entity,
 * loads the patient and then calls either allergyService.Save or allergyService.SaveToEncounter.
 * The encounter routes first pass through SaveToEncounter, which requires an encounter note id and
 * row version. Deactivation either edits the entity directly or builds a model and reuses the
 * encounter path, and deletion is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Allergy;
using TorsaNia.Common.BLL.ResponseError;
using TorsaNia.Web.Models.Allergy;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Allergy
{
	[PrefObjectAccess(typeof(PatientAllergyBLL))]
	public class PatientAllergyController :
		ApiPagedEntityControllerBase<PatientAllergyBLL, PatientAllergyModel, PatientAllergySearchArgs>
	{
		private readonly IRestrictedAccessCache restrictedAccessCache;
		private readonly IAllergyService allergyService;
		private readonly ResponseErrorAdapter responseErrorAdapter;
		private readonly DravivelUserBLL currentUser;
		private readonly EncounterResponseHelper encounterResponseHelper;

		public PatientAllergyController(IEntityFinder finder, IEntityFactory entityFactory, WebApiSaveHelper saveHelper,
			IRestrictedAccessCache restrictedAccessCache, IHTTPResponseMaker responseMaker, IAllergyService allergyService,
			ResponseErrorAdapter responseErrorAdapter, [CurrentUser] DravivelUserBLL currentUser, EncounterResponseHelper encounterResponseHelper) :
			base(finder, entityFactory, saveHelper, responseMaker)
		{
			this.restrictedAccessCache = restrictedAccessCache;
			this.allergyService = allergyService;
			this.responseErrorAdapter = responseErrorAdapter;
			this.currentUser = currentUser;
			this.encounterResponseHelper = encounterResponseHelper;
		}

		/// <summary>
		/// Adds a filter only for arguments that were supplied, so with PatientId and Active both
		/// null the array is empty. Active is stored as 1 or 0, so Active=true gives ACTIVE = 1.
		/// </summary>
		protected override Predicate[] GetPreds(PatientAllergySearchArgs args)
		{
			var preds = new List<Predicate>();
			if (args.PatientId.HasValue)
				preds.Add(new Predicate("PATIENT_ID", Operator.Equal, args.PatientId));

			if (args.Active.HasValue)
				preds.Add(new Predicate("ACTIVE", Operator.Equal, args.Active.Value ? 1 : 0));

			return preds.ToArray();
		}

		/// <summary>
		/// A null result lets the caller continue. Save returns any non-null response unchanged.
		/// </summary>
		protected override HttpResponseMessage CheckEntityAccess(PatientAllergyBLL entity)
		{
			if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
				return responseMaker.CreateRestrictedAccessResponse(Request);
			return null;
		}

		/// <summary>
		/// All stops at the first patient the user cannot access, so one restricted allergy rejects
		/// the whole batch. An empty sequence passes.
		/// </summary>
		protected override HttpResponseMessage CheckEntitiesAccess(IEnumerable<PatientAllergyBLL> entities)
		{
			if (entities.All(a => restrictedAccessCache.CurrentUserCanAccess2(a.PatientId)))
				return null;
			return
				responseMaker.CreateRestrictedAccessResponse(Request,
					"You do not have access to one or more of the requested patient allergies.");
		}

		protected override PatientAllergyModel NewModel(PatientAllergyBLL entity)
		{
			return new PatientAllergyModel(entity);
		}

		/// <summary>
		/// The base create/update hook takes the non-encounter path, so those requests never touch
		/// an encounter note.
		/// </summary>
		protected override HttpResponseMessage Save(PatientAllergyModel model, PatientAllergyBLL entity)
		{
			return Save(model, entity, false);
		}

		[HttpPost]
		[Route("api/patientAllergy/encounter")]
		public virtual HttpResponseMessage PostToEncounter(PatientAllergyModel model)
		{
			// A fresh entity whose fields are filled from the model later, by MapToEntity inside
			// Save.
			var patientAllergy = entityFactory.Create<PatientAllergyBLL>();

			return SaveToEncounter(model, patientAllergy);
		}

		[HttpPut]
		[Route("api/patientAllergy/encounter")]
		public virtual HttpResponseMessage PutToEncounter(PatientAllergyModel model)
		{
			// The model must carry UniqueNumber, because it is read with .Value before the lookup.
			var patientAllergy = finder.SafeLoad<PatientAllergyBLL>(model.UniqueNumber.Value);
			if (patientAllergy == null)
				return responseMaker.CreateNotFoundResponse<PatientAllergyBLL>(Request, model.UniqueNumber.Value);

			return SaveToEncounter(model, patientAllergy);
		}

		[HttpPut]
		[PrefAccess(PrefName.EditPatientAllergies)]
		[Route("api/patientAllergy/deactivate")]
		public virtual HttpResponseMessage Deactivate(PatientAllergyDeactivateModel model)
		{
			// The model is validated before its nullable PatientAllergyId and UpdateEncounterNote
			// are read with .Value.
			if (!model.Validate())
				return responseMaker.CreateBadRequestResponse(Request, model);

			var entity = finder.SafeLoad<PatientAllergyBLL>(model.PatientAllergyId.Value);
			if (entity == null)
				return responseMaker.CreateNotFoundResponse<PatientAllergyBLL>(Request, model.PatientAllergyId.Value);

			// False deactivates the entity directly. True goes through the encounter save, which
			// also needs the note id and row version.
			if (!model.UpdateEncounterNote.Value)
				return NonEncounterDeactivate(model, entity);

			return EncounterDeactivate(model, entity);
		}

		[NonAction]
		public HttpResponseMessage NonEncounterDeactivate(PatientAllergyDeactivateModel model, PatientAllergyBLL entity)
		{
			// This path bypasses Save, so it does its own access check. It also skips
			// model-against-entity validation and entity validation.
			if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
				return responseMaker.CreateRestrictedAccessResponse(Request);

			entity.SetRowVersion(model.RowVersion);
			entity.InactiveReason = model.DeactivateReason;
			entity.Active = false;

			// The patient is loaded by the entity's PatientId and handed to the service with the
			// entity. The model factory is passed as a delegate for the adapter to use.
			var patient = finder.SafeLoad<PatientBLL>(entity.PatientId.Value);
			AllergyResponse res = allergyService.Save(patient, entity);

			return responseErrorAdapter.ToResponseMessage(Request, res, () => NewModel(entity));
		}

		[NonAction]
		public HttpResponseMessage EncounterDeactivate(PatientAllergyDeactivateModel model, PatientAllergyBLL entity)
		{
			// Starts from the entity's current state so unchanged fields round-trip through
			// ValidateAgainstEntity and MapToEntity in Save. Only the deactivation fields and the
			// encounter note data are overridden.
			var giModel = NewModel(entity);
			giModel.RowVersion = model.RowVersion;
			giModel.InactiveReason = model.DeactivateReason;
			giModel.Active = false;
			giModel.EncounterNoteId = model.EncounterNoteId;
			giModel.EncounterNoteRowVersion = model.EncounterNoteRowVersion;

			return SaveToEncounter(giModel, entity);
		}

		protected HttpResponseMessage SaveToEncounter(PatientAllergyModel model, PatientAllergyBLL entity)
		{
			// Both checks return validation errors before Save runs, so a missing note id or a
			// blank row version never reaches mapping or the service.
			if (model.EncounterNoteId == null)
				return responseErrorAdapter.ToResponseMessage(Request,
					new ValidationErrors("EncounterNoteId is required."));
			if (string.IsNullOrWhiteSpace(model.EncounterNoteRowVersion))
				return responseErrorAdapter.ToResponseMessage(Request,
					new ValidationErrors("EncounterNoteRowVersion is required."));

			return Save(model, entity, true);
		}

		/// <summary>
		/// The order matters: the model is mapped onto the entity before CheckEntityAccess, so
		/// access is judged on the PatientId after mapping. For a new entity from PostToEncounter,
		/// that id exists only once the model has been mapped.
		/// </summary>
		protected HttpResponseMessage Save(PatientAllergyModel model, PatientAllergyBLL entity, bool updateEncounter)
		{
			if (!ModelState.IsValid || !model.Validate())
				return responseMaker.CreateBadRequestResponse(Request, model, ModelState);

			// Compares the incoming model with the loaded entity before any field is overwritten.
			if (!model.ValidateAgainstEntity(entity))
				return responseMaker.CreateBadRequestResponse(Request, "Suspicious Model Arguments");

			model.MapToEntity(entity);

			HttpResponseMessage resp = CheckEntityAccess(entity);
			if (resp != null)
				return resp;

			if (!entity.Validate())
				return responseMaker.CreateBadRequestResponse(Request, entity);

			// PatientId is read with .Value only after entity.Validate has passed. A missing
			// patient yields not-found.
			var patient = finder.SafeLoad<PatientBLL>(entity.PatientId.Value);
			if (patient == null)
				return responseMaker.CreateNotFoundResponse<PatientBLL>(Request, entity.PatientId.Value);

			if (updateEncounter)
			{
				// The encounter save gets the mapped entity plus the note id and row version, runs
				// as the current user, and its result is shaped by encounterResponseHelper instead
				// of responseErrorAdapter.
				var allergyEncounterArgs = new AllergyEncounterServiceArgs()
				{
					Allergy = entity,
					EncounterNoteId = model.EncounterNoteId,
					EncounterNoteRowVersion = model.EncounterNoteRowVersion
				};
				return encounterResponseHelper.GetResponse(allergyService.SaveToEncounter(allergyEncounterArgs, currentUser),
					Request);
			}

			return responseErrorAdapter.ToResponseMessage(Request, allergyService.Save(patient, entity), () => NewModel(entity));
		}

		[HttpGet]
		[Route("api/patientallergy/{patientId:int}/PatientHasActiveAllergies")]
		[PrefAccess(PrefName.DisplayPatientAllergies)]
		public HttpResponseMessage PatientHasActiveAllergies(int patientId)
		{
			// A missing patient gives bad request rather than not-found. The lookup happens before
			// the access check.
			PatientBLL patientBLL = finder.SafeLoad<PatientBLL>(patientId);
			if (patientBLL == null)
				return responseMaker.CreateBadRequestResponse(Request, string.Format("Could not find patient with ID: {0}", patientId));

			if (!restrictedAccessCache.CurrentUserCanAccess2(patientId))
				return responseMaker.CreateRestrictedAccessResponse(Request, "You do not have access to this patient.");

			// True when the patient has at least one active allergy, otherwise false; both come
			// back as OK responses.
			if (patientBLL.AllActiveAllergies.Length > 0)
			{
				return responseMaker.CreateOkResponse(Request, true);
			}

			return responseMaker.CreateOkResponse(Request, false);
		}

		/// <summary>
		/// We don't support deleting Patient Allergies
		/// </summary>
		public override HttpResponseMessage Delete(int id)
		{
			// Answers method-not-allowed for any id without loading the entity.
			return responseMaker.CreateMethodNotAllowedResponse(Request);
		}
	}
}
