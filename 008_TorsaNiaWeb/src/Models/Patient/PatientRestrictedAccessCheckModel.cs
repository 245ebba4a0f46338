/*
 * Carries a nullable patient id and a display name, with no base class, validation or mapping of
 * its own.
 */
namespace TorsaNia.Web.Models.Patient
{
    using SelveMex.Common.Shared;

    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class PatientRestrictedAccessCheckModel
    {
        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Name of Patient")]
        public string DisplayName { get; set; }
    }
}
