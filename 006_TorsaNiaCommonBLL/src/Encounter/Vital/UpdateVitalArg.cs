using SelveMex.Common.Shared;

namespace TorsaNia.Common.BLL.Encounter.Vital
{
    /// <summary>
    /// The new values of an encounter's vitals.
    /// </summary>
    public class UpdateVitalArg : AddVitalArg
    {
        [PropertyDescription(Label = "Vital Id", Required = true)]
        public int? VitalId { get; set; }
    }
}
