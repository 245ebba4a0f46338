/*
 * Web model for ImmunizationReasonBLL lookup records, marked with TypeScriptCodeGen, that reads
 * through its base and writes back through Mapper.
 */
using System.Linq;
using System.Web;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lookup
{
	[TypeScriptCodeGen()]
	public class ImmunizationReasonModel : ImmunizationReasonModelBase
	{
		public ImmunizationReasonModel()
			: base()
		{ }

		public ImmunizationReasonModel(ImmunizationReasonBLL bllObj)
			: base(bllObj)
		{ }


		protected override void InternalMapToEntity(ImmunizationReasonBLL entity)
		{
			// The only step in writing back is Mapper.MapAll, with no properties handled by hand.
			Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
		}
	}
}
