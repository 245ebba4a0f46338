/*
 * Shows a patient's emergency contacts in a DevExpress grid that is built by hand in
 * BuildRenderTree, with an Actions menu on each row to view/edit, delete or audit the contact. On
 * initialization it first loads the entity prefs and the current user's admin flag, then loads the
 * contact list through LoadData, then runs a state lookup limited to the state ids found in the
 * loaded rows. The grid renders only when both Items and states are present; otherwise, once
 * loading is false, it shows a "No Emergency Contacts" alert. Adding or editing through the editor
 * dialog reloads the list, and deletes go through the base class's ProcessDelete.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Contact
{
    /// <summary>
    /// Items, SelectedItem, paging, SetItems and ProcessDelete come from the base class;
    /// GetUniqueId gives that base the contact id of each row.
    /// </summary>
    public class PatientEmergencyContactList : CyvirenSelectableGridBase<PatientEmergencyContactModel>
    {
        [Inject]
        IAuditSvc AuditSvc { get; set; }

        [Inject]
        IPatientEmergencyContactRepo EmergencyContactRepo { get; set; }

        [Inject]
        ICachedLookupRepo LookupRepo { get; set; }

        [Inject]
        ICurrentUserRepo CurrUserRepo { get; set; }

        [Inject]
        ICachedPrefRepo PrefRepo { get; set; }

        [Parameter]
        public int PatientId { get; set; }

        /// <summary>
        /// Starts true so the empty-state alert stays hidden until the first load completes;
        /// LoadData sets it true and then false again around each fetch.
        /// </summary>
        private bool loading = true;
        private bool currUserIsAdmin;
        private EntityPrefDictionary prefs;
        /// <summary>
        /// Fetched once, in OnInitializedAsync, so later LoadData calls keep the earlier set; a
        /// StateId missing from it renders as an empty cell.
        /// </summary>
        private LookupResult states;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Both conditions are needed because the StateId column's display lambda dereferences
            // states; a null or empty Items makes the comparison false.
            if (Items?.Count > 0 && states != null)
            {
                var modelType = typeof(PatientEmergencyContactModel);

                // The grid branch uses sequence numbers 0–12 and the alert uses 13–15, so the two
                // branches never reuse a number.
                builder.OpenComponent<DxGrid>(0);
                builder.AddComponentParameter(1, "Data", Items);
                builder.AddComponentParameter(2, "style", "max-height: 100%; height: fit-content;");
                builder.AddComponentParameter(3, "KeyFieldName", "PatientEmergencyContactId");
                builder.AddComponentParameter(4, "AllowSort", false);
                builder.AddComponentParameter(5, "AllowSelectRowByClick", true);
                builder.AddComponentParameter(6, "PageIndex", GridPageIndex);
                // Changing the page also clears the selection, through the base method.
                builder.AddComponentParameter(7, "PageIndexChanged", EventCallback.Factory.Create<int>(this, SetPageIndexAndClearSelection));
                builder.AddComponentParameter(8, "SelectedDataItem", SelectedItem);
                builder.AddComponentParameter(9, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, (object v) => SetSelectedDataItem(v)));
                builder.AddComponentParameter(10, "PageSize", PageSize);
                // modelType is passed down so each column can read its caption from the model's
                // metadata.
                builder.AddComponentParameter(11, "Columns", (RenderFragment)(columns => BuildColumns(columns, modelType)));
                // Keeps GridRef pointing at the live grid instance for the base class.
                builder.AddComponentReferenceCapture(12, grid => GridRef = (DxGrid)grid);
                builder.CloseComponent();
                return;
            }

            if (!loading)
            {
                builder.OpenComponent<CyvirenAlert>(13);
                builder.AddComponentParameter(14, "CssClass", "mt-2");
                builder.AddComponentParameter(15, "Message", "No Emergency Contacts");
                builder.CloseComponent();
            }
        }

        private void BuildColumns(RenderTreeBuilder builder, Type modelType)
        {
            builder.OpenComponent<DxGridCommandColumn>(0);
            builder.AddComponentParameter(1, "NewButtonVisible", false);
            builder.AddComponentParameter(2, "Caption", "Actions");
            builder.AddComponentParameter(3, "Width", "90px");
            // Builds the Actions dropdown for each row; the cast uses as, so a non-model item
            // arrives as null and BuildActions renders nothing.
            builder.AddComponentParameter(4, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(c => actions => BuildActions(actions, c.DataItem as PatientEmergencyContactModel)));
            builder.CloseComponent();

            // Each column gets its own region number (10–21), so the fixed sequence numbers 0–6
            // used inside AddColumn don't collide between calls.
            AddColumn(builder, 10, modelType, "Relationship", width: "6rem", display: a => a.Relationship.GetEnumDescription());
            AddColumn(builder, 11, modelType, "LastName", minWidth: 100);
            AddColumn(builder, 12, modelType, "FirstName", minWidth: 100);
            AddColumn(builder, 13, modelType, "MiddleName", minWidth: 100);
            AddColumn(builder, 14, modelType, "Phone1", minWidth: 100, display: a => Phone.FormatPhone(a.Phone1, ""));
            AddColumn(builder, 15, modelType, "AddressLine1", minWidth: 100);
            AddColumn(builder, 16, modelType, "City", width: "6rem");
            // Looks the row's StateId up in states; the null-conditional gives null when there is
            // no match, which leaves the cell blank.
            AddColumn(builder, 17, modelType, "StateId", width: "5rem", alignment: GridTextAlignment.Left, display: contact => states.Find(x => x.Id == contact.StateId)?.Description);
            AddColumn(builder, 18, modelType, "ZipCode", width: "5rem", display: a => ZipCodeHelper.FormatZip(a.ZipCode));
            AddColumn(builder, 19, modelType, "EmailAddress", minWidth: 100);
            AddColumn(builder, 20, modelType, "Note", minWidth: 100);
            AddColumn(builder, 21, modelType, "Priority", width: "4rem", alignment: GridTextAlignment.Center);
        }

        /// <summary>
        /// Only the optional settings that are supplied get added, but each keeps its fixed
        /// sequence number, so skipped ones simply leave gaps in a still-increasing order.
        /// </summary>
        private static void AddColumn(RenderTreeBuilder builder, int region, Type modelType, string fieldName, string width = null, int? minWidth = null, GridTextAlignment? alignment = null, Func<PatientEmergencyContactModel, object> display = null)
        {
            builder.OpenRegion(region);
            builder.OpenComponent<DxGridDataColumn>(0);
            if (width != null)
            {
                builder.AddComponentParameter(1, "Width", width);
            }
            if (minWidth.HasValue)
            {
                builder.AddComponentParameter(2, "MinWidth", minWidth.Value);
            }
            builder.AddComponentParameter(3, "FieldName", fieldName);
            // The caption comes from CyvirenComponentBase.CaptionFor for the field rather than
            // from the field name itself.
            builder.AddComponentParameter(4, "Caption", CyvirenComponentBase.CaptionFor(modelType, fieldName));
            if (alignment.HasValue)
            {
                builder.AddComponentParameter(5, "TextAlignment", alignment.Value);
            }
            if (display != null)
            {
                // A custom template is used only when display is given; otherwise the grid shows
                // the raw field value. For example, ZipCode is passed through
                // ZipCodeHelper.FormatZip.
                builder.AddComponentParameter(6, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context => cell =>
                {
                    // A data item that isn't a contact model renders an empty cell.
                    if (context.DataItem is PatientEmergencyContactModel item)
                    {
                        cell.OpenElement(0, "div");
                        cell.AddContent(1, display(item));
                        cell.CloseElement();
                    }
                }));
            }
            builder.CloseComponent();
            builder.CloseRegion();
        }

        private void BuildActions(RenderTreeBuilder builder, PatientEmergencyContactModel EmergencyContact)
        {
            if (EmergencyContact == null)
            {
                return;
            }

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "h-100 d-flex align-items-center w-auto");
            builder.OpenComponent<CyvirenDropDownButton>(2);
            builder.AddComponentParameter(3, "Text", "Actions");
            builder.AddComponentParameter(4, "SizeMode", SizeMode.Small);
            // The fragment closes over this row's contact, so every menu item acts on that row.
            builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(items => BuildActionItems(items, EmergencyContact)));
            builder.CloseComponent();
            builder.CloseElement();
        }

        private void BuildActionItems(RenderTreeBuilder builder, PatientEmergencyContactModel EmergencyContact)
        {
            builder.OpenComponent<DxContextMenuItem>(0);
            builder.AddComponentParameter(1, "IconCssClass", "oi oi-pencil ");
            builder.AddComponentParameter(2, "Text", "View/Edit");
            builder.AddComponentParameter(3, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => ViewEmergencyContact(EmergencyContact.PatientEmergencyContactId)));
            builder.CloseComponent();

            builder.OpenComponent<DxContextMenuItem>(4);
            builder.AddComponentParameter(5, "IconCssClass", "oi oi-trash");
            builder.AddComponentParameter(6, "Text", "Delete");
            builder.AddComponentParameter(7, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => OnDelete(EmergencyContact)));
            // Delete is enabled only when the entity prefs allow it.
            builder.AddComponentParameter(8, "Enabled", prefs.CanDelete);
            builder.CloseComponent();

            builder.OpenComponent<DxContextMenuItem>(9);
            builder.AddComponentParameter(10, "Text", "Audit");
            builder.AddComponentParameter(11, "IconCssClass", "hi hi-audit");
            // Audit requires both the pref and an administrator as the current user.
            builder.AddComponentParameter(12, "Enabled", prefs.CanAudit && currUserIsAdmin);
            builder.AddComponentParameter(13, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoAudit(EmergencyContact.PatientEmergencyContactId.Value)));
            // Starts a new menu group, which sets Audit apart from View/Edit and Delete.
            builder.AddComponentParameter(14, "BeginGroup", true);
            builder.CloseComponent();
        }

        protected override int? GetUniqueId(PatientEmergencyContactModel item)
        {
            return item?.PatientEmergencyContactId;
        }

        protected override async Task OnInitializedAsync()
        {
            // Order matters here: prefs and the admin flag are loaded before any rows render, and
            // the state lookup comes after LoadData because it needs the StateIds of the loaded
            // Items.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                prefs = (await PrefRepo.ForEntity(PatientEmergencyContactModel.EntityName)).Result;
                var currUser = (await CurrUserRepo.GetFullModel()).Result;
                currUserIsAdmin = currUser.IsAdministrator.GetValueOrDefault();
                await LoadData();

                // Requests only the states referenced by the loaded contacts.
                var stateLookupResult = await LookupRepo.Get(LookupArg.Make(LookupName.State, Items.Select(x => x.StateId)));
                states = stateLookupResult.Result;

                // Cleared only after states is set, so the alert can't appear before the lookup
                // finishes.
                loading = false;
            });
        }

        public override async Task LoadData()
        {
            loading = true;

            // Wraps the fetch in ProcessingSvc.ShowAndInvoke, as OnInitializedAsync does.
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var apiResult = await EmergencyContactRepo.ListForPatient(PatientId);
                // On a failed call SetItems is skipped, so the previously shown Items stay in
                // place.
                if (apiResult.Success == false)
                {
                    return;
                }

                // Sorts by Priority ascending, then by the relationship's description text, then
                // by LastName. For example, two Priority 1 contacts described as "Parent" and
                // "Friend" come out with "Friend" first.
                await SetItems(apiResult.Result.OrderBy(x => x.Priority).ThenBy(x => x.Relationship.GetEnumDescription()).ThenBy(x => x.LastName).ToList());
            });

            loading = false;
        }

        /// <summary>
        /// Passes only PatientId, so the dialog opens without an existing contact to load.
        /// </summary>
        public async Task DoNew()
        {
            var parameters = new Dictionary<string, object> { { "PatientId", PatientId } };
            var wasAdded = await DlgSvc.ShowDlg<PatientEmergencyContactEditDlg, PatientEmergencyContactModel>("Emergency Contact Editor", parameters, Code.Dialogs.ModalDlgSizes.Medium);
            // A null result or a model without an id means nothing was saved, so no selection or
            // reload happens.
            if (wasAdded is null || wasAdded.PatientEmergencyContactId.HasValue == false)
            {
                return;
            }

            // Selects the new contact before reloading the list.
            await SetSelectedDataItem(wasAdded);
            await LoadData();
        }

        private async Task ViewEmergencyContact(int? EmergencyContactId)
        {
            // Passing PatientEmergencyContactId tells the dialog which existing contact to load.
            var parameters = new Dictionary<string, object> { { "PatientId", PatientId }, { "PatientEmergencyContactId", EmergencyContactId } };
            var wasEdited = await DlgSvc.ShowDlg<PatientEmergencyContactEditDlg, PatientEmergencyContactModel>("Emergency Contact Editor", parameters, Code.Dialogs.ModalDlgSizes.Medium);
            // A null result means the dialog closed without a save, so the list is left as is.
            if (wasEdited is null)
            {
                return;
            }

            await LoadData();
        }

        private async Task OnDelete(PatientEmergencyContactModel EmergencyContact)
        {
            // Hands the repo's Delete method, the contact id and the confirmation text to the base
            // class's ProcessDelete.
            await ProcessDelete(EmergencyContactRepo.Delete, EmergencyContact.PatientEmergencyContactId.Value, "Are you sure you want to delete this Emergency Contact?");
        }

        private Task DoAudit(int EmergencyContactId)
        {
            // Passes the entity name, the id and the title shown in the audit view.
            return AuditSvc.ShowEntityAudits("PatientEmergencyContact", EmergencyContactId, "Emergency Contact");
        }
    }
}
