// Stand-in for the framework's kit record (KIT).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Inventory
{
    [ClassDescription(TableName = "KIT", FriendlyName = "Kit")]
    public class KitBLL : EntityBase
    {
        [PropertyDescription(FieldName = "KIT_ID", Label = "Kit Id")] public int? KitId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patiient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "KIT_TEMPLATE_ID", Required = true, Label = "Kit Template Id")] public int? KitTemplateId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 50, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "DISCONTINUED", Required = true, Label = "Discontinued")] public bool? Discontinued { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "BAR_CODE", MaxLength = 200, Label = "Barcode")] public string BarCode { get; set; }
        [PropertyDescription(FieldName = "ASSIGNED_DATE")] public DateTime? AssignedDate { get; set; }

        /// <summary>The columns of the properties the callers name.</summary>
        public static class FieldNames
        {
            public const string Name = "NAME";
            public const string KitTemplateId = "KIT_TEMPLATE_ID";
            public const string KitId = "KIT_ID";
            public const string Discontinued = "DISCONTINUED";
            public const string CreateDate = "CREATE_DATE";
            public const string BarCode = "BAR_CODE";
            public const string Active = "ACTIVE";
            public const string PatientId = "PATIENT_ID";
            public const string Note = "NOTE";
            public const string AssignedDate = "ASSIGNED_DATE";
        }
    }
}
