/*
 * Renders a paged DevExpress grid of the application audit rows that the parent passes in. A
 * static column table drives the grid. Each tuple becomes one data column, and BuildRenderTree
 * walks the table in order on every render. Adding, removing or reordering columns only means
 * editing that table.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Audit;

namespace TorsaNia.UI.Pages.Audit
{
    public class AppAuditList : ComponentBase
    {
        [Parameter]
        public List<AppAuditModel> AppAudits { get; set; }

        /// <summary>
        /// Each entry maps a model property to a column caption and minimum width. "{0}" shows the
        /// value as is. The date pattern gives month/day/year with a 12-hour clock and an AM/PM
        /// marker. A null format means no DisplayFormat is passed to the column.
        /// </summary>
        private static readonly (string FieldName, string Caption, int MinWidth, string DisplayFormat)[] GridColumns =
        {
            ("AppAuditId", "App Audit ID", 80, "{0}"),
            ("CreateDate", "Create Date", 150, "MM/dd/yyyy hh:mm:ss tt"),
            ("CreateUser", "Create User", 100, null),
            ("AppAuditEventName", "Event", 120, null),
            ("AdditionalInfo", "Additional Info.", 150, null),
            ("Patient", "Patient", 120, null),
            ("PatientId", "Patient ID", 80, "{0}"),
            ("AppointmentId", "Appointment ID", 80, "{0}"),
            ("EncounterId", "Encounter ID", 80, "{0}"),
            ("EncounterNoteId", "Encounter Note ID", 80, "{0}"),
            ("MedicationId", "Medication ID", 100, "{0}"),
            ("DiagnosisId", "Diagnosis ID", 100, "{0}"),
            ("LabId", "Lab ID", 100, "{0}"),
            ("RadiologyId", "Radiology ID", 100, "{0}"),
            ("ImmunizationId", "Immunization ID", 120, "{0}"),
            ("ProcedureId", "Procedure ID", 120, "{0}"),
            ("EncounterPatientHealthId", "Health Resource ID", 120, "{0}"),
            ("ReportId", "Report ID", 120, "{0}")
        };

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGrid>(0);
            builder.AddComponentParameter(1, "Data", AppAudits);
            builder.AddComponentParameter(2, "KeyFieldName", "AppAuditId");
            builder.AddComponentParameter(3, "PageSize", 15);
            // Columns is a render fragment. The loop reuses sequence numbers 5 to 9 for every
            // column, which Blazor permits because sequence numbers identify source positions
            // rather than individual instances.
            builder.AddAttribute(4, "Columns", (RenderFragment)(columnBuilder =>
            {
                foreach (var column in GridColumns)
                {
                    columnBuilder.OpenComponent<DxGridDataColumn>(5);
                    columnBuilder.AddComponentParameter(6, "FieldName", column.FieldName);
                    columnBuilder.AddComponentParameter(7, "Caption", column.Caption);
                    columnBuilder.AddComponentParameter(8, "MinWidth", column.MinWidth);
                    // The parameter is left out instead of being passed as null, so text columns
                    // keep the grid's default formatting.
                    if (column.DisplayFormat != null)
                    {
                        columnBuilder.AddComponentParameter(9, "DisplayFormat", column.DisplayFormat);
                    }
                    columnBuilder.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }
    }
}
