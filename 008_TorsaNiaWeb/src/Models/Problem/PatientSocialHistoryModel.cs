/*
 * Fills a social history entity from this model by letting the mapper copy every mapped property
 * in the Front direction.
 */
using System.Web;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Problem
{
	[TypeScriptCodeGen]
	public class PatientSocialHistoryModel : PatientSocialHistoryModelBase
	{
		protected override void InternalMapToEntity(PatientSocialHistoryBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.Front);
		}
	}
}
