/*
 * Shows the forms attached to the current encounter and, below them, the catalogue of forms that
 * can be added. The first layout group lists EncounterSvc.Encounter.Forms, with a trash button per
 * form that sends a DeleteFormCommand through EncounterSvc.ProcessCommand. The second group only
 * hosts FormList, which reads the same cascaded IEncounterSvc. The component subscribes to
 * EncounterChanged when initialized and unsubscribes on disposal, and it redraws on every change,
 * so the list always reflects the service's current encounter rather than a local copy.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.Shared.Models.Forms;
using Microsoft.AspNetCore.Components.Web;

namespace TorsaNia.UI.Pages.Patient.Encounter.Forms;

public class EncounterFormList : CyvirenComponentBase, IDisposable
{
    /// <summary>
    /// Cascaded from an ancestor. OnInitialized and Dispose dereference it without a null check, so
    /// an ancestor must supply it, even though rendering itself tolerates null.
    /// </summary>
    [CascadingParameter] IEncounterSvc EncounterSvc { get; set; }

    /// <summary>
    /// Each sequence number passed to the builder is fixed to its call site, and Blazor's diffing
    /// uses these to match frames between renders. New calls need new unique numbers rather than a
    /// renumbering.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayout>(0);
        builder.AddComponentParameter(1, "CssClass", "h-100");
        builder.AddAttribute(2, "ChildContent", new RenderFragment(layoutBuilder =>
        {
            layoutBuilder.OpenComponent<DxFormLayoutGroup>(3);
            layoutBuilder.AddAttribute(4, "HeaderContentTemplate", new RenderFragment<IFormLayoutGroupInfo>(info => headerBuilder =>
            {
                headerBuilder.AddMarkupContent(5, "<div b-veil1zyrs5>\r\n                Encounter Forms\r\n            </div>");
            }));
            layoutBuilder.AddAttribute(6, "Items", new RenderFragment(itemsBuilder =>
            {
                itemsBuilder.OpenComponent<DxFormLayoutItem>(7);
                itemsBuilder.AddComponentParameter(8, "ColSpanSm", 12);
                itemsBuilder.AddAttribute(9, "ChildContent", new RenderFragment<object>(context => contentBuilder =>
                {
                    // With no service or no encounter loaded, the item renders empty, showing
                    // neither the list nor the "No Forms" text.
                    if (EncounterSvc?.Encounter == null)
                    {
                        return;
                    }

                    if (EncounterSvc.Encounter.Forms.Count > 0)
                    {
                        contentBuilder.OpenElement(10, "div");
                        contentBuilder.AddAttribute(11, "class", "d-grid");
                        contentBuilder.AddAttribute(12, "b-veil1zyrs5");
                        foreach (var f in EncounterSvc.Encounter.Forms)
                        {
                            contentBuilder.OpenElement(13, "div");
                            contentBuilder.AddAttribute(14, "b-veil1zyrs5");
                            // Keying the row by ContextString keeps its element matched to the
                            // same form when forms are removed or reordered. Values must be unique
                            // among siblings, since Blazor rejects duplicate keys.
                            contentBuilder.SetKey(f.ContextString);
                            contentBuilder.AddContent(15, f.Name);
                            contentBuilder.CloseElement();
                            contentBuilder.AddMarkupContent(16, "\r\n                                ");
                            contentBuilder.OpenComponent<DxButton>(17);
                            contentBuilder.AddComponentParameter(18, "IconCssClass", "oi oi-trash");
                            contentBuilder.AddComponentParameter(19, "RenderStyleMode", ButtonRenderStyleMode.Text);
                            contentBuilder.AddComponentParameter(20, "RenderStyle", ButtonRenderStyle.Dark);
                            // Removal is disabled while the encounter is locked or finalized,
                            // which is the same check FormList uses before offering forms to add.
                            contentBuilder.AddComponentParameter(21, "Enabled", !EncounterSvc.Encounter.IsLockedOrFinalized);
                            // The foreach variable is fresh on each iteration, so each button's
                            // lambda removes its own form and not the last one.
                            contentBuilder.AddComponentParameter(22, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => Remove(f)));
                            contentBuilder.AddComponentParameter(23, "aria-label", "remove-button");
                            contentBuilder.CloseComponent();
                        }
                        contentBuilder.CloseElement();
                    }
                    else
                    {
                        contentBuilder.AddMarkupContent(24, "<span b-veil1zyrs5>No Forms</span>");
                    }
                }));
                itemsBuilder.CloseComponent();
            }));
            layoutBuilder.CloseComponent();
            layoutBuilder.AddMarkupContent(25, "\r\n    ");
            layoutBuilder.OpenComponent<DxFormLayoutGroup>(26);
            layoutBuilder.AddComponentParameter(27, "CssClass", "cyviren-layout-no-padding");
            layoutBuilder.AddAttribute(28, "HeaderContentTemplate", new RenderFragment<IFormLayoutGroupInfo>(info => headerBuilder =>
            {
                headerBuilder.AddMarkupContent(29, "<div b-veil1zyrs5>\r\n                Available Forms\r\n            </div>");
            }));
            layoutBuilder.AddAttribute(30, "Items", new RenderFragment(itemsBuilder =>
            {
                itemsBuilder.OpenComponent<DxFormLayoutItem>(31);
                itemsBuilder.AddComponentParameter(32, "ColSpanSm", 12);
                itemsBuilder.AddComponentParameter(33, "CssClass", "cyviren-layout-no-padding");
                itemsBuilder.AddAttribute(34, "ChildContent", new RenderFragment<object>(context => contentBuilder =>
                {
                    contentBuilder.OpenComponent<FormList>(35);
                    contentBuilder.CloseComponent();
                }));
                itemsBuilder.CloseComponent();
            }));
            layoutBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }
    
    protected override void OnInitialized()
    {
        EncounterSvc.EncounterChanged += EncounterChanged;
    }

    /// <summary>
    /// The command argument is ignored, so any encounter change redraws. InvokeAsync runs
    /// StateHasChanged on the renderer's synchronization context, because the event may be raised
    /// outside it.
    /// </summary>
    private async Task EncounterChanged(CommandBase arg)
    {
        await InvokeAsync(StateHasChanged);
    }

    public void Dispose()
    {
        EncounterSvc.EncounterChanged -= EncounterChanged;
    }
    
    /// <summary>
    /// Only sends the delete command. The rendered list is read from EncounterSvc.Encounter.Forms
    /// on the next render and is never edited here.
    /// </summary>
    private async Task Remove(FormModel formModel)
    {
        var command = new DeleteFormCommand(formModel.ContextString, formModel.Name);
        await EncounterSvc.ProcessCommand(command);
    }
}
