/*
 * Loads a patient's lab result details and two abnormal-color preferences, then lists the results
 * in a DevExpress grid and charts one lab's values. Initialization fills the colors and the sorted
 * GridData, which must be in place before focus changes are handled. Focusing a group row filters
 * GridData into ChartData by lab name and sets the reference range from those rows. Grid rows and
 * chart points are colored from each item's AbnormalColor string.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Lab
{
    [Route("/test/labs")]
    public partial class LabDiscreteValues : PatientWorkPlaceComponentBase
    {
        #region Parameters
        [Parameter]
        public int PatientId { get; set; } = 6533;
        #endregion

        #region Injection methods
        [Inject]
        private Code.Data.Prefs.ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private ILabResultDetailViewRepo LabResultDetailViewRepo { get; set; }
        #endregion

        #region State variables
        private DxGrid Grid { get; set; }
        private List<LabResultDetailViewModel> GridData { get; set; }
        private List<LabResultDetailViewModel> ChartData { get; set; } = new List<LabResultDetailViewModel>();
        private string SelectedLabResult { get; set; }
        private decimal? RangeLowerBound { get; set; }
        private decimal? RangeUpperBound { get; set; }
        private Color AbnormalLowColor { get; set; }
        private Color AbnormalHighColor { get; set; }
        #endregion

        #region Startup config
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var labPrefRequest = await PrefRepo.GetMany([Code.Data.Prefs.PrefName.AbnormalLowColor, Code.Data.Prefs.PrefName.AbnormalHighColor]);
                // A missing preference falls back to 0, which Color.FromArgb turns into
                // transparent black.
                AbnormalLowColor = Color.FromArgb(labPrefRequest.Result.GetIntPref(Code.Data.Prefs.PrefName.AbnormalLowColor) ?? 0);
                AbnormalHighColor = Color.FromArgb(labPrefRequest.Result.GetIntPref(Code.Data.Prefs.PrefName.AbnormalHighColor) ?? 0);

                var requestResult = await LabResultDetailViewRepo.Get(PatientId);
                if (requestResult.Success)
                {
                    // Sorting by upper-cased name and then by date keeps each lab's rows in time
                    // order. If the request fails, GridData is not assigned.
                    GridData = requestResult.Result.OrderBy(x => x.Name?.ToUpper()).ThenBy(x => x.ObservationDate).ToList();
                }
            });
        }
        #endregion

        #region State change methods
        private void FocusedLabChanged(GridFocusedRowChangedEventArgs arg)
        {
            // Only group rows change the selection. Focusing a data row leaves the chart as it is,
            // and a null Grid counts as not a group row.
            if (Grid?.IsGroupRow(arg.VisibleIndex) ?? false)
            {
                SelectedLabResult = (Grid?.GetDataItem(arg.VisibleIndex) as LabResultDetailViewModel)?.Name;
                // Names are compared upper-cased, so matching ignores case. Rows with no numeric
                // value or no date are dropped because they cannot be plotted.
                ChartData = GridData
                    .Where(x => x.Name?.ToUpper() == SelectedLabResult?.ToUpper() && x.ValueAsDouble != null && x.ObservationDate != null)
                    .ToList();
                CalculateRangeBounds(ChartData);
            }
        }
        #endregion

        #region Logic methods
        /// <summary>
        /// Clears both bounds, then copies them from the last item that has both set. For ranges
        /// (3,5), (null,6), (4,7) in that order, the result is 4 and 7.
        /// </summary>
        private void CalculateRangeBounds(List<LabResultDetailViewModel> details)
        {
            RangeLowerBound = null;
            RangeUpperBound = null;
            if (details?.Count > 0)
            {
                var lab = details.LastOrDefault(x => x.RangeLowerBound != null && x.RangeUpperBound != null);
                RangeLowerBound = lab?.RangeLowerBound;
                RangeUpperBound = lab?.RangeUpperBound;
            }
        }

        private void GetRowColor(GridCustomizeElementEventArgs e)
        {
            // A negative index has no row to read a color from.
            if (e.VisibleIndex < 0)
            {
                return;
            }
            if (e.Grid?.IsGroupRow(e.VisibleIndex) ?? false)
            {
                return; // No color for group rows
            }
            // Null or empty colors leave the default style. Any other value is written into the
            // CSS color property as it stands.
            if ((string)e.Grid?.GetRowValue(e.VisibleIndex, "AbnormalColor") is { Length: > 0 } abnormalColor)
            {
                e.Style = $"color:{abnormalColor}";
            }
        }

        private void CustomizeSeriesPoint(ChartSeriesPointCustomizationSettings e)
        {
            // A point can stand for several data items. Only the first item's color is used.
            LabResultDetailViewModel lab = (e.Point.DataItems as IEnumerable<LabResultDetailViewModel>)?.FirstOrDefault();
            if (!string.IsNullOrEmpty(lab?.AbnormalColor))
            {
                e.PointAppearance.Color = System.Drawing.ColorTranslator.FromHtml(lab.AbnormalColor);
            }
        }
        #endregion
    }
}
