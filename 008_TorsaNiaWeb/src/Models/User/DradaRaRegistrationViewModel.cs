/*
 * Read-only view of a registration record, built from a DradaRaRegistrationBLL by copying five
 * fields by hand in its single constructor.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.BLL.User;

namespace TorsaNia.Web.Models.User
{
    [TypeScriptCodeGen]
    public class DradaRaRegistrationViewModel : ModelBase
    {
        /// <summary>
        /// There is no parameterless constructor, so every instance is created from an entity.
        /// </summary>
        public DradaRaRegistrationViewModel(DradaRaRegistrationBLL entity)
        {
            DradaraRegistrationId = entity.DradaraRegistrationId;
            Spi = entity.Spi;
            Dea = entity.Dea;
            // Only the entity's first address line is carried, and the model exposes it under the
            // shorter name Address.
            Address = entity.Address1;
            HasAnyServiceLevel = entity.HasAnyServiceLevel;
        }

        [PropertyDescription(Label = "Dradara Registration Id")]
        public int? DradaraRegistrationId { get; set; }

        [PropertyDescription(Label = "Spi Number")]
        public string Spi { get; set; }

        [PropertyDescription(Label = "DEA Number")]
        public string Dea { get; set; }

        [PropertyDescription(Label = "Address 1")]
        public string Address { get; set; }

        [PropertyDescription(Label = "Has Service Levels")]
        public bool HasAnyServiceLevel { get; set; }
    }
}
