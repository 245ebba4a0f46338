/*
 * Renders an admin preferences page where administrators toggle layout configuration mode with a
 * checkbox bound to a flag on the injected layout service. On initialization the current user's
 * full model is loaded through the processing service. Until it arrives, User is null and the page
 * shows the alert. Non-administrators always see the alert.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Admin;

[Route("/admin/prefs")]
public class Preferences : PhsComponentBase
{
    [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; }
    [Inject] private LayoutConfigSvc GridConfigSvc { get; set; }

    /// <summary>
    /// Stays null until OnInitializedAsync assigns it.
    /// </summary>
    private DravivelUserModel User { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Preferences");
        builder.CloseComponent();

        // Comparing with true sends a null User to the alert branch.
        if (User?.IsAdministrator == true)
        {
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "d-flex flex-column");
            builder.OpenComponent<PhsCheckBox<bool>>(4);
            builder.AddComponentParameter(5, "CssClass", "align-content-center");
            builder.AddComponentParameter(6, "LabelPosition", LabelPosition.End);
            // The flag lives in the service, not this component, so each render reads the current
            // value and the change callback writes it back there.
            builder.AddComponentParameter(7, "Checked", GridConfigSvc.IsConfigMode);
            builder.AddComponentParameter(8, "CheckedChanged",
                EventCallback.Factory.Create<bool>(this, value => GridConfigSvc.IsConfigMode = value));
            // The expression names the bound property as well as its value.
            builder.AddComponentParameter(9, "CheckedExpression", (Expression<Func<bool>>)(() => GridConfigSvc.IsConfigMode));
            builder.AddComponentParameter(10, "ChildContent", (RenderFragment)(content =>
                content.AddMarkupContent(11, "\r\n            Enable Layout Config Mode\r\n        ")));
            builder.CloseComponent();
            builder.CloseElement();
        }
        else
        {
            // Sequence numbers continue past the other branch's so the diff never confuses the two
            // branches' frames.
            builder.OpenComponent<PhsAlert>(12);
            builder.AddComponentParameter(13, "CssClass", "mt-3");
            builder.AddComponentParameter(14, "Message", "No Accessible Prefs to Display");
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Blazor renders once before this completes and again afterwards, so the checkbox appears only
    /// then.
    /// </summary>
    protected override async Task OnInitializedAsync() =>
        await ProcessingSvc.ShowAndInvoke(async () => { User = (await CurrentUserRepo.GetFullModel()).Result; });
}
