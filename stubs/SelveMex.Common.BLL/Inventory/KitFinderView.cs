// Stand-in for the framework's kit finder view (the KIT_FINDER_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Inventory
{
    [ClassDescription(TableName = "KIT_FINDER_VIEW", KeyField = "KIT_ID", FriendlyName = "Kit Finder View", DataAudited = false)]
    public class KitFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "KIT_ID", Label = "Kit Id")] public int? KitId { get; set; }
        [PropertyDescription(FieldName = "KIT_TEMPLATE_ID", Label = "Kit Template Id")] public int? KitTemplateId { get; set; }
        [PropertyDescription(FieldName = "NAME", Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool Active { get; set; }
        [PropertyDescription(FieldName = "DISCONTINUED", Label = "Discontinued")] public bool Discontinued { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "BAR_CODE", Label = "Barcode")] public string BarCode { get; set; }
        [PropertyDescription(FieldName = "ASSIGNED_DATE", Label = "Assigned Date")] public DateTime? AssignedDate { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patiient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "FIRST_NAME", Label = "First Name")] public string FirstName { get; set; }
        [PropertyDescription(FieldName = "LAST_NAME", Label = "Last Name")] public string LastName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_DISPLAY_NAME", Label = "Patient Display Name")] public string PatientDisplayName { get; set; }

        /// <summary>The names of the view's columns.</summary>
        public static class FieldNames
        {
            public const string KitId = "KIT_ID";
            public const string KitTemplateId = "KIT_TEMPLATE_ID";
            public const string Name = "NAME";
            public const string Active = "ACTIVE";
            public const string Discontinued = "DISCONTINUED";
            public const string Note = "NOTE";
            public const string BarCode = "BAR_CODE";
            public const string AssignedDate = "ASSIGNED_DATE";
            public const string CreateDate = "CREATE_DATE";
            public const string PatientId = "PATIENT_ID";
            public const string FirstName = "FIRST_NAME";
            public const string LastName = "LAST_NAME";
        }
    }
}
