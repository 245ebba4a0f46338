/*
 * Pairs an IsLatest flag with an EncounterModel; unlike the other encounter models here, it does
 * not derive from ModelBase.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter
{
	[TypeScriptCodeGen]
	public class EnsureLatestResult
	{
		[PropertyDescription(Label = "Is Latest")]
		public bool IsLatest { get; set; }
		
		[PropertyDescription(Label = "Encounter Model")]
		[TypeScriptCodeGenReference("EncounterModel", "")]
		public EncounterModel Encounter { get; set; }
	}
}
