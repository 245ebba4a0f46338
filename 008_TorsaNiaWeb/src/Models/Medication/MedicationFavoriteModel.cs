/*
 * Web model for a medication favorite that copies its values onto the business entity with the
 * shared mapper and accepts an entity only when Medid matches.
 */
using SelveMex.Common.BLL.Medication;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication
{
	[TypeScriptCodeGen]
	public class MedicationFavoriteModel : MedicationFavoriteModelBase
	{
		public MedicationFavoriteModel() : base()
		{ }

		public MedicationFavoriteModel(MedicationFavoriteBLL entity) : base(entity)
		{ }

		protected override void InternalMapToEntity(MedicationFavoriteBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.FromParent);
		}

		/// <summary>
		/// Only Medid is compared, so an entity with other differing fields still passes.
		/// </summary>
		protected override bool InternalValidateAgainstEntity(MedicationFavoriteBLL entity)
		{
			return Medid == entity.Medid;
		}
	}
}
