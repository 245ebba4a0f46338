// Stand-in for the framework's patient procedure view (the PATIENT_PROCEDURE_VIEW view of db/schema.sql), its search arguments and service.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "PATIENT_PROCEDURE_VIEW", KeyField = "PROCEDURE_ID", FriendlyName = "Patient Procedure View", DataAudited = false)]
    public class PatientProcedureView : EntityBase
    {
        [PropertyDescription(FieldName = "PROCEDURE_ID", Label = "Procedure Id")] public int? ProcedureId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_DATE", Label = "Encounter Date")] public DateTime? EncounterDate { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_PROVIDER_DISPLAY_NAME", Label = "Provider")] public string EncounterProviderDisplayName { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "CODE", Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "UNITS", Label = "Units")] public int? Units { get; set; }
        [PropertyDescription(FieldName = "MODIFIERS", Label = "Modifiers")] public string Modifiers { get; set; }
        [PropertyDescription(FieldName = "HAS_NOTE", Label = "Note")] public bool? HasNote { get; set; }
        [PropertyDescription(FieldName = "ORDER_USER_DISPLAY_NAME", Label = "Ordered By")] public string OrderUserDisplayName { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS", Label = "Sign Off Status")] public string SignOffStatus { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Label = "Restricted")] public bool? Restricted { get; set; }
    }

    /// <summary>The procedures of a patient, of one of his encounters or of the encounters of one of his injuries.</summary>
    public class PatientProcedureSearchArgs
    {
        public int? PatientId { get; set; }
        public int? EncounterId { get; set; }
        public int? PatientInjuryId { get; set; }
    }

    public class PatientProcedureViewSvc : ViewSvcBase<PatientProcedureView>
    {
        public PatientProcedureViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The procedures matching the arguments, the latest encounter first.</summary>
        public IEnumerable<PatientProcedureView> Search(PatientProcedureSearchArgs args)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            preds.AddPredicate("ENCOUNTER_ID", args.EncounterId);
            if (args.PatientInjuryId.HasValue)
            {
                var injury = new SearchHelper();
                injury.AddPredicate("PATIENT_INJURY_ID", args.PatientInjuryId);
                List<int?> encounterIds = Search<EncounterInjuryBLL>("", injury).Select(e => e.EncounterId).ToList();
                preds.AddPredicate("ENCOUNTER_ID", encounterIds, Operator.In);
            }
            return Search("ENCOUNTER_DATE DESC, PROCEDURE_ID DESC", preds);
        }
    }
}
