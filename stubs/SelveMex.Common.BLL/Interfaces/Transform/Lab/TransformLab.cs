// Stand-in for the framework's lab transform record (TRANSFORM_LAB): a lab interface whose requisitions
// are transformed (edited) before they are sent.
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Interfaces.Transform.Lab
{
    [ClassDescription(TableName = "TRANSFORM_LAB", FriendlyName = "Transform Lab")]
    public class TransformLab : EntityBase
    {
        [PropertyDescription(FieldName = "TRANSFORM_LAB_ID")] public int? TransformLabId { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_ID", Required = true)] public int? InterfaceId { get; set; }
    }
}
