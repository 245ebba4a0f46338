/*
 * Carries the filter values for a client list as nullable properties on a search-args base, and
 * can be filled from a business-layer ClientListViewArgs through the shared mapper.
 */
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.BLL.ClientList;
using EvmeTra.WebAPI.Common.Data;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.ClientList
{
    /// <summary>
    /// Filters for the client list. DravivelUserId is required, and the other filters are optional.
    /// </summary>
    [TypeScriptCodeGen]
    public class ClientListViewArgsModel : SearchArgsBase
    {
        public ClientListViewArgsModel()
        { }

        public ClientListViewArgsModel(ClientListViewArgs finderView)
        {
            // MapAll with FromEntity fills this model's properties from finderView, so a property
            // only takes a value when the mapper pairs it with one on the entity.
            Mapper.MapAll(this, finderView, MapDirection.FromEntity);
        }

        /// <summary>
        /// The type is nullable even though this filter is required, so a missing value stays null
        /// and can be detected.
        /// </summary>
        [PropertyDescription(Label = "Dravivel User", Required = true)]
        public int? DravivelUserId { get; set; }

        [PropertyDescription(Label = "Appointment Series Id")]
        public int? AppointmentSeriesId { get; set; }

        [PropertyDescription(Label = "Client Status Id")]
        public int? ClientStatusId { get; set; }

        [PropertyDescription(Label = "Active")]
        public bool? Active { get; set; }

        [PropertyDescription(Label = "Alert Tag Id")]
        public int? AlertTagId { get; set; }

        [PropertyDescription(Label = "Alert Text")]
        public string AlertText { get; set; }
    }
}
