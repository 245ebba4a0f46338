/*
 * Presents a tree of forms that can be added to the current encounter and lets the user add one by
 * dragging or clicking. On initialization the user's forms come from ICachedFormRepo.
 * SetupPatientRelatedForms then prepends "Patient Forms" and "Appointment Forms" folders, built
 * from IPatientFormViewRepo for the encounter's patient and appointment. When EncounterChanged
 * fires for a different encounter id, those folders are rebuilt on a copy of Data, which then
 * replaces it. Each leaf renders as plain text when the encounter is locked or finalized, as a
 * drag source on extra-large screens, or otherwise as a link that sends an AddFormCommand when the
 * item can be added.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Forms;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Controls;

namespace TorsaNia.UI.Pages.Patient.Encounter.Forms;

public class FormList : CyvirenComponentBase, IDisposable
{
    [Inject] private IMessageSvc msgSvc { get; set; }
    [Inject] private IPatientFormViewRepo formViewRepo { get; set; }
    [Inject] private ICachedFormRepo repo { get; set; }

    [CascadingParameter] IEncounterSvc EncounterSvc { get; set; }

    /// <summary>
    /// These names are used both to build the patient-related folders and to find and remove them
    /// before each rebuild. Any repo folder carrying either name is removed as well.
    /// </summary>
    private static readonly string AppointmentForms = "Appointment Forms";
    private static readonly string PatientForms = "Patient Forms";
    /// <summary>
    /// Replaced as a whole rather than mutated while bound to the tree view. It starts empty and
    /// stays empty if the initial load fails.
    /// </summary>
    private List<FrmItemModel> Data = [];

    private EncounterModel Encounter => EncounterSvc?.Encounter;
    /// <summary>
    /// Set by the DxLayoutBreakpoint callback. It starts false, so leaves render as links or text
    /// until the breakpoint reports an extra-large screen.
    /// </summary>
    private bool XLargeUp { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "wrapper");
        builder.AddAttribute(2, "b-92yn344opt");
        if (Data != null)
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "tree p-1");
            builder.AddAttribute(5, "b-92yn344opt");
            builder.OpenComponent<DxTreeView>(6);
            builder.AddComponentParameter(7, "Data", Data);
            builder.AddComponentParameter(8, "ShowFilterPanel", true);
            builder.AddComponentParameter(9, "FilterMode", NavigationFilterMode.Nodes);
            builder.AddComponentParameter(10, "FilterMinLength", 2);
            builder.AddAttribute(11, "DataMappings", new RenderFragment(mappingBuilder =>
            {
                mappingBuilder.OpenComponent<DxTreeViewDataMapping>(12);
                mappingBuilder.AddComponentParameter(13, "Children", "Items");
                mappingBuilder.AddComponentParameter(14, "Text", "Name");
                mappingBuilder.AddComponentParameter(15, "IconCssClass", "IconCssClass");
                mappingBuilder.CloseComponent();
            }));
            builder.AddAttribute(16, "NodeTextTemplate", new RenderFragment<ITreeViewNodeInfo>(context => nodeBuilder =>
            {
                // Branches are checked in order: folders first, then lock state, then screen size.
                // A locked encounter therefore shows plain text even on large screens.
                var item = (FrmItemModel)context.DataItem;
                if (item.IsFolder)
                {
                    nodeBuilder.OpenElement(17, "span");
                    nodeBuilder.AddAttribute(18, "b-92yn344opt");
                    nodeBuilder.AddContent(19, item.Name);
                    nodeBuilder.CloseElement();
                }
                else if (Encounter?.IsLockedOrFinalized ?? false)
                {
                    nodeBuilder.OpenElement(20, "span");
                    nodeBuilder.AddAttribute(21, "b-92yn344opt");
                    nodeBuilder.AddContent(22, item.DisplayName);
                    nodeBuilder.CloseElement();
                }
                else if (XLargeUp)
                {
                    nodeBuilder.OpenElement(23, "span");
                    // bool.ToString gives "True" or "False", and lowering it yields the
                    // "true"/"false" that the HTML draggable attribute expects. Items that cannot
                    // be added are therefore not draggable.
                    nodeBuilder.AddAttribute(24, "draggable", item.CanBeAddedToEncounter.ToString().ToLower());
                    nodeBuilder.AddAttribute(25, "ondragstart", EventCallback.Factory.Create<DragEventArgs>(this, e => DragStart(e, item)));
                    nodeBuilder.AddAttribute(26, "ondragend", EventCallback.Factory.Create<DragEventArgs>(this, DragEnd));
                    nodeBuilder.AddAttribute(27, "b-92yn344opt");
                    nodeBuilder.AddContent(28, item.DisplayName);
                    nodeBuilder.CloseElement();
                }
                else if (item.CanBeAddedToEncounter)
                {
                    nodeBuilder.OpenComponent<CyvirenNavLink>(29);
                    nodeBuilder.AddComponentParameter(30, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AddForm(item)));
                    nodeBuilder.AddAttribute(31, "ChildContent", new RenderFragment(linkBuilder =>
                    {
                        linkBuilder.AddContent(32, item.DisplayName);
                    }));
                    nodeBuilder.CloseComponent();
                }
                else
                {
                    nodeBuilder.OpenElement(33, "span");
                    nodeBuilder.AddAttribute(34, "b-92yn344opt");
                    nodeBuilder.AddContent(35, item.DisplayName);
                    nodeBuilder.CloseElement();
                }
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }
        builder.OpenComponent<DxLayoutBreakpoint>(36);
        builder.AddComponentParameter(37, "DeviceSize", DeviceSize.XLarge);
        builder.AddComponentParameter(38, "IsActive", XLargeUp);
        // The EventCallback re-renders this component after XLargeUp changes, which switches
        // leaves between drag sources and links.
        builder.AddComponentParameter(39, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, value => { XLargeUp = value; }));
        builder.CloseComponent();
        builder.CloseElement();
    }

    /// <summary>
    /// The dragged item is held in EncounterSvc rather than in the event's DataTransfer. The event
    /// argument is unused.
    /// </summary>
    private void DragStart(DragEventArgs a, FrmItemModel frmModel)
    {
        EncounterSvc.StartFormDrag(frmModel);
    }

    private void DragEnd()
    {
        EncounterSvc.EndFormDrag(); 
    }

    /// <summary>
    /// Subscribes before loading. The patient folders are added to res.Result before it is
    /// assigned, so the tree never shows the loaded list without them.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        EncounterSvc.EncounterChanged += EncounterChanged;

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var res = await repo.UserForms();
            if (res.Success)
            {
                await SetupPatientRelatedForms(res.Result);
                Data = res.Result;
            }
        });
    }

    /// <summary>
    /// Holds the encounter id the folders were last built for, or null with no encounter. Example:
    /// the first load without an encounter stores null, and later changes with Encounter still null
    /// return early. When encounter 42 loads, the folders rebuild and 42 is stored. Further
    /// commands on encounter 42 are skipped.
    /// </summary>
    private int? lastEncounterId = null;
    private async Task EncounterChanged(CommandBase arg)
    {
        if (lastEncounterId == Encounter?.EncounterId)
        {
            return;
        }
        
        // Rebuilds on a copy so the list bound to the tree is not changed mid-build. The copy then
        // replaces Data, giving the tree a new reference.
        var temp = JsonHelper.Clone(Data)!;
        await SetupPatientRelatedForms(temp);
        Data = temp;
        StateHasChanged();
    }

    private async Task SetupPatientRelatedForms(List<FrmItemModel> newList)
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Recorded before the fetch, so a failed fetch is not repeated for the same encounter
            // id. The RemoveAll below drops the previous encounter's folders, so rebuilds never
            // stack duplicates.
            lastEncounterId = Encounter?.EncounterId;
            newList.RemoveAll(f => (f.IsFolder && f.Name == AppointmentForms) || (f.IsFolder && f.Name == PatientForms));
            // Without a loaded encounter no patient folders are added. A loaded encounter must
            // have a PatientId, otherwise this throws.
            if (Encounter == null)
            {
                return;
            }
            var res = await formViewRepo.GetPotentialEncounterForms(Encounter.PatientId!.Value, Encounter.AppointmentId);
            if (res.Success)
            {
                // Both methods insert at index 0, so "Appointment Forms" ends up first and
                // "Patient Forms" second, ahead of the repo's own items.
                AddPatientForms(res.Result, newList);
                AddAppointmentForms(res.Result, newList);
            }
        });
    }

    private void AddAppointmentForms(List<PatientFormViewModel> otherForms, List<FrmItemModel> newList)
    {
        // Only forms tied to this encounter's appointment qualify. Forms with a different
        // appointment id fall into neither folder. When the encounter has no AppointmentId,
        // nothing matches.
        var temp = otherForms.Where(f => f.AppointmentId.HasValue && f.AppointmentId == Encounter.AppointmentId);
        if (temp.Any())
        {
            // Children are sorted by name, then by last submission date. Every generated item gets
            // Id -1, and only appointment items carry PatientFormId.
            var forms = new FrmItemModel()
            {
                Name = AppointmentForms, IsFolder = true, Items = temp
                    .OrderBy(p => p.Name)
                    .ThenBy(p => p.LastSubmittedDate)
                    .Select(f => new FrmItemModel()
                    {
                        Id = -1, Name = f.Name, IsFolder = false, FormType = FrmItemModel.FrmItemType.AppointmentForm,
                        PatientFormId = f.PatientFormId, LastSubmittedDate = f.LastSubmittedDate
                    }).ToList()
            };

            newList.Insert(0, forms);
        }
    }

    private void AddPatientForms(List<PatientFormViewModel> otherForms, List<FrmItemModel> newList)
    {
        // "Patient Forms" holds every form that has no appointment id.
        var temp = otherForms.Where(f => f.AppointmentId.HasValue == false);
        if (temp.Any())
        {
            var forms = new FrmItemModel()
            {
                Name = PatientForms, IsFolder = true, Items = temp.OrderBy(p => p.Name)
                    .ThenBy(p => p.LastSubmittedDate)
                    .Select(f => new FrmItemModel()
                    {
                        Id = -1, Name = f.Name, IsFolder = false, FormType = FrmItemModel.FrmItemType.PatientForm,
                        LastSubmittedDate = f.LastSubmittedDate
                    }).ToList()
            };

            newList.Insert(0, forms);
        }
    }

    /// <summary>
    /// Patient-form items are rejected with an info message, and anything else becomes an
    /// AddFormCommand for EncounterSvc. This method is reached only from the link branch, which
    /// requires CanBeAddedToEncounter.
    /// </summary>
    private void AddForm(FrmItemModel item)
    {
        if (item.FormType == FrmItemModel.FrmItemType.PatientForm)
        {
            msgSvc.ShowInfo("Cannot add patient forms unless they are appointment forms", "Info");
            return;
        }
        
        EncounterSvc.ProcessCommand(AddFormCommand.Create(item));
    }

    /// <summary>
    /// Detaches the handler added in OnInitializedAsync, so a disposed list is no longer rebuilt on
    /// encounter changes.
    /// </summary>
    public void Dispose()
    {
        EncounterSvc.EncounterChanged -= EncounterChanged;
    }
}
