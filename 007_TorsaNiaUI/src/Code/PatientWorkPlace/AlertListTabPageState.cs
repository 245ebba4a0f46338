/*
 * Pairs the selected alert tab with three independent AlertListState instances (current, future
 * and expired), so each tab keeps its own list state.
 */
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Pages.Patient.Alert;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class AlertListTabPageState
    {
        public PatientAlertTabPage.PatientAlertTabs ActiveTab { get; set; }

        public AlertListState CurrentAlerts { get; set; } = new();
        public AlertListState FutureAlerts { get; set; } = new();
        public AlertListState ExpiredAlerts { get; set; } = new();
    }
}
