/*
 * Edits or creates a single contact belonging to an outbound referral. Initialization runs under
 * the processing indicator. It loads the contact by id or builds a new one for the referral, and
 * decides whether editing is allowed. It calls AcceptChanges on the model, fetches the
 * contact-type lookup data, and only then creates the EditContext. The form renders nothing until
 * that context exists. The type combo and note memo write straight into the model, and the model's
 * Dirty flag drives the OK button and the cancel confirmation. OK validates, saves, and hands the
 * saved result to the chrome's Select.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared.Dialogs;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace TorsaNia.UI.Pages.Referral
{
    public class ReferralContactEditDlg : DialogComponentBase
    {
        /// <summary>
        /// Id of the parent referral. It is used only when a new contact is built.
        /// </summary>
        [Parameter] public int ReferralOutboundId { get; set; }
        /// <summary>
        /// Null means a new contact is created. Otherwise the contact with this id is loaded.
        /// </summary>
        [Parameter] public int? ReferralContactId { get; set; }

        private ReferralContactModel contact;
        private EditContext EditContext { get; set; }

        [Inject] IReferralContactRepo ReferralContactRepo { get; set; }
        [Inject] ICachedLookupRepo LookupRepo { get; set; }
        [Inject] ICachedPrefRepo PrefRepo { get; set; }
        [Inject] IMessageSvc MsgSvc { get; set; }

        /// <summary>
        /// True for new contacts, or when the edit access preference grants it. It makes the
        /// editors read-only when false and gates the OK button.
        /// </summary>
        private bool canEdit;
        private LookupResult types;
        /// <summary>
        /// Captured during rendering so OkClicked can pass the saved result through Select.
        /// </summary>
        private OkCancelChrome okCancelChrome;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddAttribute(1, "Description", Description);
            // OK and cancel confirmation follow the same rule, so a read-only dialog never asks
            // before discarding and never saves.
            builder.AddAttribute(2, "EnableOkButton", canEdit && contact.Dirty);
            builder.AddAttribute(3, "ConfirmCancel", canEdit && contact.Dirty);
            builder.AddAttribute(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)RenderForm);
            builder.AddComponentReferenceCapture(6, value => okCancelChrome = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        private void RenderForm(RenderTreeBuilder builder)
        {
            // Returns nothing until OnInitializedAsync has built the context, which happens only
            // after the contact and lookups have loaded.
            if (EditContext == null)
            {
                return;
            }

            var modelType = typeof(ReferralContactModel);

            builder.OpenComponent<EditForm>(0);
            builder.AddAttribute(1, "EditContext", EditContext);
            // The context argument passed by EditForm is ignored. The EditContext property is the
            // same instance.
            builder.AddAttribute(2, "ChildContent", (RenderFragment<EditContext>)(_ => form =>
            {
                form.OpenComponent<DataAnnotationsValidator>(0);
                form.CloseComponent();

                form.OpenComponent<DxFormLayout>(1);
                form.AddAttribute(2, "CssClass", "row-margin-0");
                form.AddAttribute(3, "ChildContent", (RenderFragment)(layout => RenderLayout(layout, modelType)));
                form.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void RenderLayout(RenderTreeBuilder builder, Type modelType)
        {
            builder.OpenComponent<DxFormLayoutItem>(0);
            // The caption is looked up from the model type's metadata for this property name.
            builder.AddAttribute(1, "Caption", CyvirenComponentBase.CaptionFor(modelType, "ReferralContactTypeId"));
            builder.AddAttribute(2, "ColSpanMd", 12);
            builder.AddAttribute(3, "Template", (RenderFragment<object>)(_ => RenderTypeCombo));
            builder.CloseComponent();

            builder.OpenComponent<DxFormLayoutGroup>(4);
            builder.AddAttribute(5, "Caption", "Note");
            builder.AddAttribute(6, "CssClass", "cyviren-layout-no-padding");
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(group =>
            {
                group.OpenComponent<DxFormLayoutItem>(0);
                group.AddAttribute(1, "ColSpanXs", 12);
                group.AddAttribute(2, "CssClass", "cyviren-layout-no-padding");
                group.AddAttribute(3, "Template", (RenderFragment<object>)(_ => RenderNoteMemo));
                group.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void RenderTypeCombo(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenComboLookup>(0);
            builder.AddAttribute(1, "Data", types);
            builder.AddAttribute(2, "ReadOnly", !canEdit);
            builder.AddAttribute(3, "InputCssClass", "contact-type-combo");
            // The combo binds two-way to the model. ValueChanged stores the selection on the
            // contact, and ValueExpression identifies the property so validation messages attach
            // to it.
            builder.AddAttribute(4, "Value", contact.ReferralContactTypeId);
            builder.AddAttribute(5, "ValueChanged", EventCallback.Factory.Create<int?>(this, value => contact.ReferralContactTypeId = value));
            builder.AddAttribute(6, "ValueExpression", (Expression<Func<int?>>)(() => contact.ReferralContactTypeId));
            builder.CloseComponent();
        }

        private void RenderNoteMemo(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenMemo>(0);
            // OnInput pushes each keystroke into the model instead of waiting for the editor to
            // lose focus.
            builder.AddAttribute(1, "BindValueMode", BindValueMode.OnInput);
            builder.AddAttribute(2, "Rows", 4);
            builder.AddAttribute(3, "ReadOnly", !canEdit);
            builder.AddAttribute(4, "Text", contact.Note);
            builder.AddAttribute(5, "TextChanged", EventCallback.Factory.Create<string>(this, value => contact.Note = value));
            builder.AddAttribute(6, "TextExpression", (Expression<Func<string>>)(() => contact.Note));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // A null ReferralContactId selects the create path. Any value loads that existing
                // contact.
                contact = ReferralContactId != null
                    ? (await ReferralContactRepo.Get(ReferralContactId.Value)).Result
                    : new ReferralContactModel(ReferralOutboundId);

                var prefs = (await PrefRepo.Get(PrefName.ReferralContactEdit)).Result;
                // New contacts are always editable. Existing ones need the ReferralContactEdit
                // access preference.
                canEdit = contact.IsNew || prefs.GetAccessPref(PrefName.ReferralContactEdit);

                // Called once the model holds its loaded or freshly built values, before any
                // editor is shown.
                contact.AcceptChanges();

                // The lookup request carries both the lookup name and the contact's current type
                // id.
                types = (await this.LookupRepo.Get(LookupArg.Make(LookupName.ReferralContactType, contact.ReferralContactTypeId))).Result;

                // Created last, so the form's first render already has the contact and the type
                // data in place.
                EditContext = new EditContext(contact);
            });
            // Renders now that the context exists, so the combo's input is present before focus is
            // attempted.
            await InvokeAsync(this.StateHasChanged);

            // The class name matches the InputCssClass given to the type combo.
            await SelectByClassName("contact-type-combo");
        }

        private async void OkClicked()
        {
            // Validation runs the data-annotation rules. On failure the messages are shown and
            // nothing is saved.
            var isValid = EditContext.Validate();
            if (!isValid)
            {
                return;
            }
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await ReferralContactRepo.Save(contact);
                // Only a non-null, successful result shows the success message and is handed to
                // the chrome. Otherwise nothing further happens here.
                if (result?.Success == true)
                {
                    MsgSvc.ShowSuccess("Referral Contact Saved.", "Success");
                    await okCancelChrome.Select(result.Result);
                }
            });
        }
    }
}
