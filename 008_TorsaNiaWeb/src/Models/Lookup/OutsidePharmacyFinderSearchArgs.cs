using System.Linq;
using System.Web;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen()]
	public class OutsidePharmacyFinderSearchArgs : SearchArgsBase
    {
        /// <summary>
        /// Only Validate(bool) sets this, and InternalValidate reads it. Calling the parameterless
        /// Validate uses whatever value is already there, which is false on a new instance.
        /// </summary>
        private bool IsDradara { get; set; }

        /// <summary>
        /// Validate the args before the search. We need to know if this is a Dradara interface
        /// instead of a legacy interface which changes the requirements.
        /// </summary>
        /// <param name="isDradara"></param>
        /// <returns></returns>
	    public bool Validate(bool isDradara)
	    {
	        IsDradara = isDradara;
	        return base.Validate();
	    }

	    /// <summary>
	    /// These rules apply only on the Dradara path and not to mail order. At least one of
	    /// city, state or zip is needed. A city or zip that is present must also reach its minimum
	    /// length: zip "1234" fails, while a null zip passes.
	    /// </summary>
	    protected override bool InternalValidate()
		{
			if (IsDradara && Specialty != OutsidePharmacySpecialty.MailOrder)
			{
				if (string.IsNullOrWhiteSpace(City) && !StateId.HasValue && string.IsNullOrWhiteSpace(Zip))
				{
					ValidationErrors.Add(new BaseValidationError("City, State, or Zip is required."));
				}
				else
				{
					TestLength(City, "City", 4);
					TestLength(Zip, "Zip", 5);
				}
			}

			return ValidationErrors.Count == 0;
		}

		/// <summary>
		/// Null counts as absent and passes. Whitespace counts toward the length.
		/// </summary>
		private void TestLength(string value, string name, int length)
		{
			if (value != null && value.Length < length)
			{
				ValidationErrors.Add(new PropertyValidationError(string.Format("{0} must be at least {1} characters.", name, length), name));
			}
		}

		[PropertyDescription(Label = "Name")]
		public string Name { get; set; }

		[PropertyDescription(Label = "Specialty")]
		public OutsidePharmacySpecialty? Specialty { get; set; }

		[PropertyDescription(Label = "City")]
		public string City { get; set; }

		[PropertyDescription(Label = "State")]
		public int? StateId { get; set; }

		[PropertyDescription(Label = "Zip")]
		public string Zip { get; set; }

		[PropertyDescription(Label = "Interface Id")]
		public int? InterfaceId { get; set; }
    }
}
