// Stand-in for the framework's client status record (CLIENT_STATUS).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CLIENT_STATUS", FriendlyName = "Client Status")]
    public class ClientStatusBLL : EntityBase
    {
        [PropertyDescription(FieldName = "CLIENT_STATUS_ID", Label = "Client Status ID")] public int? ClientStatusId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 30, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
