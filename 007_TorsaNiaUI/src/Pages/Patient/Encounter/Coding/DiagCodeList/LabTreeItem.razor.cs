/*
 * Renders one lab order as a tree item in the encounter coding list by passing its description,
 * code, text color and a context menu to ServicesOrdersTreeItemUIBase. On initialization it runs
 * the base-class delete and task preference setup, then loads the alert text color and result-add
 * access in one batch. Menu enablement combines those values with whether the encounter is
 * editable. Edit and delete go through DoAction with lab commands. Adding a result calls
 * LabResultActionSvc and then notifies the parent. Task actions are keyed by the lab's Id, and the
 * component also supplies ids for label printing.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Lab;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Label;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList
{
    public class LabTreeItem : ServicesOrdersTreeItemBase, ILabelDataProvider
    {
        #region dependencies
        [Inject]
        private LabResultActionSvc LabResultActionSvc { get; set; } = null!;
        #endregion

        #region backing_fields
        /// <summary>
        /// Stays "black" when the preference fetch fails, because it is only replaced on a
        /// successful result.
        /// </summary>
        private string alertTextColor = "black";
        /// <summary>
        /// Stays false, so "Add Lab Result" stays disabled, unless the access preference loads and
        /// grants it.
        /// </summary>
        private bool canAddResult;
        #endregion

        #region parameters
        [Parameter]
        public Code.Data.Encounter.Labs.LabModel Model { get; set; } = null!;

        [Parameter]
        public EventCallback OnResultAdded { get; set; }
        #endregion

        #region properties
        /// <summary>
        /// True when the encounter is neither locked nor finalized, or when addendum mode is on,
        /// which overrides a lock. A missing service or encounter counts as not locked, so the item
        /// is editable.
        /// </summary>
        protected bool EncounterEditable => !( EncounterSvc?.Encounter?.IsLockedOrFinalized ?? false ) || ( EncounterSvc?.AddendumMode ?? false );

        /// <summary>
        /// A new list is built on each read. Every entry has a matching case in GetSourceDataId, so
        /// none of them resolves to null through the default arm.
        /// </summary>
        public List<LabelType> LabelTypes => new List<LabelType>
        {
            LabelType.Lab,
            LabelType.Encounter,
            LabelType.Patient,
        };
        #endregion

        #region lifecycle_methods

        protected override async Task OnInitializedAsync()
        {
            await SetupDeletePref( PrefName.LabDelete );
            await SetupCreateTaskPref( TaskType.Lab );
            // Both preferences come back in one request. On failure, both backing fields keep
            // their defaults.
            var prefDictionary = await PrefRepo.GetMany( PrefName.AlertTextColor, PrefName.PatientLabResultAdd );
            if ( prefDictionary.Success )
            {
                canAddResult = prefDictionary.Result.GetAccessPref( PrefName.PatientLabResultAdd );
                var alertTextPref = prefDictionary.Result.GetColorPref( PrefName.AlertTextColor );
                // A missing color preference falls back to its type's default value before it is
                // converted to a hex string.
                alertTextColor = ColorHelper.ConvertToHex( alertTextPref.GetValueOrDefault() )!;
            }
        }

        /// <summary>
        /// The render tree is built by hand. The sequence numbers are fixed constants so the
        /// renderer can match frames between renders, and they must stay unique and unchanged if
        /// items are reordered.
        /// </summary>
        protected override void BuildRenderTree( RenderTreeBuilder __builder )
        {
            #region Markup
            __builder.OpenComponent<ServicesOrdersTreeItemUIBase>( 0 );
            __builder.AddComponentParameter( 1, "Description", Model.Description );
            __builder.AddComponentParameter( 2, "Code", Model.Code );
            __builder.AddComponentParameter( 3, "TextColor", GetTextColor() );
            __builder.AddComponentParameter( 4, "IconCssClass", "hi hi-lab" );
            // The tree item itself is always enabled. Each context menu entry below carries its
            // own enablement.
            __builder.AddComponentParameter( 5, "Enabled", (bool?)( true ) );
            __builder.AddAttribute( 6, "ContextMenuItems", (RenderFragment)( ( __builder2 ) =>
            {
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>( 7 );
                __builder2.AddComponentParameter( 8, "IconCssClass", "oi oi-pencil " );
                __builder2.AddComponentParameter( 9, "Text", "View/Edit" );
                __builder2.AddComponentParameter( 10, "Enabled", EncounterEditable );
                __builder2.AddComponentParameter( 11, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>( this, () => DoAction( new EditLabCommand( Model ) ) ) );
                __builder2.CloseComponent();
                __builder2.AddMarkupContent( 12, "\r\n        " );
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>( 13 );
                __builder2.AddComponentParameter( 14, "IconCssClass", "oi oi-trash" );
                __builder2.AddComponentParameter( 15, "Text", "Delete" );
                // Delete needs both an editable encounter and the CanDelete flag from the base
                // class.
                __builder2.AddComponentParameter( 16, "Enabled", EncounterEditable && CanDelete );
                __builder2.AddComponentParameter( 17, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>( this, () => DoAction( new DeleteLabCommand( Model ) ) ) );
                __builder2.CloseComponent();
                __builder2.AddMarkupContent( 18, "\r\n        " );
                // add lab result
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>( 19 );
                __builder2.AddComponentParameter( 20, "IconCssClass", "oi oi-plus" );
                __builder2.AddComponentParameter( 21, "Text", "Add Lab Result" );
                // Gated only by the access preference, not by whether the encounter is locked.
                __builder2.AddComponentParameter( 22, "Enabled", canAddResult );
                __builder2.AddComponentParameter( 23, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>( this, AddResult ) );
                __builder2.AddComponentParameter( 24, "BeginGroup", true );
                __builder2.CloseComponent();
                __builder2.AddMarkupContent( 25, "\r\n        " );
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>( 26 );
                __builder2.AddComponentParameter( 27, "Text", "Create Task" );
                __builder2.AddComponentParameter( 28, "BeginGroup", true );
                __builder2.AddComponentParameter( 29, "IconCssClass", "oi oi-clipboard" );
                __builder2.AddComponentParameter( 30, "Enabled", CanCreateTask );
                __builder2.AddComponentParameter( 31, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>( this, _ => CreateTask( Model.Id, TaskType.Lab ) ) );
                __builder2.CloseComponent();
                __builder2.AddMarkupContent( 32, "\r\n\r\n        " );
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>( 33 );
                __builder2.AddComponentParameter( 34, "Text", "Assigned Tasks" );
                __builder2.AddComponentParameter( 35, "IconCssClass", "oi oi-task" );
                // No Enabled parameter is passed, so viewing assigned tasks is not gated by a
                // preference or lock state here.
                __builder2.AddComponentParameter( 36, "Click", EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>( this, _ => ViewTasks( Model.Id, TaskType.Lab ) ) );
                __builder2.CloseComponent();
                __builder2.AddMarkupContent( 37, "\r\n        " );
                __builder2.OpenComponent<LabelMenuItem>( 38 );
                // The component passes itself in, so the label menu reads LabelTypes and
                // GetSourceDataId from this instance.
                __builder2.AddComponentParameter( 39, "DataProvider", this );
                __builder2.AddComponentParameter( 40, "DisplayType", "LabelButtonDisplayType.MenuItem" );
                __builder2.CloseComponent();
            } ) );
            __builder.CloseComponent();
            #endregion
        }
        #endregion

        #region event_handlers

        private async Task AddResult()
        {
            // `.Value` on PatientId and on the null-forgiven Model.Id throws
            // InvalidOperationException if either is null. The parent callback runs only after the
            // add completes.
            await LabResultActionSvc.AddResult( EncounterSvc.Encounter.PatientId.Value, Model.Id!.Value );
            await OnResultAdded.InvokeAsync();
        }
        #endregion
        #region helper_methods
        /// <summary>
        /// An empty string means no color override. For example, a lab with neither PerformedDate
        /// nor CertifiedDate set gets alertTextColor, which is "black" unless the preference
        /// supplied another color.
        /// </summary>
        private string GetTextColor()
        {
            // red if its not certified or performed implies that it is unacknowledged.
            return ( Model.PerformedDate.HasValue || Model.CertifiedDate.HasValue ) ? "" : alertTextColor;
        }

        /// <summary>
        /// Maps a label type to the id its label is printed from. Types outside the three listed
        /// return null.
        /// </summary>
        public int? GetSourceDataId( LabelType labelType )
        {
            return labelType switch
            {
                LabelType.Lab => Model.Id,
                LabelType.Encounter => EncounterSvc.Encounter.EncounterId,
                LabelType.Patient => EncounterSvc.Encounter.PatientId,
                _ => null
            };
        }
        #endregion
    }
}
