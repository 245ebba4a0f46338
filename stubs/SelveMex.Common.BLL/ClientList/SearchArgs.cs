// Stand-in for the framework's search arguments of the finders (the client list).

namespace SelveMex.Common.BLL.ClientList
{
    /// <summary>The search of the client list; a criterion left null is not applied.</summary>
    public class ClientListViewArgs
    {
        public int? DravivelUserId { get; set; }
        public bool? Active { get; set; }
        public int? ClientStatusId { get; set; }
        public int? AlertTagId { get; set; }
        public string AlertText { get; set; }
        public int? AppointmentSeriesId { get; set; }
    }
}
