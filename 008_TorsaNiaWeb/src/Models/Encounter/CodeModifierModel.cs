/*
 * Carries a procedure modifier's code and description as a web model, either filled from an
 * IProcedureModifier or left empty by the parameterless constructor.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter
{
	[TypeScriptCodeGen]
	public class CodeModifierModel : ModelBase
	{
		public CodeModifierModel()
		{
		}

		public CodeModifierModel(IProcedureModifier modifier)
		{
			Code = modifier.Code;
			Description = modifier.Description;
		}
				
		[PropertyDescription(Label = "Code")]
		public string Code { get; set; }	
		
		[PropertyDescription(Label = "Description")]
		public string Description { get; set; }
	}
}
