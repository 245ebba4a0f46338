/*
 * Starts a new secure message for a set of patients, but only after checking that the user may see
 * them. On initialization it reads the new-message preference to set canAccess. NewMessage uses
 * the PatientIds parameter, or asks the patient finder for a single patient when that parameter is
 * null. It then asks the patient repository which of those patients are inaccessible. If any are,
 * it shows a warning and stops; otherwise it navigates to a page on medium-or-smaller screens, or
 * opens a docked NewMessage page on larger ones.
 */
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Pages.SecureMessages;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Docking;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Controls
{
    public partial class NewSecureMessageControl: PhsComponentBase
    {
        [Inject]
        private NavigationManager NavMgr { get; set; }

        [Inject]
        private DockingSvc DockSvc { get; set; }

        [Inject]
        private IMessageSvc MsgSvc { get; set; }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private IPatientRepo PatientRepo { get; set; }

        [Inject]
        private IPatientFinderSvc PatientFinderSvc { get; set; }

        [Parameter]
        public List<int?> PatientIds { get; set; }

        [Parameter]
        public MsgConversationType? MsgConversationType { get; set; }

        [Parameter]
        public EncounterModel Encounter { get; set; }

        [Parameter]
        public bool IsToolbarItem { get; set; }

        [Parameter]
        public bool Disable { get; set; }

        [Parameter]
        public string CssClass { get; set; }

        /// <summary>
        /// Starts false, so the control reports no access until the preference lookup in
        /// OnInitializedAsync has finished.
        /// </summary>
        protected bool canAccess = false;

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var res = (await PrefRepo.Get(PrefName.PatientSecureMessageNew)).Result;
                canAccess = res.GetAccessPref(PrefName.PatientSecureMessageNew);
            });
        }

        protected async Task NewMessage()
        {
            // A null PatientIds means no patients were supplied, so one is picked through the
            // finder, and the list is reset to null at the end.
            var usePatienFinder = PatientIds == null;
            if (usePatienFinder) {
                var foundPatient = await PatientFinderSvc.FindView();
                if (foundPatient == null || !foundPatient.PatientId.HasValue)
                {
                    return;
                }
                // The finder result is wrapped in a one-element list, so the rest of the method
                // treats both paths the same way.
                PatientIds = [foundPatient.PatientId];
            }

            var res = (await PatientRepo.GetInaccessible(PatientIds)).Result;
            if (res != null && res.Any())
            {
                MsgSvc.ShowWarning($"You do not have access to the following patients: {string.Join(", ", res.Select((r) => r.DisplayName))}", "Warning");
            }
            else if (IsMediumDownScreen)
            {
                // Patient ids go into the query string as an array, and the conversation type is
                // added as its integer value only when it is set.
                var qryParams = new Dictionary<string, object> { { "PatientIds", PatientIds.ToArray() } };
                if (MsgConversationType.HasValue)
                {
                    qryParams.Add("ConversationType", ((int)MsgConversationType));
                }
                // More than one patient selects the batch form of the new-message URL; for
                // example, three ids call New(true) and one id calls New(false).
                var reason = NavMgr.GetUriWithQueryParameters(UrlMgr.SecureMessage.New(PatientIds.Count > 1), qryParams);
                NavMgr.NavigateTo(reason);
            }
            else
            {
                // The docked page gets the same data as named parameters, and ConversationType is
                // passed even when it is null.
                var navPars = new Dictionary<string, object> {
                    { "IsBatchMessage", PatientIds.Count > 1 },
                    { "PatientIds", PatientIds.ToArray() },
                    { "ConversationType", MsgConversationType },
                };
                if(Encounter != null)
                {
                    navPars.Add("EncounterId", Encounter.EncounterId);
                    navPars.Add("DivisionId", Encounter.DivisionId);
                }
                var dockPage = new DockedPageSettings("New Message", typeof(NewMessage), navPars);
                DockSvc.AddPage(dockPage);
            }
            // Restores null so the next call opens the finder again instead of reusing the patient
            // picked last time.
            if (usePatienFinder)
            {
                PatientIds = null;
            }
        }
    }
}
