/*
 * Renders and runs a page for composing secure messages, either to one patient picked on the page
 * or, in batch mode, to every patient id passed in the query string. OnInitializedAsync loads
 * access prefs, the current user and their proxies, then builds the form model and its
 * EditContext; the render tree is not shown until that EditContext exists. Choosing a patient, a
 * conversation type or a template updates the shared Model and the message body. Send reads the
 * body from whichever HTML editor was rendered and posts one or many conversations. It then closes
 * the page through the host callback, or navigates back on smaller screens.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DevExpress.Blazor;
using DevExpress.Blazor.Internal;
using Telerik.Blazor.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.SecureMessage;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Docking;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.SecureMessage;
using TorsaNia.UI.Pages.Patient.Encounter;
using TorsaNia.UI.Pages.Snippets;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.SecureMessages;

[Route("/securemessages/new")]
[Route("/securemessages/new/{isBatchMessage:bool}")]
public class NewMessage : PhsComponentBase, IDockable, IDisposable
{
    /// <summary>
    /// Route value that switches the page between batch sending over PatientIds and single sending
    /// to the patient picked in the finder.
    /// </summary>
    [Parameter] public bool IsBatchMessage { get; set; } = false;

    [Parameter]
    [SupplyParameterFromQuery]
    public int?[]? PatientIds { get; set; }

    [Parameter]
    [SupplyParameterFromQuery]
    public int? ConversationType { get; set; }

    [Parameter]
    [SupplyParameterFromQuery]
    public int? EncounterId { get; set; }

    [Parameter]
    [SupplyParameterFromQuery]
    public int? DivisionId { get; set; }

    /// <summary>
    /// When docked, the page title is hidden and form items take wider column spans.
    /// </summary>
    [Parameter]
    public bool IsDocked { get; set; }

    // Implementing IDockable
    [Parameter]
    public int HashCode { get; set; }

    /// <summary>
    /// Host callback used after a successful send to close this page without asking to confirm.
    /// </summary>
    [Parameter]
    public EventCallback<RemovePageActionArgs> RemovePageAction { get; set; }

    [Inject] private ICachedPrefRepo PrefRepo { get; set; } = default!;
    [Inject] private IMessageSvc MsgSvc { get; set; } = default!;
    [Inject] private IMsgConversationRepo ConvRepo { get; set; } = default!;
    [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; } = default!;

    /// <summary>
    /// Only one of these two editors is rendered, chosen by canViewSnippetList, so the other stays
    /// null; every reader checks the same flag before dereferencing.
    /// </summary>
    private PhsHtmlEditor2? HtmlEditor;
    private PhsHtmlEditor2? SnippetHtmlEditor;

    private PatientModel Patient { get; set; } = new PatientModel();
    /// <summary>
    /// Copied from the picked patient in PatientChanged and used to disable the Send button.
    /// </summary>
    private bool denyPortalAccess = false;

    private EditContext? EditContext { get; set; }
    /// <summary>
    /// Assigned in OnInitializedAsync; until then it is unset, which is why Dispose checks it for
    /// null.
    /// </summary>
    private NewMsgConversationModel Model { get; set; } = default!;
    private LookupResult Senders { get; set; } = new LookupResult();
    private List<MsgTemplateModel> Templates { get; set; } = new List<MsgTemplateModel>();
    /// <summary>
    /// The selected template; cleared whenever the conversation type changes, because the template
    /// list is reloaded for the new type.
    /// </summary>
    private MsgTemplateModel? Template { get; set; } = default!;

    /// <summary>
    /// Shared by the "Snippets" label and the splitter pane: the label toggles it and the pane's
    /// CollapsedChanged writes it back.
    /// </summary>
    private bool collapseSnippets = true;
    private bool canViewSnippetList = false;
    private bool canViewEncounters = false;

    /// <summary>
    /// Sequence numbers are fixed literals per call site so Blazor's diffing can match frames
    /// between renders. When adding elements, give them new numbers rather than reusing nearby
    /// ones.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<style>\r\n    .message-snippet-list {\r\n        height: initial !important;\r\n    }\r\n</style>");

        if (!IsDocked)
        {
            builder.OpenComponent<PhsPageTitle>(1);
            builder.AddAttribute(2, "Title", "New Message");
            builder.CloseComponent();
        }

        // The alert replaces the whole form, so a patient with portal access denied cannot get a
        // compose area at all. Patient starts as an empty model, so the check is false until one
        // is picked.
        if (Patient?.DenyPortalAccess.GetValueOrDefault() == true)
        {
            builder.OpenComponent<PhsAlert>(3);
            builder.AddAttribute(4, "Type", PhsAlertType.Warning);
            builder.AddAttribute(5, "Message", "A Secure Message cannot be created because Deny Portal Access is true.");
            builder.CloseComponent();
        }
        else if (EditContext != null)
        {
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "h-100 page-grid");

            builder.OpenComponent<EditForm>(9);
            builder.AddAttribute(10, "EditContext", EditContext);
            // EditForm hands its EditContext to this fragment, which ignores it and binds straight
            // to Model; validation still runs through the DataAnnotationsValidator inside.
            builder.AddAttribute(11, "ChildContent", (RenderFragment<EditContext>)(_ => form =>
            {
                form.OpenComponent<DataAnnotationsValidator>(12);
                form.CloseComponent();

                form.OpenComponent<DxFormLayout>(14);
                form.AddAttribute(15, "CssClass", "row-margin-0");
                form.AddAttribute(16, "ChildContent", (RenderFragment)(layout =>
                {
                    BuildRecipientGroup(layout);
                    BuildHeaderGroup(layout);
                }));
                form.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenElement(124, "div");
            builder.AddAttribute(125, "class", "h-100 overflow-auto");
            // Users with snippet access get the splitter with a snippet list beside the editor;
            // others get a plain editor that fills the area.
            if (canViewSnippetList)
            {
                BuildSnippetEditor(builder);
            }
            else
            {
                builder.OpenElement(164, "div");
                builder.AddAttribute(165, "class", "h-100 mt-1");
                builder.AddAttribute(166, "style", "min-height: 250px");
                builder.OpenComponent<PhsHtmlEditor2>(168);
                builder.AddAttribute(169, "EditorHeight", "100%");
                builder.AddAttribute(170, "Mode", PhsHtmlEditor2.HtmlEditorMode.SecureMessage);
                // The reference is captured after render, so HtmlEditor is null until the first
                // render completes.
                builder.AddComponentReferenceCapture(171, editor => HtmlEditor = (PhsHtmlEditor2)editor);
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.OpenElement(173, "div");
            builder.AddAttribute(174, "class", "m-2");
            builder.OpenComponent<DxButton>(176);
            builder.AddAttribute(177, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, Send));
            // Disabled while the picked patient denies portal access.
            builder.AddAttribute(178, "Enabled", !denyPortalAccess);
            builder.AddAttribute(179, "ChildContent", (RenderFragment)(content => content.AddContent(180, "Send")));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
        }

        // These breakpoints are outside the EditContext branch so the screen-size flags keep
        // updating whatever else is shown. Send reads IsMediumDownScreen to choose between Back
        // and RemovePageAction.
        builder.OpenComponent<DxLayoutBreakpoint>(181);
        builder.AddAttribute(182, "DeviceSize", DeviceSize.Medium);
        builder.AddAttribute(183, "IsActive", IsMediumScreen);
        builder.AddAttribute(184, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, value => { IsMediumScreen = value; }));
        builder.CloseComponent();

        builder.OpenComponent<DxLayoutBreakpoint>(186);
        builder.AddAttribute(187, "DeviceSize", DeviceSize.Small);
        builder.AddAttribute(188, "IsActive", IsSmallScreen);
        builder.AddAttribute(189, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, value => { IsSmallScreen = value; }));
        builder.CloseComponent();

        builder.OpenComponent<DxLayoutBreakpoint>(191);
        builder.AddAttribute(192, "DeviceSize", DeviceSize.XSmall);
        builder.AddAttribute(193, "IsActive", IsXSmallScreen);
        builder.AddAttribute(194, "IsActiveChanged", EventCallback.Factory.Create<bool>(this, value => { IsXSmallScreen = value; }));
        builder.CloseComponent();
    }

    /// <summary>
    /// In single mode this group shows the patient finder, read-only identity fields and, once a
    /// patient is picked, an encounter finder. In batch mode it only reports how many recipients
    /// PatientIds holds.
    /// </summary>
    private void BuildRecipientGroup(RenderTreeBuilder layout)
    {
        layout.OpenComponent<DxFormLayoutGroup>(17);
        layout.AddAttribute(18, "Caption", "Recipient Information");
        layout.AddAttribute(19, "ChildContent", (RenderFragment)(items =>
        {
            if (!IsBatchMessage)
            {
                items.OpenComponent<DxFormLayoutItem>(20);
                items.AddAttribute(21, "Caption", "Name");
                // On the 12-column layout a span of 12 fills the row when docked; 4 puts three
                // items per row otherwise.
                items.AddAttribute(22, "ColSpanMd", IsDocked ? 12 : 4);
                items.AddAttribute(23, "Template", (RenderFragment<object>)(_ => item =>
                {
                    item.OpenComponent<PhsPatientFinderEditor>(24);
                    // PatientIds comes from the query string; with none there, no patient is passed.
                    item.AddAttribute(25, "PatientId", PatientIds?.FirstOrDefault());
                    // Picking a patient flows through PatientChanged, which refreshes Patient,
                    // PatientIds and the deny flag used above.
                    item.AddAttribute(26, "PatientChanged", EventCallback.Factory.Create<PatientModel>(this, PatientChanged));
                    item.CloseComponent();
                }));
                items.CloseComponent();

                items.OpenComponent<DxFormLayoutItem>(28);
                items.AddAttribute(29, "Caption", CaptionFor(() => Patient.Institutionid));
                items.AddAttribute(30, "ColSpanMd", IsDocked ? 12 : 4);
                items.AddAttribute(31, "Template", (RenderFragment<object>)(_ => item =>
                {
                    item.OpenComponent<PhsTextBox>(32);
                    item.AddAttribute(33, "Text", Patient.Institutionid);
                    item.AddAttribute(34, "TextExpression", (Expression<Func<string>>)(() => Patient.Institutionid));
                    item.AddAttribute(35, "ReadOnly", true);
                    item.CloseComponent();
                }));
                items.CloseComponent();

                items.OpenComponent<DxFormLayoutItem>(37);
                items.AddAttribute(38, "Caption", CaptionFor(() => Patient.EmailAddress));
                items.AddAttribute(39, "ColSpanMd", IsDocked ? 12 : 4);
                items.AddAttribute(40, "Template", (RenderFragment<object>)(_ => item =>
                {
                    item.OpenComponent<PhsTextBox>(41);
                    item.AddAttribute(42, "Text", Patient.EmailAddress);
                    item.AddAttribute(43, "TextExpression", (Expression<Func<string>>)(() => Patient.EmailAddress));
                    item.AddAttribute(44, "ReadOnly", true);
                    item.CloseComponent();
                }));
                items.CloseComponent();

                // The encounter finder needs a concrete patient id, so it only appears after a
                // patient with an id is picked.
                if (Patient.PatientId.HasValue)
                {
                    items.OpenComponent<DxFormLayoutItem>(45);
                    items.AddAttribute(46, "Caption", "Encounter");
                    items.AddAttribute(47, "ColSpanMd", IsDocked ? 12 : 4);
                    items.AddAttribute(48, "Template", (RenderFragment<object>)(_ => item =>
                    {
                        item.OpenComponent<EncounterFinderControl>(49);
                        item.AddAttribute(50, "PatientId", Patient.PatientId.Value);
                        // Editable only when the user holds the EncounterView access pref.
                        // Model.EncounterId may already carry the query-string value.
                        item.AddAttribute(51, "ReadOnly", !canViewEncounters);
                        item.AddAttribute(52, "EncounterId", Model.EncounterId);
                        item.AddAttribute(53, "EncounterIdChanged", EventCallback.Factory.Create<int?>(this, value => { Model.EncounterId = value; }));
                        item.CloseComponent();
                    }));
                    items.CloseComponent();
                }
            }
            else
            {
                items.OpenElement(54, "div");
                items.AddAttribute(55, "class", "ms-2 mt-2");
                // In batch mode no picker is shown; the count comes from the query-string ids,
                // e.g. three ids shows "3 recipient(s)".
                items.AddContent(57, $"Sending message to {PatientIds!.Length} recipient(s)");
                items.CloseElement();
            }
        }));
        layout.CloseComponent();
    }

    /// <summary>
    /// Builds the header fields bound to Model. The template combo is the exception: it routes
    /// through ApplyTemplate so a choice also fills subject, response action, auto-close and body.
    /// </summary>
    private void BuildHeaderGroup(RenderTreeBuilder layout)
    {
        layout.OpenComponent<DxFormLayoutGroup>(59);
        layout.AddAttribute(60, "Caption", "Message Header");
        layout.AddAttribute(61, "ChildContent", (RenderFragment)(items =>
        {
            items.OpenComponent<DxFormLayoutItem>(62);
            items.AddAttribute(63, "Caption", "Type");
            items.AddAttribute(64, "ColSpanMd", IsDocked ? 6 : 3);
            items.AddAttribute(65, "Template", (RenderFragment<object>)(_ => item =>
            {
                item.OpenComponent<PhsComboEnum<MsgConversationType?>>(66);
                item.AddAttribute(67, "ValuesToIgnore", new List<int> { 8 });
                // The class carries HashCode so FocusByClassName can find this instance's type
                // combo even when several of these pages are open at once.
                item.AddAttribute(68, "CssClass", $"cbConvType-{HashCode}");
                item.AddAttribute(69, "Value", Model.ConversationType);
                // Setting ConversationType raises Model.PropertyChanged, which clears the body and
                // reloads Templates for the new type.
                item.AddAttribute(70, "ValueChanged", EventCallback.Factory.Create<MsgConversationType?>(this, value => { Model.ConversationType = value; }));
                item.AddAttribute(71, "ValueExpression", (Expression<Func<MsgConversationType?>>)(() => Model.ConversationType));
                item.CloseComponent();
            }));
            items.CloseComponent();

            items.OpenComponent<DxFormLayoutItem>(73);
            items.AddAttribute(74, "Caption", "On Behalf Of");
            items.AddAttribute(75, "ColSpanMd", IsDocked ? 6 : 3);
            items.AddAttribute(76, "Template", (RenderFragment<object>)(_ => item =>
            {
                item.OpenComponent<PhsComboLookup>(77);
                item.AddAttribute(78, "Data", Senders);
                item.AddAttribute(79, "Value", Model.SenderId);
                item.AddAttribute(80, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => { Model.SenderId = value; }));
                item.AddAttribute(81, "ValueExpression", (Expression<Func<int?>>)(() => Model.SenderId));
                item.CloseComponent();
            }));
            items.CloseComponent();

            items.OpenComponent<DxFormLayoutItem>(83);
            items.AddAttribute(84, "Caption", "Template");
            items.AddAttribute(85, "ColSpanMd", IsDocked ? 12 : 6);
            items.AddAttribute(86, "Template", (RenderFragment<object>)(_ => item =>
            {
                item.OpenComponent<PhsCombo<MsgTemplateModel>>(87);
                item.AddAttribute(88, "TextFieldName", "Name");
                item.AddAttribute(89, "Value", Template);
                item.AddAttribute(90, "Data", Templates);
                item.AddAttribute(91, "ValueExpression", (Expression<Func<MsgTemplateModel?>>)(() => Template));
                // No direct assignment of Template here; ApplyTemplate stores it and applies its
                // contents.
                item.AddAttribute(92, "ValueChanged", EventCallback.Factory.Create<MsgTemplateModel>(this, ApplyTemplate));
                item.CloseComponent();
            }));
            items.CloseComponent();

            items.OpenComponent<DxFormLayoutItem>(94);
            items.AddAttribute(95, "Caption", CaptionFor(() => Model.Subject));
            items.AddAttribute(96, "ColSpanMd", IsDocked ? 12 : 6);
            // Forces Subject onto a new row regardless of how many spans the row above used.
            items.AddAttribute(97, "BeginRow", true);
            items.AddAttribute(98, "Template", (RenderFragment<object>)(_ => item =>
            {
                item.OpenComponent<PhsTextBox>(99);
                item.AddAttribute(100, "Text", Model.Subject);
                item.AddAttribute(101, "TextChanged", EventCallback.Factory.Create<string>(this, value => { Model.Subject = value; }));
                item.AddAttribute(102, "TextExpression", (Expression<Func<string>>)(() => Model.Subject));
                item.CloseComponent();
            }));
            items.CloseComponent();

            items.OpenComponent<DxFormLayoutItem>(104);
            items.AddAttribute(105, "Caption", CaptionFor(() => Model.ResponseAction));
            items.AddAttribute(106, "ColSpanMd", IsDocked ? 6 : 3);
            items.AddAttribute(107, "Template", (RenderFragment<object>)(_ => item =>
            {
                item.OpenComponent<PhsComboEnum<MsgResponseAction?>>(108);
                // The response action cannot be cleared from the combo, though ApplyTemplate can
                // set it from a template's value.
                item.AddAttribute(109, "AllowNull", false);
                item.AddAttribute(110, "Value", Model.ResponseAction);
                item.AddAttribute(111, "ValueChanged", EventCallback.Factory.Create<MsgResponseAction?>(this, value => { Model.ResponseAction = value; }));
                item.AddAttribute(112, "ValueExpression", (Expression<Func<MsgResponseAction?>>)(() => Model.ResponseAction));
                item.CloseComponent();
            }));
            items.CloseComponent();

            // The auto-close option is hidden when a response is required. A null action is
            // treated as the enum's default value here.
            if (Model.ResponseAction.GetValueOrDefault() != MsgResponseAction.ResponseRequired)
            {
                items.OpenComponent<DxFormLayoutItem>(113);
                items.AddAttribute(114, "ColSpanMd", IsDocked ? 6 : 3);
                items.AddAttribute(115, "Template", (RenderFragment<object>)(_ => item =>
                {
                    item.OpenComponent<PhsCheckBox<bool?>>(116);
                    item.AddAttribute(117, "AllowIndeterminateState", false);
                    item.AddAttribute(118, "Checked", Model.AutoClose);
                    item.AddAttribute(119, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => { Model.AutoClose = value; }));
                    item.AddAttribute(120, "CheckedExpression", (Expression<Func<bool?>>)(() => Model.AutoClose));
                    item.AddAttribute(121, "ChildContent", (RenderFragment)(text =>
                        text.AddContent(122, AutoCloseTextHelper.GetCloseText(Model.ResponseAction))));
                    item.CloseComponent();
                }));
                items.CloseComponent();
            }
        }));
        layout.CloseComponent();
    }

    /// <summary>
    /// Lays out the editor and a collapsible snippet list side by side. Both panes share
    /// collapseSnippets, so the inline label and the splitter's own collapse control stay in step.
    /// </summary>
    private void BuildSnippetEditor(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikSplitter>(127);
        builder.AddAttribute(128, "Class", "splitter");
        builder.AddAttribute(129, "Width", "100%");
        builder.AddAttribute(130, "Height", "100%");
        builder.AddAttribute(131, "Orientation", Telerik.Blazor.SplitterOrientation.Horizontal);
        builder.AddAttribute(132, "SplitterPanes", (RenderFragment)(panes =>
        {
            panes.OpenComponent<SplitterPane>(133);
            panes.AddAttribute(134, "ChildContent", (RenderFragment)(pane =>
            {
                pane.OpenElement(135, "div");
                pane.AddAttribute(136, "class", "h-100 mt-1 message-container");

                pane.OpenElement(138, "div");
                pane.AddAttribute(139, "style", "flex: 1");
                pane.OpenComponent<PhsHtmlEditor2>(141);
                pane.AddAttribute(142, "EditorHeight", "100%");
                pane.AddAttribute(143, "Mode", PhsHtmlEditor2.HtmlEditorMode.SecureMessage);
                // Captured into SnippetHtmlEditor, the editor every other method uses when
                // canViewSnippetList is true.
                pane.AddComponentReferenceCapture(144, editor => SnippetHtmlEditor = (PhsHtmlEditor2)editor);
                pane.CloseComponent();
                pane.CloseElement();

                // The label is only rendered while the list is collapsed, giving a way to open it;
                // once open, the splitter pane handles collapsing again.
                if (collapseSnippets)
                {
                    pane.OpenElement(145, "div");
                    pane.AddAttribute(146, "class", "snippets-text");
                    pane.AddAttribute(147, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { collapseSnippets = !collapseSnippets; }));
                    pane.AddContent(149, "Snippets");
                    pane.CloseElement();
                }

                pane.CloseElement();
            }));
            panes.CloseComponent();

            panes.OpenComponent<SplitterPane>(151);
            panes.AddAttribute(152, "Collapsible", true);
            panes.AddAttribute(153, "Min", "20%");
            // The list opens at 250px wide and cannot be dragged narrower than a fifth of the
            // splitter.
            panes.AddAttribute(154, "Size", "250px");
            panes.AddAttribute(155, "Class", "message-snippet-list");
            panes.AddAttribute(156, "Collapsed", collapseSnippets);
            panes.AddAttribute(157, "CollapsedChanged", EventCallback.Factory.Create<bool>(this, value => { collapseSnippets = value; }));
            panes.AddAttribute(158, "ChildContent", (RenderFragment)(pane =>
            {
                pane.OpenElement(159, "div");
                pane.AddAttribute(160, "class", "h-100");
                pane.OpenComponent<SnippetList>(162);
                pane.AddAttribute(163, "Type", SnippetType.SecureMessage);
                pane.CloseComponent();
                pane.CloseElement();
            }));
            panes.CloseComponent();
        }));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        // A docking host supplies HashCode; when the page is opened on its own route it is 0, so
        // the component's own hash is used to keep the combo's CSS class distinct.
        if (HashCode == 0)
            HashCode = GetHashCode();

        // Everything in this block runs under the processing indicator, and the form only appears
        // once EditContext is set at its end.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // PrefRepo is cast to IPrefRepo to reach GetMany, and the result is assumed non-null;
            // both access flags come from this single call.
            PrefDictionary prefs = (await ((IPrefRepo)PrefRepo).GetMany(PrefName.SnippetView, PrefName.EncounterView)).Result!;
            canViewSnippetList = prefs.GetAccessPref(PrefName.SnippetView);
            canViewEncounters = prefs.GetAccessPref(PrefName.EncounterView);

            LookupItemModel? me = (await CurrentUserRepo.Get()).Result;

            Model = new NewMsgConversationModel();
            // Defaults the sender to the current user; a null user leaves SenderId null.
            Model.SenderId = me?.Id;
            Model.ResponseAction = MsgResponseAction.None;
            // The query-string integer is cast straight to the enum. This happens before the
            // PropertyChanged handler is attached, so it does not trigger the template load.
            Model.ConversationType = (MsgConversationType?)ConversationType;

            Model.EncounterId = EncounterId;

            LookupItemModel[]? senders = (await CurrentUserRepo.GetMeAndMyProxies(TaskType.SecureMessage)).Result;
            // Fills the "On Behalf Of" list with the user and their proxies for secure-message
            // tasks; a null result leaves the list empty.
            senders?.ForEach(t => Senders.Add(t));

            EditContext = new EditContext(Model);
            // The handler is attached after all prefills so none of them clears the editor or
            // reloads templates. AcceptChanges comes last so whatever baseline it records includes
            // those prefills.
            Model.PropertyChanged += PropertyChanged;
            Model.AcceptChanges();
        });

        // Batch pages have no patient picker to start from, so focus goes straight to the type
        // combo; single pages focus it in PatientChanged after a patient is chosen.
        if (IsBatchMessage)
            await FocusByClassName($"cbConvType-{HashCode}");
    }

    /// <summary>
    /// Reports unsaved work: true when the model is flagged dirty, or when the active editor holds
    /// anything other than whitespace. The editor is dereferenced without a check, so it must have
    /// rendered first.
    /// </summary>
    public bool IsDirty()
    {
        if (Model.Dirty)
            return true;

        return !String.IsNullOrWhiteSpace(canViewSnippetList
            ? SnippetHtmlEditor!.GetHtml()
            : HtmlEditor!.GetHtml());
    }

    /// <summary>
    /// PatientIds is replaced with the one picked id. Send's single path reads the id from Patient.
    /// </summary>
    private void PatientChanged(PatientModel patient)
    {
        // Patient drives the deny-portal alert, the read-only identity fields and the encounter
        // finder on the next render.
        Patient = patient;
        PatientIds = new int?[] { patient.PatientId };
        denyPortalAccess = Patient.DenyPortalAccess.GetValueOrDefault();
        // Moves focus to the type combo after a pick; the call is not awaited.
        FocusByClassName($"cbConvType-{HashCode}");
    }

    /// <summary>
    /// A null template (the combo cleared) resets subject, auto-close, response action and body.
    /// Otherwise those four take the template's values, and the body goes into whichever editor is
    /// rendered.
    /// </summary>
    private async Task ApplyTemplate(MsgTemplateModel? template)
    {
        Template = template;

        if (template == null)
        {
            Model.Subject = null;
            Model.ResponseAction = null;
            Model.AutoClose = false;
            // The null assignment above is overwritten here, so the response action ends as None,
            // matching the initial default.
            Model.ResponseAction = MsgResponseAction.None;

            if (canViewSnippetList)
            {
                await SnippetHtmlEditor!.SetHtmlAsync("");
            }
            else
            {
                await HtmlEditor!.SetHtmlAsync("");
            }
        }
        else
        {
            Model.Subject = template.Subject;
            Model.ResponseAction = template.ResponseAction;
            Model.AutoClose = template.AutoClose;

            if (canViewSnippetList)
            {
                await SnippetHtmlEditor!.SetHtmlAsync(template.MessageBody);
            }
            else
            {
                await HtmlEditor!.SetHtmlAsync(template.MessageBody);
            }
        }

        // Called after the awaited editor update so the bound fields re-render with the new model
        // values.
        StateHasChanged();
    }

    /// <summary>
    /// The body is read from the active editor into Model.Message before branching, so both paths
    /// send it.
    /// </summary>
    private async void Send()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            Model.Message = canViewSnippetList ? SnippetHtmlEditor!.GetHtml() : HtmlEditor!.GetHtml();

            // The page's mode chooses the path: the batch page sends one message per id in
            // PatientIds, even a single id, and the single page sends to the picked Patient.
            if (IsBatchMessage)
            {
                List<NewMsgConversationModel> msgs = new List<NewMsgConversationModel>();
                PatientIds.ForEach(id =>
                {
                    // Each message starts from the shared form values and then gets its own
                    // PatientId. For example, PatientIds {3, 7} yields two messages posted in one
                    // batch call.
                    NewMsgConversationModel msg = new NewMsgConversationModel(Model);
                    msg.PatientId = id;
                    msgs.Add(msg);
                });

                // Only success is handled here; on failure the page stays open with its content.
                if ((await ConvRepo.NewBatchConversation(msgs)).Success)
                {
                    MsgSvc.ShowSuccess("Messages sent.", "Success");

                    if (IsMediumDownScreen)
                    {
                        // On medium and smaller screens the page navigates back rather than asking
                        // the host to remove a pane; return skips the removal.
                        await Back();
                        return;
                    }

                    // ConfirmClose is false because the content has just been sent and there is
                    // nothing left to lose.
                    await RemovePageAction.InvokeAsync(new RemovePageActionArgs
                    {
                        HashCode = HashCode,
                        ConfirmClose = false
                    });
                }
            }
            else
            {
                // The single path takes the id from the picked Patient, not from PatientIds.
                Model.PatientId = Patient?.PatientId;
                RepoServiceResult<MsgConversationModel> result = await ConvRepo.NewConversation(Model);

                if (result.Success)
                {
                    MsgSvc.ShowSuccess("Message sent.", "Success");

                    if (IsMediumDownScreen)
                    {
                        await Back();
                        return;
                    }

                    // AddedItemId passes the new conversation's id to the host; the batch path has
                    // no single id to pass.
                    await RemovePageAction.InvokeAsync(new RemovePageActionArgs
                    {
                        AddedItemId = result.Result!.MsgConversationId,
                        HashCode = HashCode,
                        ConfirmClose = false
                    });
                }
            }
        });
    }

    /// <summary>
    /// Reacts only to ConversationType changes. It drops the current template and clears the body,
    /// then reloads templates for the new type sorted by name, or uses an empty list when the type
    /// is cleared.
    /// </summary>
    private async void PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(Model.ConversationType))
            return;

        Template = null;

        if (canViewSnippetList)
        {
            await SnippetHtmlEditor!.SetHtmlAsync("");
        }
        else
        {
            await HtmlEditor!.SetHtmlAsync("");
        }

        // The repository result is assumed non-null when a type is set.
        Templates = Model.ConversationType != null
            ? (await ConvRepo.GetTemplates(Model.ConversationType.Value)).Result!
                .OrderBy(x => x.Name).ToList()
            : new List<MsgTemplateModel>();

        StateHasChanged();
    }

    /// <summary>
    /// Detaches the handler so model changes no longer call into a disposed page. Model is
    /// null-checked because disposal can come before OnInitializedAsync assigns it.
    /// </summary>
    public void Dispose()
    {
        if (Model != null)
            Model.PropertyChanged -= PropertyChanged;
    }
}
