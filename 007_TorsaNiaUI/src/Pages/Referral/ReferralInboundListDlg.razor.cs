/*
 * Code-behind for a dialog that shows inbound referrals for the patient in PatientId; OK passes
 * the selected row to the dialog chrome's Select.
 */
using Microsoft.AspNetCore.Components;
using Newtonsoft.Json;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using System.Runtime.CompilerServices;

namespace TorsaNia.UI.Pages.Referral {
    public partial class ReferralInboundListDlg : DialogComponentBase {
        [Parameter] public int PatientId { get; set; }
        private ReferralInboundViewModel? selectedItem;
        private Shared.Dialogs.OkCancelChrome? dlgRef;

        private async Task OkClicked() {
            // The null-forgiving operators assume the chrome reference is bound and a row is
            // selected before OK can be clicked.
            await dlgRef!.Select(selectedItem!);
        }
    }
}
