/*
 * Shows a patient's outbound referrals in a selectable grid, newest issued first, and can narrow
 * the list to one encounter. On init it reads three preferences, loads the list, then subscribes
 * to the action service's referral-added event and the task service's task-processed event;
 * Dispose removes both handlers. Add, view and copy go through the action service, and delete goes
 * through the referral repository after a confirmation. When an encounter is bound, each
 * successful change refetches it and raises EncounterChanged so the parent gets the current note
 * id and row version.
 */
using DevExpress.Blazor;
using HtmlAgilityPack;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Shared.Dialogs;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Pages.Referral
{
    public partial class ReferralOutboundList : CyvirenSelectableGridBase<ReferralOutboundViewModel>, IDisposable
    {
        #region Injected

        [Inject] private TaskSvc TaskSvc { get; set; }

        [Inject] private IEncounterRepo EncRepo { get; set; }

        [Inject] private IAuditSvc AuditSvc { get; set; }

        [Inject] private ICurrentUserRepo CurrUserRepo { get; set; }

        [Inject] private IMessageSvc MsgSvc { get; set; }

        [Inject] private LayoutConfigSvc GridConfigSvc { get; set; }

        [Inject] private ICachedPrefRepo PrefsRepo { get; set; }

        [Inject] private ReferralOutboundActionSvc ActionSvc { get; set; }

        [Inject] private IReferralOutboundRepo ReferralOutboundRepo { get; set; }

        [Inject] private IReferralOutboundViewRepo ReferralOutboundViewRepo { get; set; }
        
        #endregion

        #region Embedded Types

        public enum ReferralOutboundListContext
        {
            Patient,
            Encounter,
            ImageIndexing,
            SingleSelect
        }

        #endregion

        #region Properties & Members

        [Required]
        [Parameter]
        public int PatientId { get; set; }

        [Parameter]
        public EncounterModel Encounter { get; set; }

        [Parameter]
        public EventCallback<EncounterModel> EncounterChanged { get; set; }

        [Parameter]
        public ReferralOutboundListContext Context { get; set; }

        [Parameter]
        public bool ReadOnly { get; set; }

        [Parameter]
        public bool CurrUserIsAdmin { get; set; }

        [Parameter]
        public EventCallback<int> AddContactClicked { get; set; }

        protected bool Loading { get; set; } = true;

        private PrefDictionary prefs;

        /// <summary>
        /// Actions show only in the Patient and Encounter contexts.
        /// </summary>
        private bool ShowActions => Context is not ReferralOutboundListContext.ImageIndexing and not ReferralOutboundListContext.SingleSelect;

        /// <summary>
        /// prefs is null until OnInitializedAsync assigns it, so copy and delete read as not
        /// allowed during the first render instead of throwing.
        /// </summary>
        private bool CanCopy => prefs?.GetBoolPref(PrefName.OutboundReferralAdd) ?? false;

        private bool CanDelete => prefs?.GetBoolPref(PrefName.OutboundReferralDelete) ?? false;

        /// <summary>
        /// Read once at init, unlike CanCopy and CanDelete, which are read from prefs on each
        /// access.
        /// </summary>
        private bool canAddContact;

        #endregion

        #region Event Handlers

        /// <summary>
        /// The base grid keys selection by this id; a null item yields a null key.
        /// </summary>
        protected override int? GetUniqueId(ReferralOutboundViewModel item)
        {
            return item?.ReferralOutboundId;
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // All three preferences come back in one call and must be in place before LoadData
                // renders the permission-dependent actions.
                var prefRes = await PrefsRepo.GetMany(PrefName.OutboundReferralAdd, PrefName.OutboundReferralDelete, PrefName.ReferralContactAdd);
                prefs = prefRes.Result;

                canAddContact = prefs.GetBoolPref(PrefName.ReferralContactAdd);

                await LoadData();

                // The handlers are attached only after the first load, and Dispose must remove
                // exactly these same handlers.
                ActionSvc.ReferralAdded += UpdateSelection;
                TaskSvc.TaskProcessed += LoadData;

                // This flag is set last, so a PatientId that arrives before the first load
                // finishes does not start a second load from SetParametersAsync.
                initialized = true;
            });
        }

        private bool initialized;

        /// <summary>
        /// Watches for a changed PatientId before the base applies parameters; after initialization
        /// a new patient reloads the list, while the first value is loaded by OnInitializedAsync
        /// instead. The reload runs after the base parameter update, so it sees the new Encounter too.
        /// </summary>
        public override async Task SetParametersAsync(ParameterView parameters)
        {
            var reload = false;
            foreach (var param in parameters)
            {
                // Blazor re-sends parameters on each parent render, so only a value that differs
                // from the current PatientId counts as a change.
                if (param.Name == nameof(PatientId) && (int)param.Value != PatientId)
                {
                    PatientId = (int)param.Value;

                    if(initialized)
                        reload = true;
                }
            }
            await base.SetParametersAsync(parameters);
            if (reload)
                await LoadData();
        }
        #endregion

        #region Event Handlers

        public override async Task LoadData()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                Loading = true;
                // ActiveOnly false keeps inactive referrals in the list.
                var args = new ReferralOutboundViewSearchArgsModel { PatientId = PatientId, ActiveOnly = false};
                
                // EncounterId is set only in the Encounter context, and it stays null when no
                // Encounter is bound.
                if(Context == ReferralOutboundList.ReferralOutboundListContext.Encounter)
                    args.EncounterId = Encounter?.EncounterId;

                //get results
                var listResult = await ReferralOutboundViewRepo.Search(args);
                // A failed search shows an empty grid rather than an error. With DateIssued
                // descending, a referral issued later sorts above one issued earlier.
                var orderedList = listResult.Success
                    ? listResult.Result.OrderByDescending(x => x.DateIssued).ToList()
                    : new List<ReferralOutboundViewModel>();

                    
                await SetItems(orderedList);

                Loading = false;
            });

            // Called after the processing wrapper finishes, so the render sees Loading false and
            // the new items.
            StateHasChanged();
        }

        private async Task DoAction(ReferralOutboundActions action, ReferralOutboundViewModel referral = null)
        {
            // Only Add, View and Copy are valid here; any other action, such as delete, throws.
            var res = action switch
            {
                ReferralOutboundActions.Add => await ActionSvc.AddReferral(PatientId, Encounter),
                ReferralOutboundActions.View => await ActionSvc.ViewReferral(PatientId, referral?.ReferralOutboundId, Encounter),
                ReferralOutboundActions.Copy => await ActionSvc.CopyReferral(PatientId, referral?.ReferralOutboundId, Encounter),
                _ => throw new ArgumentOutOfRangeException(nameof(action), action, null)
            };

            // A null result leaves both the encounter and the grid untouched.
            if(res == null)
                return;

            // The encounter is refetched and raised as a whole new object, because the action may
            // have changed it on the server.
            if (Encounter != null)
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    var encounterResponse = await EncRepo.Get((int)Encounter.EncounterId);
                    var updatedEncounter = encounterResponse.Result;
                    await EncounterChanged.InvokeAsync(updatedEncounter);
                });
            }

            await UpdateSelection(res);
        }

        private async Task UpdateSelection(ReferralOutboundModel referral)
        {
            // The returned referral must carry an id. It is selected before the reload, so the
            // refreshed grid highlights it.
            await ClearSelectionAndSetSelectedId(referral.ReferralOutboundId.Value);
            await LoadData();
        }

        private async Task OnDelete(ReferralOutboundViewModel referral)
        {
            // Only Cancel aborts; any other dialog result goes ahead with the delete.
            var confirmDlgRes = await DlgSvc.ShowConfirmation("Are you sure you want to delete this Outbound Referral?");
            if (confirmDlgRes == DialogResult.Cancel)
                return;
            
            // The encounter note is flagged for update only when an encounter is bound, and its
            // note id and row version go along with the request.
            var deleteModel = new DeleteReferralOutboundModel
            {
                ReferralOutboundId = referral.ReferralOutboundId,
                UpdateEncounterNote = Encounter != null,
                EncounterNoteId = Encounter?.EncounterNoteId,
                EncounterNoteRowVersion = Encounter?.EncounterNoteRowVersion
            };
            
            var delRes = await ReferralOutboundRepo.Delete(deleteModel);

            //on successful delete, get next item in list based on index of deleted item
            if (delRes.Success)
            {
                // A failed delete changes nothing in the grid or the encounter.
                await UpdateItemsAndSelectionAfterDelete(referral);

                if (Encounter != null)
                {
                    await ProcessingSvc.ShowAndInvoke(async () =>
                    {
                        var encounterResponse = await EncRepo.Get((int)Encounter.EncounterId);
                        var updatedEncounter = encounterResponse.Result;
                        // Unlike DoAction, only the note id and row version are copied onto the
                        // existing Encounter instance, and that same instance is raised.
                        Encounter.EncounterNoteId = updatedEncounter.EncounterNoteId;
                        Encounter.EncounterNoteRowVersion = updatedEncounter.EncounterNoteRowVersion;

                        await EncounterChanged.InvokeAsync(Encounter);
                    });
                }
            }
        }

        private async Task DoAudit(int refId)
        {
            // Opens the audit view for this entity type and id, using "Outbound Referral" as the
            // display label.
            await AuditSvc.ShowEntityAudits("ReferralOutbound", refId, "Outbound Referral");
        }

        private async Task DoAddContact(ReferralOutboundViewModel outRef)
        {
            // The row is selected first so the grid highlights the referral that the contact is
            // being added to. The referral needs a non-null id.
            await SetSelectedDataItem(outRef);
            await AddContactClicked.InvokeAsync(outRef.ReferralOutboundId.Value);
        }
        #endregion
        /// <summary>
        /// Unsubscribing keeps the long-lived services from calling back into a disposed component.
        /// </summary>
        public void Dispose()
        {
            ActionSvc.ReferralAdded -= UpdateSelection;
            TaskSvc.TaskProcessed -= LoadData;
        }
    }
}
