/*
 * Shows a selectable grid of clients and lets the user edit or delete them. On startup it loads
 * access preferences once and derives whether deleting is allowed. Search stores the criteria and
 * calls LoadData, which runs the repository search behind the processing overlay, sorts the
 * results by display name and selects the first row when nothing is selected. After a save in the
 * editor dialog, the parent reloads the list through RefreshList. A confirmed delete removes the
 * client on the server and then updates the grid items and selection through the base class.
 */
using DevExpress.Blazor;
using DevExpress.Blazor.Internal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.ClientList;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.ClientList;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Pages.Admin;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;
using Telerik.Blazor.Components;

namespace TorsaNia.UI.Pages.ClientList
{
    public partial class ClientList : CyvirenSelectableGridBase<ClientListViewModel>
    {
        #region Parameters

        [Parameter]
        public GridPersistentLayout GridLayout { get; set; }
        [Parameter]
        public EventCallback<GridPersistentLayout> GridLayoutChanged { get; set; }
        [Parameter]
        public EventCallback RefreshList { get; set; }
        [Parameter]
        public ClientWPSearchMode SearchMode { get; set; }
        [Parameter]
        public bool IgnoreRestricted { get; set; }
        [Parameter]
        public bool HideNoClientsMessage { get; set; }
        #endregion

        #region Private Members

        /// <summary>
        /// Null until Search is first called, and LoadData clears the grid while it is null.
        /// </summary>
        private ClientListViewArgsModel searchArgs;
        private PrefDictionary prefs;
        /// <summary>
        /// Stays false until the preferences load in OnInitializedAsync, so delete access is off
        /// until then.
        /// </summary>
        private bool canDelete = false;
        #endregion

        #region Protected Methods

        /// <summary>
        /// Rows are identified by PatientId, and a null item gives a null id.
        /// </summary>
        protected override int? GetUniqueId(ClientListViewModel item) => item?.PatientId;

        protected override async Task OnInitializedAsync()
        {
            var prefNames = new PrefName[]
            {
                PrefName.ClientListEdit ,
                PrefName.ClientListDelete,
                PrefName.PatientAlertCounselingView };

            // Preferences are fetched only once per component instance, so later permission
            // changes take effect only when the component is created again.
            prefs = (await PrefRepo.GetMany(prefNames)).Result;
            canDelete = prefs.GetAccessPref(PrefName.ClientListDelete);
        }

        #endregion

        #region Public Methods

        public async Task Search(ClientListViewArgsModel args)
        {
            // The criteria are kept so that later LoadData calls repeat the same search.
            searchArgs = args;
            await LoadData();
        }
        public override async Task LoadData()
        {
            // Without a user id there is nothing to search for, so the grid is emptied instead.
            if (searchArgs == null || !searchArgs.DravivelUserId.HasValue)
            {
                await SetItems(null);
                return;
            }
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var res = await ClientListRepo.DoSearch(searchArgs);
                // A failed search leaves the current items and selection unchanged.
                if (!res.Success) return;
                await SetItems(res.Result.OrderBy(x => x.DisplayName).ToList());

                // The first row is picked only when nothing is selected, so an existing selection
                // survives a reload. For example, results "Cole", "Ames" and "Bell" sort to Ames,
                // Bell, Cole, and Ames is selected.
                if(SelectedItems == null)
                {
                    if (Items?.Any() == true)
                    {
                        await SetSelectedDataItem(Items.First());
                    }
                }
            });

        }
        #endregion
        #region Private Methods

        private async Task OnView(ClientListViewModel cfv)
        {
            // A row with no user-patient link has no record to open in the editor.
            if (!cfv.DravivelUserPatientId.HasValue)
                return;

            var userPatientRes = await UserPatientRepo.Get(cfv.DravivelUserPatientId.Value);
            var userPatient = userPatientRes.Result;
            if (userPatient == null)
                return;
            var dlgParams = new Dictionary<string, object>
            {
                { "PatientModel", userPatient}
            };

            var res = await DlgSvc.ShowDlg<ClientEditorDlg, DravivelUserPatientModel>("Client Editor", dlgParams, ModalDlgSizes.Small);
            // A null result means the dialog closed without saving, so no message is shown and
            // nothing is refreshed.
            if (res == null)
            {
                return;
            }

            MsgSvc.ShowSuccess("Client saved.", "Success");
            // The parent reloads the list through this callback; this component does not call
            // LoadData itself.
            await RefreshList.InvokeAsync();
        }
        private async Task OnDelete(ClientListViewModel client)
        {
            var confirm = await DlgSvc.ShowConfirmation("Are you sure you want to delete the selected Client?");

            // Any answer other than Ok leaves both the server and the grid unchanged.
            if (confirm == DialogResult.Ok)
            {
                // delete client on the server.
                await UserPatientRepo.Delete(client.DravivelUserPatientId.Value);

                // update the grid
                var updatedClient = Items.Find(x => x.PatientId.Value == client.PatientId);
                // Passes the grid's own item with the matching PatientId, not the row argument, to
                // the base class, which updates the items and selection.
                await UpdateItemsAndSelectionAfterDelete(updatedClient);
            }
        }
        #endregion

        #region Injected Services

        [Inject]
        private IClientListRepo ClientListRepo { get; set; }
        [Inject]
        private IPatientFinderSvc PatientFinderSvc { get; set; }
        [Inject]
        private NavigationManager NavManager { get; set; }

        [Inject]
        private IMessageSvc MsgSvc { get; set; }

        [Inject]
        private IDravivelUserPatientRepo UserPatientRepo { get; set; }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        private LayoutConfigSvc GridConfigSvc {  get; set; }

        #endregion

    }
}
