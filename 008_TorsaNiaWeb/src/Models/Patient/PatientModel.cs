/*
 * Web model for a patient that maps onto the entity with the shared mapper and adds a readable
 * gender label.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Patient
{
	[TypeScriptCodeGen]
	public class PatientModel : PatientModelBase
	{
		public PatientModel() { }
		public PatientModel(PatientBLL bllObj) : base(bllObj) { }

		protected override void InternalMapToEntity(PatientBLL entity)
		{
			Mapper.MapAll(this, entity, MapDirection.FromParent);
		}

		[PropertyDescription(Label = "Gender", Hint = "Gender")]
		public string GenderText
		{
			// Returns an empty string when Gender is null, otherwise the enum value's description
			// text from EnumDescConverter.
			get
			{
				if (Gender.HasValue == false)
					return "";
				return EnumDescConverter.GetEnumDescription(Gender.Value);
			}
		}
	}
}
