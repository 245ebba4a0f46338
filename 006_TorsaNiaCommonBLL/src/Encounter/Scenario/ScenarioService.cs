/*
 * Handles a request to apply a scenario to an encounter note. It validates the argument and checks
 * encounter preconditions, which supply the encounter and its note. It then loads the scenario and
 * runs ScenarioApplier inside one transaction that saves the forms, the coding and the note.
 * Failures in validation, preconditions or loading come back as response errors, and once the try
 * block is entered the note's lock is released on every exit.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.CodeAction;
using SelveMex.Common.BLL.Encounter.Scenario;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Forms;
using ResponseErrorBase = TorsaNia.Common.BLL.ResponseError.ResponseErrorBase;
using ResponseErrorHelper = TorsaNia.Common.BLL.ResponseError.ResponseErrorHelper;
using ValidationErrors = TorsaNia.Common.BLL.ResponseError.ValidationErrors;

namespace TorsaNia.Common.BLL.Encounter.Scenario
{
	public class ScenarioService
	{
		private readonly IEncounterPreconditionChecker preconditionChecker;
		private readonly ScenarioApplier scenarioApplier;
		private readonly IEntityFinder finder;
		private readonly ITransFactory transFactory;

		public ScenarioService(IEncounterPreconditionChecker preconditionChecker, ScenarioApplier scenarioApplier, IEntityFinder finder, ITransFactory transFactory)
		{
			this.preconditionChecker = preconditionChecker;
			this.scenarioApplier = scenarioApplier;
			this.finder = finder;
			this.transFactory = transFactory;
		}

		public ApplyScenarioResponse Apply(ApplyScenarioArg args, DravivelUserBLL currentUser)
		{
			if (!args.Validate())
				return new ApplyScenarioResponse() { Error = new ValidationErrors(args) };

			EncounterPreconditionsResult preconRes = preconditionChecker.Check(args, currentUser.DravivelUserId.Value, true, FinalizeCheck.FinalizeOnly);
			if (!preconRes.Success)
				return new ApplyScenarioResponse() { Error = preconRes.ResponseError };

			EncounterBLL enc = preconRes.Encounter;
			EncounterNoteBLL encNote = preconRes.EncounterNote;
			ApplyScenarioResult applyRes = new();

			try
			{
				// A null scenario becomes a not-found response naming the requested id; the
				// finally block still releases the note lock.
				ScenarioBLL scenario = finder.SafeLoad<ScenarioBLL>(args.ScenarioId.Value);
				if (scenario == null)
					return GetResponse(new ResponseError.NotFoundError(typeof(ScenarioBLL), args.ScenarioId.Value), null);

				// The apply step and all saves share one transaction. Commit runs only if every
				// step before it returns, and the using block disposes the transaction either way.
				ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors(() =>
				{
					using TransBLL trans = transFactory.CreateTrans();
					applyRes = scenarioApplier.Apply(scenario, enc, encNote, false);
					enc.AllEncounterForms.Save(trans);
					enc.SaveCoding(trans);
					enc.AcceptCodingChanges();
					encNote.Save(trans);
					encNote.AcceptChanges();
					trans.Commit();
				}, encNote);

				// On an error, GetResponse leaves out the encounter but still copies any
				// notifications and deferred actions. If Apply did not finish, applyRes keeps its
				// empty default.
				return GetResponse(error, enc, applyRes?.ProcessActionsResult?.Notifications, applyRes?.ProcessActionsResult?.DeferredActions);
			}
			finally
			{
				encNote?.ReleaseLock();
			}
		}

		private ApplyScenarioResponse GetResponse(ResponseErrorBase error, EncounterBLL enc, List<string> notifications = null, List<ICodeAction> deferredActions = null)
		{
			// An error response never carries the encounter. Null lists are skipped; otherwise
			// their items are copied into the response's own lists, which have no setters.
			ApplyScenarioResponse res = error != null ? new() { Error = error } : new ApplyScenarioResponse() { Encounter = enc };
			notifications?.ForEach(m => res.Notifications.Add(m));
			deferredActions?.ForEach(a => res.DeferredActions.Add(a));
			return res;
		}
	}
}
