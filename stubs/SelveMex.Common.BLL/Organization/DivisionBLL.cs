// Stand-in for the framework's division record (DIVISION).
using System.Collections.Generic;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Organization
{
    [ClassDescription(TableName = "DIVISION", FriendlyName = "Division")]
    public class DivisionBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division ID")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "SITE_ID", Required = true, Label = "Site")] public int? SiteId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "DIVISION_NPI", MaxLength = 10, Label = "NPI")] public string DivisionNpi { get; set; }
        [PropertyDescription(FieldName = "COUNSELING", Required = true, Label = "Counseling")] public bool? Counseling { get; set; }
        [PropertyDescription(FieldName = "CHART_TEMPLATE_ID", Required = true, Label = "Default Chart Template")] public int? ChartTemplateId { get; set; }
        [PropertyDescription(FieldName = "TAX_ID_NUMBER", MaxLength = 20, Label = "Tax Identification Number")] public string TaxIdNumber { get; set; }
        [PropertyDescription(FieldName = "WEB_PORTAL_DISPLAY_NAME", MaxLength = 60, Label = "Web Portal Display Name")] public string WebPortalDisplayName { get; set; }
        public BindingListCachedDelete<WebAppointmentFormBLL> AllWebAppointmentForms => Children<WebAppointmentFormBLL>("DIVISION_ID");
        public BindingListCachedDelete<WebAppointmentDivInfoBLL> AllWebAppointmentDivisionInformation => Children<WebAppointmentDivInfoBLL>("DIVISION_ID");
    }
}

namespace SelveMex.Common.BLL.Organization
{
    /// <summary>The finder of divisions that the division controller takes; it searches through the entity finder itself.</summary>
    public class DivisionBLLFinder
    {
    }
}
