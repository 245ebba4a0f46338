/*
 * Validates search arguments: after the base checks, it fails unless at least one public instance
 * property with a property description attribute holds a non-null value.
 */
using System.Reflection;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace EvmeTra.WebAPI.Common.Models
{
	public class SearchArgsBase : ModelBase
	{
		protected override bool InternalValidate()
		{
			base.InternalValidate();
			TestForNoCriteria();
			return this.ValidationErrors.Count == 0;
		}

		private void TestForNoCriteria()
		{
			bool hasSearchParams = false;

			foreach (PropertyInfo info in this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				var pda = PropertyDescriptionAttribute.GetPDA(info);
				if (pda != null)
				{
					object val = info.GetValue(this);
					// Only null counts as absent: an empty string, or a non-nullable int holding
					// 0, still counts as a criterion.
					if (val != null)
					{
						hasSearchParams = true;
						break;
					}
				}
			}

			if (!hasSearchParams)
			{
				this.ValidationErrors.Add(new BaseValidationError("At least one search criteria must be specified"));
			}
		}
	}
}
