/*
 * Request and result types for applying a scenario to an encounter note. The argument carries
 * three ids, each marked required. The response collects notifications and deferred code actions.
 * The result carries the outcome of processing the scenario's code and diagnosis actions.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.CodeAction;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Forms;
using TorsaNia.Common.BLL.NotificationMessages;

namespace TorsaNia.Common.BLL.Encounter.Scenario
{
    public class ApplyScenarioArg : BaseSimple, IEncounterServiceArgs, IValidation
	{
		[PropertyDescription(Label = "Encounter Note id", Required = true)]
		public int? EncounterNoteId { get; set; }

		[PropertyDescription(Label = "Row Version", Required = true)]
		public string EncounterNoteRowVersion { get; set; }

		/// <summary>
		/// Nullable so a missing id can be detected; ScenarioService reads Value only after
		/// Validate passes.
		/// </summary>
		[PropertyDescription(Label = "Scenario Id", Required = true)]
		public int? ScenarioId { get; set; }
	}

	public class ApplyScenarioResponse : EncounterResponse, IDeferredActionsResponse, INotificationMessages
	{
		/// <summary>
		/// The list is created with the object and has no setter, so this is true only once a
		/// notification has been added.
		/// </summary>
		public bool HasNotifications => Notifications?.Count > 0;
		public List<string> Notifications { get; } = new();
		public List<ICodeAction> DeferredActions { get; } = new();
	}

	/// <summary>
	/// Return value, not part of the response object.
	/// </summary>
	public class ApplyScenarioResult
	{
		/// <summary>
		/// Starts as an empty result, so callers can read it even when Apply never assigns one.
		/// </summary>
		public ProcessActionsResult ProcessActionsResult { get; set; } = new();
	}
}
