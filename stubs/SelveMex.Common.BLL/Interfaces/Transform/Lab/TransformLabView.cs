// Stand-in for the framework's transform lab view (the TRANSFORM_LAB_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Interfaces.Transform.Lab
{
    [ClassDescription(TableName = "TRANSFORM_LAB_VIEW", KeyField = "INTERFACE_TASK_ID", FriendlyName = "Transform Lab View", DataAudited = false)]
    public class TransformLabView : EntityBase
    {
        [PropertyDescription(FieldName = "INTERFACE_TASK_ID", Label = "Interface Task Id")] public int? InterfaceTaskId { get; set; }
        [PropertyDescription(FieldName = "SEND_DATE", Label = "Send Date")] public DateTime? SendDate { get; set; }
        [PropertyDescription(FieldName = "PATIENT_NAME", Label = "Patient Name")] public string PatientName { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_DATE", Label = "Encounter Date")] public DateTime? EncounterDate { get; set; }
        [PropertyDescription(FieldName = "DIVISION_NAME", Label = "Division Name")] public string DivisionName { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_ID", Label = "Provider Id")] public int? ProviderId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "REQ_PRINTED_BY", Label = "Req Printed By")] public string ReqPrintedBy { get; set; }
        [PropertyDescription(FieldName = "REQ_PRINTED_DATE", Label = "Req Printed Date")] public DateTime? ReqPrintedDate { get; set; }
        [PropertyDescription(FieldName = "PRIMARY_PROV_DISPLAY_NAME", Label = "Primary Provider Display Name")] public string PrimaryProvDisplayName { get; set; }
        [PropertyDescription(FieldName = "PROV_OF_RECORD_DISPLAY_NAME", Label = "Provider of Record Display Name")] public string ProvOfRecordDisplayName { get; set; }
        [PropertyDescription(FieldName = "REQUISITION_TYPE", Label = "Requisition Type")] public RequisitionType? RequisitionType { get; set; }
        [PropertyDescription(FieldName = "AUTO_PRINT_LABEL", Label = "Auto Print Label")] public bool? AutoPrintLabel { get; set; }
    }
}

namespace SelveMex.Common.BLL.Interfaces.Transform.Lab
{
    using System.Linq;
    using SelveMex.Common.BLL.Encounter;

    public class TransformLabViewSvc
    {
        private readonly IEntityFinder finder;

        public TransformLabViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The latest task that sent the lab's encounter to the lab's interface; null for none (or no lab).</summary>
        public TransformLabView GetTransformLabView(int labId)
        {
            LabBLL lab = finder.SafeLoad<LabBLL>(labId);
            if (lab?.InterfaceId == null)
                return null;
            return finder.Search<TransformLabView>("INTERFACE_TASK_ID DESC", new Predicate("ENCOUNTER_ID", Operator.Equal, lab.EncounterId),
                new Predicate("INTERFACE_ID", Operator.Equal, lab.InterfaceId)).FirstOrDefault();
        }
    }
}
