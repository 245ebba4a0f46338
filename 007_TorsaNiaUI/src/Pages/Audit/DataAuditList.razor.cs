/*
 * Renders a paged grid of field-level data audit rows from the parent's DataAudits list. It is
 * built the same way as the application audit grid: a static column table is walked in order, and
 * each entry becomes one DxGridDataColumn.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Audit;

namespace TorsaNia.UI.Pages.Audit
{
    public class DataAuditList : ComponentBase
    {
        [Parameter]
        public List<DataAuditModel> DataAudits { get; set; }

        /// <summary>
        /// Columns appear in this order. The date column shows month/day/year with a 12-hour clock,
        /// and ID columns use "{0}". Entries with a null format get no DisplayFormat parameter.
        /// </summary>
        private static readonly (string FieldName, string Caption, int MinWidth, string DisplayFormat)[] GridColumns =
        {
            ("AuditDate", "Audit Date", 150, "MM/dd/yyyy hh:mm:ss tt"),
            ("AuditUser", "Audit User", 100, null),
            ("AuditTypeName", "Audit Type", 100, null),
            ("FieldName", "Field Name", 100, null),
            ("OldValue", "Old Value", 100, null),
            ("NewValue", "New Value", 100, null),
            ("TableName", "Table Name", 100, null),
            ("RecordId", "Record ID", 70, "{0}"),
            ("PatientId", "Patient ID", 70, "{0}"),
            ("PatientName", "Patient", 120, null),
            ("ChangeSetId", "Change Set ID", 100, "{0}")
        };

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGrid>(0);
            builder.AddComponentParameter(1, "Data", DataAudits);
            // Rows are keyed by the RecordId property, which the grid uses to identify rows.
            // Fifteen rows are shown per page.
            builder.AddComponentParameter(2, "KeyFieldName", "RecordId");
            builder.AddComponentParameter(3, "PageSize", 15);
            builder.AddAttribute(4, "Columns", (RenderFragment)(columnBuilder =>
            {
                foreach (var column in GridColumns)
                {
                    columnBuilder.OpenComponent<DxGridDataColumn>(5);
                    columnBuilder.AddComponentParameter(6, "FieldName", column.FieldName);
                    columnBuilder.AddComponentParameter(7, "Caption", column.Caption);
                    columnBuilder.AddComponentParameter(8, "MinWidth", column.MinWidth);
                    // Only non-null formats are passed on, so text columns keep the grid's default
                    // display.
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
