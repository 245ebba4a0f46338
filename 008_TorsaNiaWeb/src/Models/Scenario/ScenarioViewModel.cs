/*
 * Flattens a ScenarioView into a client model by copying its eight fields one by one. There is no
 * parameterless constructor, so an instance can only be built from an existing view.
 */
using SelveMex.Common.BLL.Encounter.Scenario;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Scenario
{
	[CoverageExclude]
	[TypeScriptCodeGen]
	public class ScenarioViewModel : ModelBase
	{
		/// <summary>
		/// A null scenarioView throws at the first read. A field added to ScenarioView is not
		/// carried over unless a matching assignment is added here.
		/// </summary>
		public ScenarioViewModel(ScenarioView scenarioView)
		{
			this.ScenarioId = scenarioView.ScenarioId;
			this.Name = scenarioView.Name;
			this.Category = scenarioView.Category;
			this.Description = scenarioView.Description;
			this.CreateUser = scenarioView.CreateUser;
			this.IsDivisional = scenarioView.IsDivisional;
			this.Temporary = scenarioView.Temporary;
			this.Active = scenarioView.Active;
		}

		[PropertyDescription(Label = "Scenario Id")]
		public int? ScenarioId { get; set; }

		[PropertyDescription(Label = "Name")]
		public string Name { get; set; }

		[PropertyDescription(Label = "Category")]
		public string Category { get; set; }

		[PropertyDescription(Label = "Description")]
		public string Description { get; set; }

		[PropertyDescription(Label = "Create User")]
		public string CreateUser { get; set; }

		[PropertyDescription(Label = "Divisional")]
		public bool? IsDivisional { get; set; }

		[PropertyDescription(Label = "Temporary")]
		public bool? Temporary { get; set; }

		[PropertyDescription(Label = "Active")]
		public bool? Active { get; set; }
	}
}
