/*
 * Renders the credential input in one of two ways, depending on whether the PIN service reports
 * that a PIN can be used. In that case it uses a plain text box masked by the disc-text CSS class;
 * otherwise it uses a native password box. The flag is read in OnInitializedAsync and re-read on
 * every PinUpdated event, which re-renders the input; Dispose removes that subscription. Both
 * variants bind Credential and report edits through CredentialChanged 200 ms after typing stops.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.User;
using System.Linq.Expressions;

namespace TorsaNia.UI.Code.Controls.Editors;

public class PhsCredentialInput : PhsComponentBase, IDisposable
{
    /// <summary>
    /// Defines the disc-text class, which masks characters in an ordinary text input; PinCss puts
    /// it in front of InputCssClass.
    /// </summary>
    private const string DiscTextStyle =
        "<style>\r\n" +
        "    .disc-text {\r\n" +
        "        -webkit-text-security: disc;\r\n" +
        "        -moz-text-security: disc;\r\n" +
        "        -ms-text-security: disc;\r\n" +
        "        -o-text-security: disc;\r\n" +
        "        text-security: disc;\r\n" +
        "    }\r\n" +
        "</style>";

    [Parameter, EditorRequired]
    public string? Credential { get; set; }

    [Parameter]
    public EventCallback<string?> CredentialChanged { get; set; }

    [Parameter]
    public string? InputCssClass { get; set; }

    [Inject]
    private IPinHelperSvc PinHelperSvc { get; set; } = default!;
    /// <summary>
    /// Stays false until the service answers, so a render before that completes shows the password
    /// box.
    /// </summary>
    private bool CanUsePin { get; set; } = false;
    private string PinCss => "disc-text " + InputCssClass;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, DiscTextStyle);

        if (CanUsePin)
        {
            builder.OpenComponent<DxTextBox>(1);
            builder.AddComponentParameter(2, "BindValueMode", BindValueMode.OnDelayedInput);
            builder.AddComponentParameter(3, "InputDelay", (int?)200);
            builder.AddComponentParameter(4, "InputCssClass", PinCss);
            builder.AddComponentParameter(5, "Text", Credential);
            builder.AddComponentParameter(6, "TextExpression", (Expression<Func<string?>>)(() => Credential));
            builder.AddComponentParameter(7, "TextChanged", EventCallback.Factory.Create<string>(this, CredentialChanged));
            builder.CloseComponent();
            // Returning here ensures only one text box is rendered.
            return;
        }

        builder.OpenComponent<DxTextBox>(8);
        builder.AddComponentParameter(9, "BindValueMode", BindValueMode.OnDelayedInput);
        builder.AddComponentParameter(10, "InputDelay", (int?)200);
        builder.AddComponentParameter(11, "Password", true);
        builder.AddComponentParameter(12, "InputCssClass", InputCssClass);
        builder.AddComponentParameter(13, "Text", Credential);
        builder.AddComponentParameter(14, "TextExpression", (Expression<Func<string?>>)(() => Credential));
        builder.AddComponentParameter(15, "TextChanged", EventCallback.Factory.Create<string>(this, CredentialChanged));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        CanUsePin = await PinHelperSvc.CanUsePin();
        // Subscribed after the first await. Dispose must remove it, or the service keeps this
        // instance referenced.
        PinHelperSvc.PinUpdated += PinUpdated;
    }

    private void PinUpdated()
    {
        // The event handler returns void, so the refresh task is started and discarded.
        _ = UpdateScreen();
    }

    private async Task UpdateScreen()
    {
        CanUsePin = await PinHelperSvc.CanUsePin();
        // Re-renders so BuildRenderTree switches to the variant that matches the new flag.
        StateHasChanged();
    }

    public void Dispose()
    {
        PinHelperSvc.PinUpdated -= PinUpdated;
    }
}
