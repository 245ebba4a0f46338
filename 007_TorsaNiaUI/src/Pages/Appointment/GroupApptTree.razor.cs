/*
 * Shows the sessions of one group appointment series as a tree, with each session's patients
 * nested under it and sorted by display name. OnParametersSetAsync calls RefreshTree when the
 * series id changes, and RefreshTree fills TreeItems through GroupApptRepo before BuildRenderTree
 * draws the nodes. Each row's ellipsis button records its session and patient in selectedGroup and
 * selectedPatient, then opens the one shared context menu. The menu handlers read those two
 * fields, call GroupApptSvc, and reload the tree when the call returns true. Preferences loaded in
 * OnInitializedAsync decide which buttons and menu items are enabled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Appointment
{
    public class GroupApptTree : PhsComponentBase
    {
        /// <summary>
        /// Added as a bare attribute to every raw div and span the component builds, so that the
        /// component's scoped styles match them; DevExpress components do not receive it.
        /// </summary>
        private const string CssScope = "b-0oa7217n3e";

        [Parameter] public GroupApptModel ApptModel { get; set; }
        [Parameter] public GroupAppointmentSeriesModel Series { get; set; }

        [Inject] private IPatientFinderSvc PatFinderSvc { get; set; }
        [Inject] private AppointmentSvc AppointmentSvc { get; set; }
        [Inject] private GroupApptSvc GroupApptSvc { get; set; }
        [Inject] private IGroupApptRepo GroupApptRepo { get; set; }
        [Inject] private ICachedPrefRepo PrefRepo { get; set; }

        /// <summary>
        /// Sessions of the current series; RefreshTree replaces or clears this list, and the render
        /// checks it for null before drawing the tree.
        /// </summary>
        private List<GroupApptModel> TreeItems = new();
        /// <summary>
        /// Series id the tree was last loaded for; OnParametersSetAsync compares against it so that
        /// re-rendering with the same series does not reload.
        /// </summary>
        private int? prevSeriesId;
        private PrefDictionary prefs;
        /// <summary>
        /// Session and patient taken from the row whose menu button was last clicked;
        /// selectedPatient is null when the menu was opened from a session row.
        /// </summary>
        private GroupApptModel selectedGroup;
        private PatientApptModel selectedPatient;
        private DxContextMenu contextMenu;
        /// <summary>
        /// True only when both the patient workplace view and patient demographics view preferences
        /// are set; gates "Go to Patient".
        /// </summary>
        private bool canGoToPatient;
        /// <summary>
        /// Copied from the AppointmentAdd preference; enables the ellipsis buttons on every row.
        /// </summary>
        private bool enabled;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // With no sessions the tree is skipped entirely and only the context menu is rendered.
            if (TreeItems != null && TreeItems.Any())
            {
                builder.OpenComponent<DxTreeView>(0);
                builder.AddComponentParameter(1, "CssClass", "custom-list-class");
                builder.AddAttribute(2, "Nodes", (RenderFragment)(groupNodes =>
                {
                    foreach (var appt in TreeItems)
                    {
                        groupNodes.OpenComponent<DxTreeViewNode>(3);
                        groupNodes.AddComponentParameter(4, "Text", GetGroupApptLabel(appt));
                        groupNodes.AddAttribute(5, "TextTemplate", (RenderFragment<ITreeViewNodeInfo>)(context => groupTemplate =>
                        {
                            // Flags over-booking by strict comparison: with MaximumSlots 5, six
                            // patients add the alert class, while exactly five patients do not.
                            var alertClass = Series.MaximumSlots < appt.PatientAppts.Count() ? "phs-alert-text-color" : "";
                            groupTemplate.OpenElement(6, "div");
                            groupTemplate.AddAttribute(7, "class", "row-container " + alertClass);
                            groupTemplate.AddAttribute(8, CssScope);
                            groupTemplate.OpenElement(9, "span");
                            groupTemplate.AddAttribute(10, "class", "oi oi-calendar");
                            groupTemplate.AddAttribute(11, CssScope);
                            groupTemplate.CloseElement();
                            groupTemplate.OpenElement(13, "div");
                            groupTemplate.AddAttribute(14, "class", "description");
                            groupTemplate.AddAttribute(15, "title", GetGroupApptLabel(appt));
                            groupTemplate.AddAttribute(16, CssScope);
                            groupTemplate.AddContent(17, GetGroupApptLabel(appt));
                            groupTemplate.CloseElement();
                            groupTemplate.OpenElement(19, "div");
                            // Stops propagation and default handling on the wrapper so the click
                            // stays with the menu button rather than also reaching the tree node.
                            groupTemplate.AddEventStopPropagationAttribute(20, "onclick", true);
                            groupTemplate.AddEventPreventDefaultAttribute(21, "onclick", true);
                            groupTemplate.AddAttribute(22, CssScope);
                            groupTemplate.OpenComponent<DxButton>(23);
                            groupTemplate.AddComponentParameter(24, "IconCssClass", "oi oi-ellipses rotate-90");
                            groupTemplate.AddComponentParameter(25, "RenderStyleMode", ButtonRenderStyleMode.Text);
                            groupTemplate.AddComponentParameter(26, "Enabled", enabled);
                            // Passes no patient, so the menu acts on the session alone and
                            // patientSelected is false in the menu render.
                            groupTemplate.AddComponentParameter(27, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, e => ShowContextMenu(e, null, appt)));
                            groupTemplate.AddComponentParameter(28, "aria-label", "item-menu-button");
                            groupTemplate.CloseComponent();
                            groupTemplate.CloseElement();
                            groupTemplate.CloseElement();
                        }));
                        groupNodes.AddAttribute(29, "Nodes", (RenderFragment)(patientNodes =>
                        {
                            // Sorting happens on every render, so the patient order follows
                            // display names rather than the order the repository returned.
                            foreach (var pat in appt.PatientAppts.OrderBy(x => x.PatientDisplayName))
                            {
                                patientNodes.OpenComponent<DxTreeViewNode>(30);
                                patientNodes.AddAttribute(31, "Template", (RenderFragment<ITreeViewNodeInfo>)(context => patientTemplate =>
                                {
                                    patientTemplate.OpenElement(32, "div");
                                    patientTemplate.AddAttribute(33, "class", "row-container text-dark");
                                    patientTemplate.AddAttribute(34, CssScope);
                                    patientTemplate.OpenElement(35, "span");
                                    patientTemplate.AddAttribute(36, "class", "oi oi-person");
                                    patientTemplate.AddAttribute(37, CssScope);
                                    patientTemplate.CloseElement();
                                    patientTemplate.OpenElement(39, "div");
                                    patientTemplate.AddAttribute(40, "class", "description");
                                    patientTemplate.AddAttribute(41, "title", GetPatientApptLabel(pat));
                                    patientTemplate.AddAttribute(42, CssScope);
                                    patientTemplate.AddContent(43, GetPatientApptLabel(pat));
                                    patientTemplate.CloseElement();
                                    patientTemplate.OpenElement(45, "div");
                                    patientTemplate.AddAttribute(46, "class", "button-cont");
                                    patientTemplate.AddEventStopPropagationAttribute(47, "onclick", true);
                                    patientTemplate.AddEventPreventDefaultAttribute(48, "onclick", true);
                                    patientTemplate.AddAttribute(49, CssScope);
                                    patientTemplate.OpenComponent<DxButton>(50);
                                    patientTemplate.AddComponentParameter(51, "IconCssClass", "oi oi-ellipses rotate-90");
                                    patientTemplate.AddComponentParameter(52, "RenderStyleMode", ButtonRenderStyleMode.Text);
                                    patientTemplate.AddComponentParameter(53, "Enabled", enabled);
                                    // Passes both the patient and its parent session, since
                                    // removal needs the session's appointment id as well as the
                                    // patient id.
                                    patientTemplate.AddComponentParameter(54, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, e => ShowContextMenu(e, pat, appt)));
                                    patientTemplate.AddComponentParameter(55, "aria-label", "item-menu-button");
                                    patientTemplate.CloseComponent();
                                    patientTemplate.CloseElement();
                                    patientTemplate.CloseElement();
                                }));
                                patientNodes.CloseComponent();
                            }
                        }));
                        groupNodes.CloseComponent();
                    }
                }));
                builder.CloseComponent();
            }

            // The context menu is rendered even when there are no sessions so the reference
            // captured below always exists. Until OnInitializedAsync has loaded prefs, the items
            // that read prefs render disabled.
            builder.OpenComponent<DxContextMenu>(56);
            builder.AddAttribute(57, "Items", (RenderFragment)(items =>
            {
                // True only when the menu was opened from a patient row whose PatientId is not
                // null.
                var patientSelected = selectedPatient?.PatientId != null;

                items.OpenComponent<DxContextMenuItem>(58);
                items.AddComponentParameter(59, "Text", "Add Patient to this Group");
                items.AddComponentParameter(60, "IconCssClass", "oi oi-plus");
                // Comparing with true turns a null result, which occurs while prefs is still null,
                // into false.
                items.AddComponentParameter(61, "Enabled", prefs?.GetBoolPref(PrefName.AppointmentEdit) == true);
                items.AddComponentParameter(62, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, AddPatient));
                items.CloseComponent();

                items.OpenComponent<DxContextMenuItem>(64);
                items.AddComponentParameter(65, "Text", "Remove Patient from this Group");
                items.AddComponentParameter(66, "IconCssClass", "oi oi-trash");
                // Removal needs both a selected patient and the edit preference.
                items.AddComponentParameter(67, "Enabled", patientSelected && prefs?.GetBoolPref(PrefName.AppointmentEdit) == true);
                items.AddComponentParameter(68, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, RemovePatient));
                items.CloseComponent();

                items.OpenComponent<DxContextMenuItem>(70);
                items.AddComponentParameter(71, "Text", "Add from Sign Up Sheet to Series");
                items.AddComponentParameter(72, "IconCssClass", "oi oi-plus");
                items.AddComponentParameter(73, "Enabled", prefs?.GetBoolPref(PrefName.AppointmentEdit) == true);
                items.AddComponentParameter(74, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, AddPatientFromSignupSheet));
                // BeginGroup starts a new visual group, separating this item from the two
                // single-session items above it.
                items.AddComponentParameter(75, "BeginGroup", true);
                items.CloseComponent();

                items.OpenComponent<DxContextMenuItem>(77);
                items.AddComponentParameter(78, "Text", "Go to Patient");
                items.AddComponentParameter(79, "Enabled", patientSelected && canGoToPatient);
                // Reads selectedPatient when clicked; the item is disabled unless a patient row
                // opened the menu, so PatientId is set at that point.
                items.AddComponentParameter(80, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => AppointmentSvc.GoToPatient(selectedPatient.PatientId)));
                items.AddComponentParameter(81, "BeginGroup", true);
                items.CloseComponent();
            }));
            // Stores the rendered menu instance, which ShowContextMenu uses to open it at the
            // click position.
            builder.AddComponentReferenceCapture(82, value => contextMenu = (DxContextMenu)value);
            builder.CloseComponent();
        }

        /// <summary>
        /// Fetches all four preferences in one call inside ProcessingSvc.ShowAndInvoke and derives
        /// the two flags from them. Blazor runs this before the first OnParametersSetAsync.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                prefs = (await PrefRepo.GetMany(PrefName.AppointmentAdd, PrefName.AppointmentEdit, PrefName.PatientWorkplaceView, PrefName.PatientDemoView)).Result;
                canGoToPatient = prefs.GetBoolPref(PrefName.PatientWorkplaceView) && prefs.GetBoolPref(PrefName.PatientDemoView);
                enabled = prefs.GetBoolPref(PrefName.AppointmentAdd);
            });
        }

        protected override async Task OnParametersSetAsync()
        {
            // Nullable comparison: a first render with series 12 differs from null and loads;
            // later renders with 12 skip; a series that becomes null while prevSeriesId is 12
            // clears the tree; null against null does nothing.
            if (Series?.AppointmentSeriesId != prevSeriesId)
            {
                await RefreshTree();
            }
        }

        /// <summary>
        /// Public, so it can also be called from outside the component to reload the current series
        /// without a parameter change.
        /// </summary>
        public async Task RefreshTree()
        {
            if (Series?.AppointmentSeriesId != null)
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    // Loads the sessions for the series, passing the current appointment id, or
                    // null when ApptModel is unset, and replaces the whole list.
                    TreeItems = (await GroupApptRepo.GetFromSeriesId(Series.AppointmentSeriesId.Value, ApptModel?.AppointmentId)).Result;
                    // prevSeriesId is recorded inside the processing callback, after the load has
                    // run.
                    prevSeriesId = Series.AppointmentSeriesId;
                });
            }
            else
            {
                // Resetting prevSeriesId to null means any later non-null series id counts as a
                // change and triggers a load.
                TreeItems.Clear();
                prevSeriesId = null;
            }
        }

        private string GetGroupApptLabel(GroupApptModel grp)
        {
            // Produces a line such as "MM/dd/yy hh:mm AM/PM  Max: 5  Filled: 3  Status: …", using
            // the session's start time and the series-wide maximum. Status is the description text
            // from GetEnumDescription on the status enum.
            return $"{grp.StartDate:MM/dd/yy hh:mm tt}  Max: {Series.MaximumSlots}  Filled: {grp.PatientAppts.Count()}  Status: {grp.ApptStatus.GetEnumDescription()}";
        }

        private string GetPatientApptLabel(PatientApptModel pa)
        {
            return $"{pa.PatientDisplayName} Status: {pa.ApptStatus.GetEnumDescription()}";
        }

        /// <summary>
        /// Selection is stored before ShowAsync, so the menu's Enabled checks and later click
        /// handlers see the row that opened it.
        /// </summary>
        private async Task ShowContextMenu(MouseEventArgs args, PatientApptModel pat, GroupApptModel group)
        {
            selectedPatient = pat;
            selectedGroup = group;
            await contextMenu.ShowAsync(args);
        }

        /// <summary>
        /// AddToSeries is false, so the sign-up sheet entries go only to the selected session's
        /// appointment; the tree reloads only when the service reports success.
        /// </summary>
        private async Task AddPatientFromSignupSheet()
        {
            var model = new AddFromSignUpSheetModel()
            {
                AddToSeries = false,
                AppointmentId = selectedGroup.AppointmentId
            };
            if (await GroupApptSvc.AddPatientFromSignupSheet(model))
            {
                await RefreshTree();
            }
        }

        private async Task AddPatient()
        {
            // The patient chosen in the finder view supplies the PatientId, and the request
            // targets only the selected session, not the series.
            var pat = await PatFinderSvc.FindView();
            var model = new AddToGroupModel()
            {
                AddToSeries = false,
                AppointmentId = selectedGroup.AppointmentId,
                PatientId = pat.PatientId
            };
            if (await GroupApptSvc.AddPatient(model))
            {
                await RefreshTree();
            }
        }

        /// <summary>
        /// Removes the selected patient from this one session only, because RemoveFromSeries is
        /// false. The menu item is disabled unless a patient row opened the menu, so
        /// selectedPatient is set at this point.
        /// </summary>
        private async Task RemovePatient()
        {
            var model = new RemoveFromGroupModel()
            {
                AppointmentId = selectedGroup.AppointmentId,
                PatientId = selectedPatient.PatientId,
                RemoveFromSeries = false
            };
            if (await GroupApptSvc.RemovePatient(model))
            {
                await RefreshTree();
            }
        }
    }
}
