// Stand-in for the framework's eligibility record (ELIGIBILITY).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "ELIGIBILITY", FriendlyName = "Eligibility")]
    public class EligibilityBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ELIGIBILITY_ID", Label = "Eligibility ID")] public int? EligibilityId { get; set; }
        [PropertyDescription(FieldName = "PLAN_ID", Label = "Plan")] public int? PlanId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "EFFECTIVE_DATE", Label = "Effective Date")] public DateTime? EffectiveDate { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expiration Date")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "DISALLOW_TERMINATION", Required = true, Label = "Disallow Patient Eligibility Termination")] public bool? DisallowTermination { get; set; }
        [PropertyDescription(FieldName = "CAN_SCHEDULE_WEB_APPOINTMENTS", Required = true, Label = "Can Schedule Web Appointments")] public bool? CanScheduleWebAppointments { get; set; }

        /// <summary>The columns of the properties the callers name.</summary>
        public static class PropName
        {
            public const string EligibilityId = "ELIGIBILITY_ID";
        }
    }
}
