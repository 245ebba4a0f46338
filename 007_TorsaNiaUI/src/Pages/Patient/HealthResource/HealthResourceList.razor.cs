/*
 * Shows a patient's health resource records in a selectable grid, newest first, with View, Delete
 * and Audit actions on each row. When the PatientId parameter changes, SetParametersAsync starts
 * LoadData. LoadData fetches that patient's rows from the view repository inside the processing
 * service's wrapper, drops any result that comes back after the patient has changed again, and
 * hands the sorted list to SetItems. OnInitializedAsync loads the entity preferences and whether
 * the current user is an administrator, and the render tree reads both to enable the Delete and
 * Audit items. DoNew opens a finder dialog for the patient and reloads the list once the dialog
 * closes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.PatientHealth;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Controls;
using DevExpress.Blazor;

namespace TorsaNia.UI.Pages.Patient.HealthResource
{
    public class HealthResourceList : CyvirenSelectableGridBase<EncounterPatientHealthViewModel>
    {
        #region Parameters
        [Parameter]
        public int? PatientId { get; set; }

        [Parameter]
        public bool ReadOnly { get; set; } = false;

        [Parameter]
        public bool ShowActions { get; set; } = true;
        #endregion

        [Inject]
        private IAuditSvc AuditSvc { get; set; }

        [Inject]
        private ICachedPrefRepo PrefsRepo { get; set; }

        [Inject]
        private ICurrentUserRepo CurrUserRepo { get; set; }

        #region Private Property
        /// <summary>
        /// Preferences for the patient health entity, loaded in OnInitializedAsync. The Delete item
        /// reads CanDelete from it.
        /// </summary>
        private EntityPrefDictionary prefs;
        /// <summary>
        /// Enables the Audit menu item. It is false unless the current user's IsAdministrator is
        /// true.
        /// </summary>
        private bool currUserIsAdmin;
        /// <summary>
        /// True while LoadData is fetching, so an empty Items list does not flash the "No Health
        /// Resources Found" alert during a load.
        /// </summary>
        private bool loading;
        #endregion

        [Inject]
        private IPatientHealthRepo Repo { get; set; }

        [Inject]
        private IEncounterPatientHealthViewRepo ViewRepo { get; set; }

        [Inject]
        private ICachedLookupRepo LookupRepo { get; set; }

        #region Layout
        /// <summary>
        /// The outer div always renders. Inside it, the grid appears only when Items has at least
        /// one row, and otherwise the alert appears unless a load is in progress.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "h-100 mt-1");
            // A null Items and an empty Items both go to the else branch, because a null Count
            // compared with 0 is false.
            if (Items?.Count > 0)
            {
                // Passed to CaptionFor so the Name and Description captions come from the view
                // model type.
                Type t = typeof(EncounterPatientHealthViewModel);
                builder.OpenComponent<DxGrid>(2);
                builder.AddAttribute(3, "Data", Items);
                // This key names the same property that GetUniqueId returns, so the grid's row
                // identity matches the one the base class uses for selection.
                builder.AddAttribute(4, "KeyFieldName", "EncounterPatientHealthId");
                builder.AddAttribute(5, "AllowSelectRowByClick", !ReadOnly);
                builder.AddAttribute(6, "PageIndex", GridPageIndex);
                // Changing page goes through the base class's SetPageIndexAndClearSelection rather
                // than only setting the index.
                builder.AddAttribute(7, "PageIndexChanged", EventCallback.Factory.Create<int>(this, SetPageIndexAndClearSelection));
                builder.AddAttribute(8, "SelectedDataItem", SelectedItem);
                builder.AddAttribute(9, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, (object v) => SetSelectedDataItem(v)));
                builder.AddAttribute(10, "PageSize", PageSize);
                builder.AddAttribute(11, "Columns", (RenderFragment)(columns =>
                {
                    columns.OpenComponent<DxGridCommandColumn>(12);
                    columns.AddAttribute(13, "Caption", "Actions");
                    columns.AddAttribute(14, "Width", "7em");
                    columns.AddAttribute(15, "ShowInColumnChooser", false);
                    columns.AddAttribute(16, "NewButtonVisible", false);
                    columns.AddAttribute(17, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(context => cell =>
                    {
                        // Only rows whose DataItem is the view model get the actions button; any
                        // other item gets an empty cell.
                        if (context.DataItem is EncounterPatientHealthViewModel resource)
                        {
                            cell.OpenElement(18, "div");
                            cell.AddAttribute(19, "class", "h-100 d-flex align-items-center w-auto");
                            cell.OpenComponent<CyvirenDropDownButton>(20);
                            cell.AddAttribute(21, "Text", "Actions");
                            cell.AddAttribute(22, "SizeMode", SizeMode.Small);
                            cell.AddAttribute(23, "ChildContent", (RenderFragment)(menu =>
                            {
                                menu.OpenComponent<DxContextMenuItem>(24);
                                menu.AddAttribute(25, "IconCssClass", "oi oi-pencil ");
                                menu.AddAttribute(26, "Text", "View");
                                // Each lambda captures its own row's resource, so every menu acts
                                // on the row it was rendered for.
                                menu.AddAttribute(27, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoView(resource)));
                                menu.CloseComponent();

                                menu.OpenComponent<DxContextMenuItem>(29);
                                menu.AddAttribute(30, "IconCssClass", "oi oi-trash");
                                menu.AddAttribute(31, "Text", "Delete");
                                menu.AddAttribute(32, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DeleteResource(resource)));
                                // All three conditions must hold. For example, a row with
                                // EncounterId 5 shows Delete disabled even when CanDelete is true
                                // and the grid is editable, because only rows without an encounter
                                // can be deleted here.
                                menu.AddAttribute(33, "Enabled", !ReadOnly && !resource.EncounterId.HasValue && prefs.CanDelete);
                                menu.CloseComponent();

                                menu.OpenComponent<DxContextMenuItem>(35);
                                menu.AddAttribute(36, "Text", "Audit");
                                menu.AddAttribute(37, "IconCssClass", "hi hi-audit");
                                menu.AddAttribute(38, "Enabled", currUserIsAdmin);
                                // The row's EncounterPatientHealthId is the id whose audit history
                                // is shown.
                                menu.AddAttribute(39, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAudit(resource.EncounterPatientHealthId.Value)));
                                menu.AddAttribute(40, "BeginGroup", true);
                                menu.CloseComponent();
                            }));
                            cell.CloseComponent();
                            cell.CloseElement();
                        }
                    }));
                    columns.CloseComponent();

                    columns.OpenComponent<DxGridDataColumn>(42);
                    columns.AddAttribute(43, "FieldName", "CreateDate");
                    columns.AddAttribute(44, "DisplayFormat", "MM/dd/yyyy hh:mm tt");
                    columns.AddAttribute(45, "Width", "8rem");
                    columns.AddAttribute(46, "Caption", "Create Date");
                    columns.CloseComponent();

                    columns.OpenComponent<DxGridDataColumn>(48);
                    columns.AddAttribute(49, "FieldName", "Name");
                    columns.AddAttribute(50, "Width", "12rem");
                    columns.AddAttribute(51, "Caption", CyvirenComponentBase.CaptionFor(t, "Name"));
                    columns.CloseComponent();

                    columns.OpenComponent<DxGridDataColumn>(53);
                    columns.AddAttribute(54, "FieldName", "Description");
                    columns.AddAttribute(55, "MinWidth", 200);
                    columns.AddAttribute(56, "Caption", CyvirenComponentBase.CaptionFor(t, "Description"));
                    columns.CloseComponent();

                    columns.OpenComponent<DxGridDataColumn>(58);
                    columns.AddAttribute(59, "FieldName", "WhoProvidedDisplayName");
                    columns.AddAttribute(60, "Width", "8rem");
                    columns.AddAttribute(61, "Caption", "Given By");
                    columns.CloseComponent();

                    columns.OpenComponent<DxGridDataColumn>(63);
                    columns.AddAttribute(64, "FieldName", "EncounterDate");
                    columns.AddAttribute(65, "Width", "8rem");
                    columns.AddAttribute(66, "DisplayFormat", "MM/dd/yyyy hh:mm tt");
                    columns.AddAttribute(67, "Caption", "Encounter Date");
                    columns.CloseComponent();
                }));
                // Stores the rendered grid instance in GridRef for use by the base class.
                builder.AddComponentReferenceCapture(68, value => GridRef = (DxGrid)value);
                builder.CloseComponent();
            }
            else if (!loading)
            {
                builder.OpenElement(69, "div");
                builder.OpenComponent<CyvirenAlert>(70);
                builder.AddAttribute(71, "Message", "No Health Resources Found");
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// The per-row key the base class uses for selection. A null item yields null.
        /// </summary>
        protected override int? GetUniqueId(EncounterPatientHealthViewModel item) => item?.EncounterPatientHealthId;

        protected override async Task OnInitializedAsync()
        {
            // Both lookups run inside the processing service's wrapper.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                prefs = (await PrefsRepo.ForEntity(EncounterPatientHealthModelBase.EntityName)).Result;

                var currUser = await CurrUserRepo.GetFullModel();
                // A null IsAdministrator counts as not an administrator.
                currUserIsAdmin = currUser.Result.IsAdministrator ?? false;
            });
        }

        /// <summary>
        /// Reads PatientId before the base applies the parameters, so a reload happens only when
        /// the value actually differs. A re-render with the same patient does not fetch again.
        /// PatientId is assigned here before LoadData starts, so LoadData reads the new id. The
        /// returned task is discarded, so applying the parameters goes on without waiting for the
        /// fetch.
        /// </summary>
        public override Task SetParametersAsync(ParameterView parameters)
        {
            foreach (var parameter in parameters)
            {
                if (parameter.Name == "PatientId")
                {
                    var newPatientId = (int?)parameter.Value;
                    if (newPatientId != PatientId)
                    {
                        PatientId = newPatientId;
                        _ = LoadData();
                    }
                }
            }

            return base.SetParametersAsync(parameters);
        }

        public override async Task LoadData()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                loading = true;
                // Takes a snapshot of the id before the await and compares it afterwards. For
                // example, a load for patient 1 starts, then PatientId becomes 2 and a second load
                // starts. When the first fetch returns, 1 != 2, so its rows are discarded and only
                // patient 2's rows are set.
                var patientId = PatientId;
                var viewResult = await ViewRepo.Get(patientId.Value);
                if (patientId != PatientId)
                {
                    return;
                }
                // A failed fetch becomes an empty list, which renders the alert instead of the
                // grid.
                var items = viewResult.Success ? viewResult.Result.ToList() : new List<EncounterPatientHealthViewModel>();
                // Rows are ordered with the newest CreateDate first.
                await SetItems(items.OrderByDescending(x => x.CreateDate).ToList());

                loading = false;
            });

            // Called after the wrapper finishes, so the grid or alert reflects the new items and
            // the loading flag.
            StateHasChanged();
        }
        #endregion

        public async Task DoNew()
        {
            // The dialog receives the current patient under the parameter name "PatientId".
            Dictionary<string, object> paramters = new Dictionary<string, object>()
            {
                { "PatientId", PatientId },
            };

            await DlgSvc.ShowDlg<HealthResourceFinderDlg>("Health Resource Finder", paramters, ModalDlgSizes.Large);
            // Reloads after the dialog closes so that resources added in the finder appear in the
            // list.
            await LoadData();
        }

        private async Task DoView(EncounterPatientHealthViewModel model)
        {
            // A row without a HealthResourceId has nothing to display, so View does nothing for
            // it.
            if (model.HealthResourceId != null)
            {
                // Fetches the full resource by id through the lookup repository, then passes its
                // contents, file name and name to the image viewer dialog.
                var fullResource = (await LookupRepo.FullModel<HealthResourceModel>(model.HealthResourceId.Value)).Result;
                await DlgSvc.ShowImageViewerDlg(fullResource.Contents, fullResource.FileName, fullResource.Name);
            }
        }

        private async Task DeleteResource(EncounterPatientHealthViewModel model)
        {
            // Hands the repository's delete method, the row id and the confirmation text to the
            // base class's ProcessDelete.
            await ProcessDelete(Repo.Delete, (int)model.EncounterPatientHealthId, "Are you sure you want to delete this Patient Health Resource?");
        }

        /// <summary>
        /// Audit records are looked up by the entity key "ENCOUNTERPATIENTHEALTH" and the row id,
        /// and shown under the caption "Patient Health Resource".
        /// </summary>
        private Task DoAudit(int id)
            => AuditSvc.ShowEntityAudits("ENCOUNTERPATIENTHEALTH", id, "Patient Health Resource");
    }
}
