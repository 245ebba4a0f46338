/*
 * Shows one patient's addresses in a DevExpress DxGrid, built by hand in BuildRenderTree, with a
 * column of View and Delete links and one column per address field. OnInitializedAsync loads the
 * addresses for PatientId and then the address-entity preferences, which turn the View and Delete
 * links on or off. The loading flag holds back the "No Addresses" alert until a fetch has
 * finished. The host page calls AddAddress, and OnView reloads after its dialog closes, so the
 * grid picks up any saved changes. The page index and selection go to the grid as two-way
 * parameters, and the grid's change callbacks feed them back into base-class handlers.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.StdCommands;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Address;

public class AddressList : PhsSelectableGridBase<PatientAddressModel>
{
    #region OVERRIDES

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        // Items?.Count > 0 is false both for an empty list and for null Items (null > 0 is false),
        // so in either case "d-none" hides the wrapper and the grid inside it.
        builder.AddAttribute(1,"class", Items?.Count > 0 ? "h-100" : "d-none");

        // The type is read once here and reused by every CaptionFor call in the column fragment
        // below.
        Type addressModelType = typeof(PatientAddressModel);
        builder.OpenComponent<DxGrid>(2);
        builder.AddComponentParameter(3,"Data", Items);
        builder.AddComponentParameter(4,"style", "max-height: 100%");
        // This key must name the same property that GetUniqueId returns, PatientAddressId.
        builder.AddComponentParameter(5,"KeyFieldName", "PatientAddressId");
        builder.AddComponentParameter(6,"PagerVisible", true);
        builder.AddComponentParameter(7,"AllowSelectRowByClick", true);
        builder.AddComponentParameter(8,"PageIndex", GridPageIndex);
        // A page change goes through SetPageIndexAndClearSelection and is not simply stored.
        builder.AddComponentParameter(9,"PageIndexChanged", EventCallback.Factory.Create<int>(this, SetPageIndexAndClearSelection));
        builder.AddComponentParameter(10,"SelectedDataItem", SelectedItem);
        // The grid reports selection as object, so SetSelectedDataItem receives an untyped item.
        builder.AddComponentParameter(11,"SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, SetSelectedDataItem));
        builder.AddComponentParameter(12,"PageSize", PageSize);
        builder.AddAttribute(13,"Columns", (RenderFragment)((builder2) =>
        {
            builder2.OpenComponent<DxGridCommandColumn>(14);
            builder2.AddComponentParameter(15,"NewButtonVisible", false);
            builder2.AddComponentParameter(16,"Caption", "Actions");
            builder2.AddComponentParameter(17,"Width", "100px");
            // The template runs once per row; if a row's item is not a PatientAddressModel, the
            // pattern match fails and the cell stays empty.
            builder2.AddAttribute(18,"CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)((context) =>
                     new((builder3) =>
                     {
                         object dataItem = context.DataItem;
                         if (dataItem is PatientAddressModel address)
                         {
                             builder3.OpenElement(19,"div");
                             builder3.AddAttribute(20,"class", "d-flex justify-content-around");

                             builder3.OpenComponent<PhsNavLink>(21);
                             // The lambda captures this row's address, so each link acts on its
                             // own row and not on the current selection.
                             builder3.AddComponentParameter(22,"DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnView(address)));
                             // If AddressPrefs is null, the ?? false leaves the link disabled;
                             // OnInitializedAsync assigns prefs.Result to AddressPrefs without a
                             // null check.
                             builder3.AddComponentParameter(23,"Enabled", AddressPrefs?.CanView ?? false);
                             builder3.AddAttribute(24,"ChildContent", (RenderFragment)((builder4) =>
                             { builder4.AddContent(25, "View"); }));
                             builder3.CloseComponent();

                             builder3.AddMarkupContent(26, "\r\n                                ");
                             builder3.OpenComponent<PhsNavLink>(27);
                             builder3.AddComponentParameter(28,"class", "ms-2");
                             builder3.AddComponentParameter(29,"DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnDelete(address)));
                             builder3.AddComponentParameter(30,"Enabled", AddressPrefs?.CanDelete ?? false);
                             builder3.AddAttribute(31,"ChildContent", (RenderFragment)((builder4) =>
                             { builder4.AddContent(32, "Delete"); }));
                             builder3.CloseComponent();
                             builder3.CloseElement();
                         }
                     })));
            builder2.CloseComponent();
            builder2.AddMarkupContent(33, "\r\n                ");
            builder2.OpenComponent<DxGridDataColumn>(34);
            builder2.AddComponentParameter(35,"FieldName", "AddressTypeDesc");
            builder2.AddComponentParameter(36,"Width", "100px");
            builder2.AddComponentParameter(37,"Caption", CaptionFor(addressModelType, nameof(PatientAddressModel.AddressTypeDesc)));
            builder2.CloseComponent();
            builder2.AddMarkupContent(38, "\r\n                ");
            builder2.OpenComponent<DxGridDataColumn>(39);
            builder2.AddComponentParameter(40,"FieldName", "AddressLine1");
            builder2.AddComponentParameter(41,"MinWidth", 150);
            builder2.AddComponentParameter(42,"Caption", CaptionFor(addressModelType, nameof(PatientAddressModel.AddressLine1)));
            builder2.CloseComponent();
            builder2.AddMarkupContent(43, "\r\n                ");
            builder2.OpenComponent<DxGridDataColumn>(44);
            builder2.AddComponentParameter(45,"FieldName", "AddressLine2");
            builder2.AddComponentParameter(46,"MinWidth", 100);
            builder2.AddComponentParameter(47,"Caption", CaptionFor(addressModelType, nameof(PatientAddressModel.AddressLine2)));
            builder2.CloseComponent();
            builder2.AddMarkupContent(48, "\r\n                ");
            builder2.OpenComponent<DxGridDataColumn>(49);
            builder2.AddComponentParameter(50,"FieldName", "City");
            builder2.AddComponentParameter(51,"MinWidth", 150);
            builder2.AddComponentParameter(52,"Caption", CaptionFor(addressModelType, nameof(PatientAddressModel.City)));
            builder2.CloseComponent();
            builder2.AddMarkupContent(53, "\r\n                ");
            builder2.OpenComponent<DxGridDataColumn>(54);
            builder2.AddComponentParameter(55,"FieldName", "StateAbbreviation");
            builder2.AddComponentParameter(56,"Width", "100px");
            // This caption is a fixed literal, while the other data columns take theirs from
            // CaptionFor.
            builder2.AddComponentParameter(57,"Caption", "State");
            builder2.CloseComponent();
            builder2.AddMarkupContent(58, "\r\n                ");
            builder2.OpenComponent<DxGridDataColumn>(59);
            builder2.AddComponentParameter(60,"FieldName", "ZipCode");
            builder2.AddComponentParameter(61,"Width", "100px");
            builder2.AddComponentParameter(62,"Caption", CaptionFor(addressModelType, nameof(PatientAddressModel.ZipCode)));
            builder2.CloseComponent();
            builder2.AddMarkupContent(63, "\r\n                ");
            builder2.OpenComponent<DxGridDataColumn>(64);
            builder2.AddComponentParameter(65,"FieldName", "Phone1");
            builder2.AddComponentParameter(66,"MinWidth", 120);
            builder2.AddComponentParameter(67,"Caption", CaptionFor(addressModelType, nameof(PatientAddressModel.Phone1)));
            builder2.CloseComponent();
            builder2.AddMarkupContent(68, "\r\n                ");
            builder2.OpenComponent<DxGridDataColumn>(69);
            builder2.AddComponentParameter(70,"FieldName", "Phone2");
            builder2.AddComponentParameter(71,"MinWidth", 120);
            builder2.AddComponentParameter(72,"Caption", CaptionFor(addressModelType, nameof(PatientAddressModel.Phone2)));
            builder2.CloseComponent();
        }));
        // Each render stores the live DxGrid instance in GridRef.
        builder.AddComponentReferenceCapture(73, __value => { GridRef = (DxGrid)__value; });
        builder.CloseComponent();
        builder.CloseElement();

        // The alert shows only when loading has finished and Items is a non-null empty list; when
        // Items is null, Items?.Count == 0 compares null to 0, which is false, so no alert
        // appears.
        if (!loading)
        {
            if (Items?.Count == 0)
            {
                builder.OpenElement(74,"div");

                builder.OpenComponent<PhsAlert>(75);
                builder.AddComponentParameter(76,"Message", "No Addresses");
                builder.CloseComponent();

                builder.CloseElement();
            }
        }
    }

    /// <summary>
    /// LoadData copies this into the search arguments, so only this patient's addresses are
    /// fetched.
    /// </summary>
    [Parameter] public int PatientId { get; set; }

    /// <summary>
    /// A null item and an address with no PatientAddressId both give null here.
    /// </summary>
    protected override int? GetUniqueId(PatientAddressModel? item) => item?.PatientAddressId;

    protected override async Task OnInitializedAsync()
    {
        // LoadData runs before the preferences are fetched, so the rows can show while the links
        // are still disabled; loading is set false again once both steps are done.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            await LoadData();

            var prefs = await PrefRepo.ForEntity(PatientAddressModelBase.EntityName);
            AddressPrefs = prefs.Result;
            loading = false;
        });
    }

    #endregion OVERRIDES

    #region PROPERTIES

    [Inject] private IStdCommandsSvc CommandSvc { get; set; }

    [Inject] private NavigationManager NavMgr { get; set; }

    [Inject] private ICachedPrefRepo PrefRepo { get; set; }

    [Inject] private IPatientAddressRepo AddressRepo { get; set; }

    /// <summary>
    /// Starts true so the empty-list alert stays hidden until the first fetch completes.
    /// </summary>
    private bool loading = true;

    private EntityPrefDictionary AddressPrefs { get; set; } = new EntityPrefDictionary();

    #endregion PROPERTIES

    #region METHODS

    /// <summary>
    /// This is the public reload used after adding and after viewing; loading is set true for the
    /// whole fetch and false afterwards, whether or not the fetch succeeded.
    /// </summary>
    public override async Task LoadData()
    {
        loading = true;

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            PatientAddressSearchArgsModel searchArgs = new()
            {
                PatientId = PatientId,
            };


            var res = await AddressRepo.Get(searchArgs);
            // If the repository reports failure, the lambda returns early, Items keeps its
            // previous list, and the code after the call still clears loading.
            if (!res.Success)
            {
                return;
            }
            Items = res.Result;
            // Items is assigned and a render is requested before SetItems is awaited with the same
            // list.
            StateHasChanged();
            await SetItems(res.Result);
        });

        loading = false;
    }

    private async Task OnDelete(PatientAddressModel address)
    {
        // The id is read with .Value, which throws InvalidOperationException when PatientAddressId
        // is null, so this needs a saved address; the repository's Delete method is passed in as
        // the delete action.
        await ProcessDelete(
            AddressRepo.Delete,
            address.PatientAddressId.Value,
            $"Are you sure you want to delete the this " +
            $"{PatientAddressModel.FriendlyName} " +
            $"'{address.AddressLine1}'?");
    }

    public async Task AddAddress()
    {
        // Only PatientId is passed and no PatientAddressId, so the editor opens on a new address.
        var modalParams = new Dictionary<string, object>
        {
            { nameof(AddressEditorDlg.PatientId), PatientId },
        };

        var res = await DlgSvc.ShowDlg<AddressEditorDlg, PatientAddressModel>(
            $"Patient Address",
            modalParams,
            ModalDlgSizes.Medium);

        // A null result means no address came back from the dialog, and then nothing changes.
        if (res is not null)
        {
            // The old selection is cleared, then SelectedId is set to the new address's id before
            // the list reloads.
            await SetSelectedDataItem(null);
            SelectedId = res.PatientAddressId;
            await LoadData();
        }
    }

    private async Task OnView(PatientAddressModel address)
    {
        // Only saved addresses can be opened, because the editor is given the address's id.
        if (address.PatientAddressId != null)
        {
            // SelectedId is set before the dialog opens, so it already names the viewed row when
            // LoadData runs.
            SelectedId = address.PatientAddressId;

            var modalParams = new Dictionary<string, object>
            {
                { nameof(AddressEditorDlg.PatientId), address.PatientId },
                { nameof(AddressEditorDlg.PatientAddressId), address.PatientAddressId },
            };

            // The dialog's result is ignored and the list is reloaded whatever happened in the
            // editor.
            await DlgSvc.ShowDlg<AddressEditorDlg>(
                "Address Editor",
                modalParams,
                ModalDlgSizes.Medium);

            await LoadData();
        }
    }

    #endregion METHODS
}
