// Stand-in for the framework's user resource div access view (the USER_RESOURCE_DIV_ACCESS_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Scheduling
{
    [ClassDescription(TableName = "USER_RESOURCE_DIV_ACCESS_VIEW", KeyField = "DIVISION_ACCESS_ID", FriendlyName = "User Resource Div Access View", DataAudited = false)]
    public class UserResourceDivAccessView : EntityBase
    {
        [PropertyDescription(FieldName = "DIVISION_ACCESS_ID", Label = "Division Access Id")] public int DivisionAccessId { get; set; }
        [PropertyDescription(FieldName = "SITE_NAME", Label = "Site")] public string SiteName { get; set; }
        [PropertyDescription(FieldName = "DIVISION_NAME", Label = "Division")] public string DivisionName { get; set; }
        [PropertyDescription(FieldName = "USER_ACCOUNT_ID", Label = "Division Accoutn Id")] public int UserAccountId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division Id")] public int DivisionId { get; set; }
        [PropertyDescription(FieldName = "FREE_TIME", Label = "%")] public int FreeTime { get; set; }
        [PropertyDescription(FieldName = "NEXT_AVAIL_APPT_TIME", Label = "Time")] public DateTime? NextAvailApptTime { get; set; }
        [PropertyDescription(FieldName = "IS_USER", Label = "IsUser")] public bool IsUser { get; set; }
        [PropertyDescription(FieldName = "TYPE", Label = "Type")] public string Type { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_NAME", Label = "Name")] public string DisplayName { get; set; }
        [PropertyDescription(FieldName = "COUNSELING", Label = "Counseling")] public bool Counseling { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "SCHEDULABLE", Label = "Schedulable")] public bool? Schedulable { get; set; }
    }
}
