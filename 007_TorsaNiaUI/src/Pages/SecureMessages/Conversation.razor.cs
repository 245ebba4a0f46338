/*
 * Shows one secure-message conversation, picked by the integer id in the route, as a read-only
 * form followed by its message thread. Whenever parameters are set, the loaded model is cleared
 * and the repository is queried inside ProcessingSvc.ShowAndInvoke, which stores the returned
 * Result in CurrentConversation. The render tree is built by hand. A page title always renders;
 * once the model exists, a DevExpress form layout follows, with one collapsible group of name,
 * subject and type text boxes and a ConversationThread child. Device detection sets the margins
 * and decides whether the group starts expanded.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.SecureMessage;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.SecureMessages;

/// <summary>
/// The int constraint means a non-numeric segment does not match this page at all.
/// </summary>
[Route("/securemessages/{conversationId:int}")]
public class Conversation : PhsComponentBase
{
    [Parameter]
    public int ConversationId { get; set; }

    [Inject]
    private MobileDeviceDetectionSvc MobileDeviceDetectionSvc { get; set; } = default!;

    [Inject]
    private IMsgConversationCompViewRepo MsgConvCompRepo { get; set; } = default!;

    /// <summary>
    /// Stays null until the repository call finishes, and BuildRenderTree uses that null to hold
    /// back everything but the title.
    /// </summary>
    private MsgConversationCompViewModel? CurrentConversation { get; set; }

    protected override async Task OnParametersSetAsync()
    {
        // Clearing first means a navigation to another id hides the previous conversation's
        // details while the new one loads.
        CurrentConversation = null;
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // The call is awaited, so Result is a member of the repository's returned object, not
            // a blocking Task.Result.
            CurrentConversation = (await MsgConvCompRepo.Get(ConversationId)).Result;
        });
    }

    /// <summary>
    /// Each sequence number is a fixed constant tied to its call site, and Blazor's diffing matches
    /// frames by these numbers. Keep them constant and unique when editing, rather than computing
    /// them.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Conversation");
        builder.CloseComponent();

        // The first render runs while OnParametersSetAsync is still awaiting the repository, so
        // nothing past the title renders until the conversation is loaded.
        if (CurrentConversation != null)
        {
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "m-2");
            builder.AddAttribute(4, "b-x6cdcpzpif");
            builder.OpenComponent<DxFormLayout>(5);
            // On mobile the layout gets margins plus extra bottom space; on desktop the class is
            // empty.
            builder.AddComponentParameter(6, "CssClass", MobileDeviceDetectionSvc.IsMobile ? "m-2 mb-4" : "");
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(layoutBuilder =>
            {
                layoutBuilder.OpenComponent<DxFormLayoutGroup>(8);
                layoutBuilder.AddComponentParameter(9, "Caption", "Conversation Information");
                // The group starts collapsed on mobile and expanded otherwise; the Start button
                // lets the user toggle it.
                layoutBuilder.AddComponentParameter(10, "Expanded", !MobileDeviceDetectionSvc.IsMobile);
                layoutBuilder.AddComponentParameter(11, "ExpandButtonDisplayMode", GroupExpandButtonDisplayMode.Start);
                layoutBuilder.AddComponentParameter(12, "AnimationType", LayoutAnimationType.Slide);
                layoutBuilder.AddAttribute(13, "ChildContent", (RenderFragment)(groupBuilder =>
                {
                    groupBuilder.OpenComponent<DxFormLayoutItem>(14);
                    groupBuilder.AddComponentParameter(15, "Caption", "Name");
                    groupBuilder.AddComponentParameter(16, "ColSpanMd", DefColMdSpan);
                    // The template's context argument is unused; the box reads the model captured
                    // by the closure.
                    groupBuilder.AddAttribute(17, "Template", (RenderFragment<object>)(context => itemBuilder =>
                    {
                        itemBuilder.OpenComponent<PhsTextBox>(18);
                        itemBuilder.AddComponentParameter(19, "ReadOnly", true);
                        // The null-forgiving operator is justified because this fragment only
                        // exists inside the outer non-null check.
                        itemBuilder.AddComponentParameter(20, "Text", CurrentConversation!.DisplayName);
                        itemBuilder.AddComponentParameter(21, "TextChanged",
                            EventCallback.Factory.Create<string>(this, value => CurrentConversation!.DisplayName = value));
                        // The expression identifies the bound property to the editor, separately
                        // from the plain Text value.
                        itemBuilder.AddComponentParameter(22, "TextExpression",
                            (Expression<Func<string>>)(() => CurrentConversation!.DisplayName));
                        itemBuilder.CloseComponent();
                    }));
                    groupBuilder.CloseComponent();

                    groupBuilder.OpenComponent<DxFormLayoutItem>(24);
                    // This caption is derived from the Subject property expression instead of
                    // being a literal like the Name caption.
                    groupBuilder.AddComponentParameter(25, "Caption", CaptionFor<string>(() => CurrentConversation!.Subject));
                    groupBuilder.AddComponentParameter(26, "ColSpanMd", DefColMdSpan);
                    groupBuilder.AddAttribute(27, "Template", (RenderFragment<object>)(context => itemBuilder =>
                    {
                        itemBuilder.OpenComponent<PhsTextBox>(28);
                        itemBuilder.AddComponentParameter(29, "ReadOnly", true);
                        itemBuilder.AddComponentParameter(30, "Text", CurrentConversation!.Subject);
                        itemBuilder.AddComponentParameter(31, "TextChanged",
                            EventCallback.Factory.Create<string>(this, value => CurrentConversation!.Subject = value));
                        itemBuilder.AddComponentParameter(32, "TextExpression",
                            (Expression<Func<string>>)(() => CurrentConversation!.Subject));
                        itemBuilder.CloseComponent();
                    }));
                    groupBuilder.CloseComponent();

                    groupBuilder.OpenComponent<DxFormLayoutItem>(34);
                    groupBuilder.AddComponentParameter(35, "Caption",
                        CaptionFor<MsgConversationType?>(() => CurrentConversation!.ConversationType));
                    groupBuilder.AddComponentParameter(36, "ColSpanMd", DefColMdSpan);
                    groupBuilder.AddComponentParameter(37, "ReadOnly", true);
                    groupBuilder.AddAttribute(38, "Template", (RenderFragment<object>)(context => itemBuilder =>
                    {
                        itemBuilder.OpenComponent<PhsTextBox>(39);
                        // No TextChanged is passed, so this box only displays the value and never
                        // writes it back.
                        itemBuilder.AddComponentParameter(40, "Text", CurrentConversation!.ConversationTypeText);
                        itemBuilder.AddComponentParameter(41, "TextExpression",
                            (Expression<Func<string>>)(() => CurrentConversation!.ConversationTypeText));
                        itemBuilder.AddComponentParameter(42, "ReadOnly", true);
                        itemBuilder.CloseComponent();
                    }));
                    groupBuilder.CloseComponent();
                }));
                layoutBuilder.CloseComponent();

                if (CurrentConversation != null)
                {
                    layoutBuilder.OpenComponent<ConversationThread>(43);
                    // The route id goes to the thread as-is, while the patient id comes from the
                    // loaded model, so the thread can only render after loading.
                    layoutBuilder.AddComponentParameter(44, "ConversationId", (int?)ConversationId);
                    layoutBuilder.AddComponentParameter(45, "PatientId", (int?)CurrentConversation.PatientId);
                    layoutBuilder.CloseComponent();
                }
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }
    }
}
