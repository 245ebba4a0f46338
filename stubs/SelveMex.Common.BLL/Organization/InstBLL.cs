// Stand-in for the framework's institution record (INST).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Organization
{
    [ClassDescription(TableName = "INST", FriendlyName = "Institution")]
    public class InstBLL : EntityBase
    {
        [PropertyDescription(FieldName = "INST_ID")] public int? InstId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 100)] public string Name { get; set; }
        [PropertyDescription(FieldName = "LABEL_INSTITUTION", MaxLength = 100)] public string LabelInstitution { get; set; }
        [PropertyDescription(FieldName = "INSITUTION_CODE", MaxLength = 30)] public string InsitutionCode { get; set; }
        [PropertyDescription(FieldName = "WEB_ADDRESS", MaxLength = 200)] public string WebAddress { get; set; }
        [PropertyDescription(FieldName = "ALIAS", MaxLength = 100)] public string Alias { get; set; }
        [PropertyDescription(FieldName = "TAX_ID_NUMBER", MaxLength = 30)] public string TaxIdNumber { get; set; }
    }
}
