// Stand-in for the framework's whiteboard order view (the WHITEBOARD_ORDER_VIEW view of db/schema.sql: the labs, medications,
// procedures and immunizations ordered in the encounters of appointments) and the service that finds those of given appointments.
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.FinderSearch
{
    [ClassDescription(TableName = "WHITEBOARD_ORDER_VIEW", KeyField = "ID", FriendlyName = "Whiteboard Order View", DataAudited = false)]
    public class WhiteboardOrderView : EntityBase
    {
        [PropertyDescription(FieldName = "ID", Label = "ID")] public int? Id { get; set; }
        /// <summary>The order's record: LabBLL, MedicationBLL, ProcedureBLL or ImmunizationBLL.</summary>
        [PropertyDescription(FieldName = "TYPE_DISCRIM", Label = "Type Discriminator")] public string TypeDiscrim { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID", Label = "Appointment ID")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "COLLECT_DATE", Label = "Collect Date")] public DateTime? CollectDate { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_ID", Label = "Interface ID")] public int? InterfaceId { get; set; }
        [PropertyDescription(FieldName = "QUANTITY_REMAINING", Label = "Quantity Remaining")] public int? QuantityRemaining { get; set; }
        [PropertyDescription(FieldName = "IS_FILLED", Label = "Is Filled")] public bool? IsFilled { get; set; }
        [PropertyDescription(FieldName = "WHITEBOARD_STATUS", Label = "Whiteboard Status")] public WhiteboardStatus? WhiteboardStatus { get; set; }
        [PropertyDescription(FieldName = "IS_LOCAL_INVENTORY", Label = "Is Local Inventory")] public bool? IsLocalInventory { get; set; }
    }

    public class WhiteboardOrderViewSvc : ViewSvcBase<WhiteboardOrderView>
    {
        public WhiteboardOrderViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The orders of the encounters of the appointments, by type and order.</summary>
        public List<WhiteboardOrderView> Search(List<int> appointmentIds)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("APPOINTMENT_ID", appointmentIds, Operator.In);
            return Search("TYPE_DISCRIM, ID", preds);
        }
    }
}
