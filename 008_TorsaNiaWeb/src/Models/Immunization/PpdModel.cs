/*
 * Wraps a PpdBLL for the web layer. InternalMapToEntity maps this model onto the given entity in
 * the LhsToRhs direction and passes an empty exclusion list, so no property is named for
 * exclusion.
 */
using SelveMex.Common.BLL.Immunization;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Immunization
{
	[TypeScriptCodeGen]
	public class PpdModel : PpdModelBase
	{
		public PpdModel()
		{
		}

		public PpdModel(PpdBLL ppdBLL)
			: base(ppdBLL)
		{
		}

		protected override void InternalMapToEntity(PpdBLL entity)
		{
			Mapper.MapAllExcept<PpdBLL>(this, entity, MapDirection.LhsToRhs, new List<string>());
		}
	}
}
