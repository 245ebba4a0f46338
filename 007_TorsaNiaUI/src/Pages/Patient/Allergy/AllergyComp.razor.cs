/*
 * Renders an editing form for a single patient allergy record, built directly in the render tree,
 * and reports edits back to the parent through callbacks. When the Allergy parameter becomes a
 * different object, OnParametersSetAsync builds a new EditContext over it and subscribes to its
 * field and property change events. Each change raises AllergyChanged, and toggling Active also
 * invokes RunDur. Rendering is gated by the needRender flag, which ShouldRender clears after each
 * render, so repaints follow the steps that set it again. Preferences loaded at initialization
 * decide whether saving and deactivation are allowed, and Save validates the form before raising
 * SaveClicked.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.StdCommands;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Allergy
{
    /// <summary>
    /// Derives from PatientWorkPlaceComponentBase, which supplies ProcessingSvc and
    /// SelectByClassName used below. It implements IDisposable so the handler attached to the
    /// allergy's PropertyChanged can be removed when the component goes away.
    /// </summary>
    public class AllergyComp : PatientWorkPlaceComponentBase, IDisposable
    {
        [Inject]
        MobileDeviceDetectionSvc DeviceDetectionSvc { get; set; }
        [Inject]
        ICachedLookupRepo LookupRepo { get; set; }
        [Inject]
        ICachedPrefRepo PrefRepo { get; set; }

        [Parameter]
        public EventCallback<PatientAllergyModel> SaveClicked { get; set; }
        [Parameter]
        public EventCallback RequestDUR { get; set; }

        /// <summary>
        /// Last Allergy instance seen. OnParametersSetAsync compares it by reference, so a new
        /// EditContext is built only when the parent passes a different object, not on every
        /// parameter refresh.
        /// </summary>
        PatientAllergyModel currentAllergy;
        PrefDictionary prefs = new PrefDictionary();
        /// <summary>
        /// Set from the deactivate access preference. When it is false, an active allergy's
        /// checkbox is disabled, so the user can make an inactive allergy active but not the
        /// reverse.
        /// </summary>
        bool allowDeactivate;
        /// <summary>
        /// Starts true so the render after parameters arrive goes through; ShouldRender resets it
        /// after each render.
        /// </summary>
        bool needRender = true;
        /// <summary>
        /// Ensures the initial focus is moved once, for the first non-null allergy.
        /// </summary>
        bool focusSet = false;
        [Parameter]
        public bool ReadOnly { get; set; }
        [Parameter]
        public PatientAllergyModel Allergy { get; set; }
        [Parameter]
        public EventCallback<PatientAllergyModel> AllergyChanged { get; set; }
        [Parameter]
        public EventCallback RunDur { get; set; }
        [Parameter]
        public bool HideSaveButton { get; set; }
        private EditContext EditContext { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Until parameters have supplied an allergy there is no EditContext, so nothing is
            // rendered.
            if (EditContext == null || Allergy == null)
            {
                return;
            }
            builder.OpenComponent<EditForm>(0);
            builder.AddComponentParameter(1, "EditContext", EditContext);
            // The form's child content ignores its EditContext argument and renders BuildForm,
            // which reads the component's own Allergy.
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment<EditContext>)(_ => BuildForm));
            builder.CloseComponent();
        }
        void BuildForm(RenderTreeBuilder builder)
        {
            // The DataAnnotationsValidator makes EditContext.Validate in CommandClicked apply the
            // model's data annotation rules.
            builder.OpenComponent<DataAnnotationsValidator>(0);
            builder.CloseComponent();
            builder.OpenComponent<DxFormLayout>(1);
            builder.AddComponentParameter(2, "CssClass", DeviceDetectionSvc.IsIPad ? "mt-1 row-margin-0" : "mt-2");
            builder.AddComponentParameter(3, "ChildContent", (RenderFragment)BuildLayoutItems);
            builder.CloseComponent();
        }
        void BuildLayoutItems(RenderTreeBuilder builder)
        {
            // Each AddLayoutItem call takes sequence numbers n to n+3, so items are spaced by ten
            // to keep sibling sequence numbers distinct.
            AddLayoutItem(builder, 0, PhsComponentBase.CaptionFor(() => Allergy.Description), editor =>
            {
                editor.OpenComponent<PhsTextBox>(0);
                editor.AddComponentParameter(1, "BindValueMode", BindValueMode.OnInput);
                // Description is editable only for custom allergies (EnableDescription); for other
                // types it stays read-only.
                editor.AddComponentParameter(2, "ReadOnly", ReadOnly || !EnableDescription);
                editor.AddComponentParameter(3, "InputCssClass", "edtDescription");
                editor.AddComponentParameter(4, "Text", Allergy.Description);
                editor.AddComponentParameter(5, "TextChanged", EventCallback.Factory.Create<string>(this, v => Allergy.Description = v));
                editor.AddComponentParameter(6, "TextExpression", (Expression<Func<string>>)(() => Allergy.Description));
                editor.CloseComponent();
            });
            AddLayoutItem(builder, 10, PhsComponentBase.CaptionFor(() => Allergy.AllergyType), editor =>
            {
                editor.OpenComponent<PhsComboEnum<AllergyType?>>(0);
                // Type is always shown read-only here, and its value decides whether the
                // description or the reaction gets the initial focus.
                editor.AddComponentParameter(1, "ReadOnly", true);
                editor.AddComponentParameter(2, "AllowNull", false);
                editor.AddComponentParameter(3, "Value", Allergy.AllergyType);
                editor.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<AllergyType?>(this, v => Allergy.AllergyType = v));
                editor.AddComponentParameter(5, "ValueExpression", (Expression<Func<AllergyType?>>)(() => Allergy.AllergyType));
                editor.CloseComponent();
            });
            AddLayoutItem(builder, 20, PhsComponentBase.CaptionFor(() => Allergy.Reaction), editor =>
            {
                editor.OpenComponent<PhsMemo>(0);
                editor.AddComponentParameter(1, "TextAreaCssClass", "edtReaction");
                editor.AddComponentParameter(2, "ReadOnly", ReadOnly);
                editor.AddComponentParameter(3, "BindValueMode", BindValueMode.OnInput);
                editor.AddComponentParameter(4, "Text", Allergy.Reaction);
                editor.AddComponentParameter(5, "TextChanged", EventCallback.Factory.Create<string>(this, v => Allergy.Reaction = v));
                editor.AddComponentParameter(6, "TextExpression", (Expression<Func<string>>)(() => Allergy.Reaction));
                editor.CloseComponent();
            });
            AddLayoutItem(builder, 30, PhsComponentBase.CaptionFor(() => Allergy.ReactionType), editor =>
            {
                editor.OpenComponent<PhsComboEnum<ReactionType?>>(0);
                editor.AddComponentParameter(1, "ReadOnly", ReadOnly);
                editor.AddComponentParameter(2, "Value", Allergy.ReactionType);
                editor.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<ReactionType?>(this, v => Allergy.ReactionType = v));
                editor.AddComponentParameter(4, "ValueExpression", (Expression<Func<ReactionType?>>)(() => Allergy.ReactionType));
                editor.CloseComponent();
            });
            AddLayoutItem(builder, 40, PhsComponentBase.CaptionFor(() => Allergy.ReactionSeverity), editor =>
            {
                editor.OpenComponent<PhsComboLookup>(0);
                // The lookup rows come from OnInitializedAsync; severities is null until that
                // finishes.
                editor.AddComponentParameter(1, "Data", severities);
                editor.AddComponentParameter(2, "Value", Allergy.ReactionSeverityId);
                editor.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<int?>(this, v => Allergy.ReactionSeverityId = v));
                editor.AddComponentParameter(4, "ValueExpression", (Expression<Func<int?>>)(() => Allergy.ReactionSeverityId));
                editor.CloseComponent();
            });
            AddLayoutItem(builder, 50, PhsComponentBase.CaptionFor(() => Allergy.DateOfOnset), editor =>
            {
                editor.OpenComponent<PhsTextBox>(0);
                editor.AddComponentParameter(1, "ReadOnly", ReadOnly);
                editor.AddComponentParameter(2, "BindValueMode", BindValueMode.OnInput);
                editor.AddComponentParameter(3, "Text", Allergy.DateOfOnset);
                editor.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, v => Allergy.DateOfOnset = v));
                editor.AddComponentParameter(5, "TextExpression", (Expression<Func<string>>)(() => Allergy.DateOfOnset));
                editor.CloseComponent();
            });
            AddLayoutItem(builder, 60, PhsComponentBase.CaptionFor(() => Allergy.Source), editor =>
            {
                editor.OpenComponent<PhsTextBox>(0);
                editor.AddComponentParameter(1, "ReadOnly", ReadOnly);
                editor.AddComponentParameter(2, "BindValueMode", BindValueMode.OnInput);
                editor.AddComponentParameter(3, "Text", Allergy.Source);
                editor.AddComponentParameter(4, "TextChanged", EventCallback.Factory.Create<string>(this, v => Allergy.Source = v));
                editor.AddComponentParameter(5, "TextExpression", (Expression<Func<string>>)(() => Allergy.Source));
                editor.CloseComponent();
            });
            AddLayoutItem(builder, 70, PhsComponentBase.CaptionFor(() => Allergy.Active), editor =>
            {
                editor.OpenComponent<PhsCheckBox<bool?>>(0);
                editor.AddComponentParameter(1, "Checked", Allergy.Active);
                // Routed through ActiveChanged rather than assigned directly so that reactivating
                // clears the inactive reason. A null value becomes false.
                editor.AddComponentParameter(2, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, v => ActiveChanged(v.GetValueOrDefault(false))));
                editor.AddComponentParameter(3, "CheckedExpression", (Expression<Func<bool?>>)(() => Allergy.Active));
                editor.AddComponentParameter(4, "AllowIndeterminateStateByClick", false);
                // Example: with Active true and allowDeactivate false, (false || false) gives
                // disabled. With Active false or null, the box is enabled unless ReadOnly is set.
                editor.AddComponentParameter(5, "Enabled", (!Allergy.Active.GetValueOrDefault(false) || allowDeactivate) && !ReadOnly);
                editor.CloseComponent();
            });
            AddLayoutItem(builder, 80, PhsComponentBase.CaptionFor(() => Allergy.InactiveReason), editor =>
            {
                editor.OpenComponent<PhsMemo>(0);
                editor.AddComponentParameter(1, "Rows", 2);
                // The reason can be typed only while the allergy is inactive, meaning Active is
                // false or null.
                editor.AddComponentParameter(2, "ReadOnly", ReadOnly || Allergy.Active.GetValueOrDefault());
                editor.AddComponentParameter(3, "BindValueMode", BindValueMode.OnInput);
                editor.AddComponentParameter(4, "Text", Allergy.InactiveReason);
                editor.AddComponentParameter(5, "TextChanged", EventCallback.Factory.Create<string>(this, v => Allergy.InactiveReason = v));
                editor.AddComponentParameter(6, "TextExpression", (Expression<Func<string>>)(() => Allergy.InactiveReason));
                editor.CloseComponent();
            });
            // Setting HideSaveButton suppresses this command row.
            if (!HideSaveButton)
            {
                builder.OpenComponent<DxFormLayoutItem>(90);
                builder.AddComponentParameter(91, "ColSpanMd", 12);
                builder.AddComponentParameter(92, "CssClass", "mb-1");
                // Sequence numbers 90 to 93 continue after the last layout item, which used 80 to
                // 83.
                builder.AddComponentParameter(93, "Template", (RenderFragment<object>)(_ => commands =>
                {
                    commands.OpenComponent<TorsaNia.UI.Shared.StdCommands>(0);
                    commands.AddComponentParameter(1, "CommandClicked", EventCallback.Factory.Create<StdCommandEventArg>(this, CommandClicked));
                    commands.AddComponentParameter(2, "ShowOnly", StdCommandSets.Save);
                    // SaveEnabled picks the add or the edit preference depending on whether the
                    // allergy is new.
                    commands.AddComponentParameter(3, "SaveEnabled", SaveEnabled);
                    commands.CloseComponent();
                }));
                builder.CloseComponent();
            }
        }
        /// <summary>
        /// Wraps an editor fragment in a full-width form item. It uses sequence through sequence+3,
        /// so callers must leave that range free.
        /// </summary>
        static void AddLayoutItem(RenderTreeBuilder builder, int sequence, string caption, RenderFragment editor)
        {
            builder.OpenComponent<DxFormLayoutItem>(sequence);
            builder.AddComponentParameter(sequence + 1, "Caption", caption);
            builder.AddComponentParameter(sequence + 2, "ColSpanXs", 12);
            builder.AddComponentParameter(sequence + 3, "Template", (RenderFragment<object>)(_ => editor));
            builder.CloseComponent();
        }
        protected override async Task OnParametersSetAsync()
        {
            // Changing fields on the same object does not rebuild the form; only swapping to
            // another object does.
            if (!ReferenceEquals(currentAllergy, Allergy))
            {
                currentAllergy = Allergy;
                if (Allergy != null)
                {
                    EditContext = new EditContext(Allergy);
                    // Field changes reported through the EditContext go to OnOnFieldChanged, while
                    // property changes on the model go separately to PropertyChanged, so one edit
                    // may raise AllergyChanged through both routes.
                    EditContext.OnFieldChanged += (_, e) => OnOnFieldChanged(e);
                    Allergy.PropertyChanged += PropertyChanged;
                }

                if(Allergy != null && !focusSet)
                {
                    focusSet = true;
                    // Custom allergies focus the description box and all other types focus the
                    // reaction memo, matched by the CSS classes given to those editors.
                    await SelectByClassName(Allergy.AllergyType.GetValueOrDefault() == AllergyType.Custom ? "edtDescription" : "edtReaction");
                }

                needRender = true;
            }
        }
        void OnOnFieldChanged(FieldChangedEventArgs e)
        {
            // Toggling Active changes which controls are enabled, so a repaint is forced and
            // RunDur is invoked.
            if (e.FieldIdentifier.FieldName == "Active")
            {
                needRender = true;
                StateHasChanged();
                RunDur.InvokeAsync();
            }
            AllergyChanged.InvokeAsync(Allergy);
        }
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Fetches the four allergy access preferences in one call; they back SaveEnabled,
                // AuditEnabled and allowDeactivate.
                prefs = (await PrefRepo.GetMany(PrefName.PatientAllergyAdd, PrefName.PatientAllergyEdit, PrefName.PatientAllergyAudit, PrefName.PatientAllergyDeactivate)).Result;
                needRender = true;

                allowDeactivate = prefs.GetAccessPref(PrefName.PatientAllergyDeactivate);
                // The severity lookup is requested with the lookup name together with the
                // allergy's current severity id.
                severities = (await LookupRepo.Get(LookupArg.Make(LookupName.ReactionSeverity, Allergy.ReactionSeverityId))).Result;
            });
        }
        void ActiveChanged(bool val)
        {
            // This sets the model directly, so AllergyChanged fires here and may fire again
            // through the model's PropertyChanged handler.
            Allergy.Active = val;
            if (val)
            {
                // Reactivating clears any reason recorded for the earlier deactivation.
                Allergy.InactiveReason = string.Empty;
            }
            AllergyChanged.InvokeAsync(Allergy);
            StateHasChanged();
        }
        /// <summary>
        /// Example: a new allergy uses PatientAllergyAdd, while an existing or null allergy uses
        /// PatientAllergyEdit.
        /// </summary>
        bool SaveEnabled => Allergy?.IsNew == true ? prefs.GetBoolPref(PrefName.PatientAllergyAdd) : prefs.GetBoolPref(PrefName.PatientAllergyEdit);
        /// <summary>
        /// New allergies never have audit enabled; existing ones follow the audit preference.
        /// </summary>
        bool AuditEnabled => Allergy?.IsNew == true ? false : prefs.GetBoolPref(PrefName.PatientAllergyAudit);
        /// <summary>
        /// Suppresses re-renders until needRender is set. One render consumes the flag, so each
        /// later repaint needs it set again.
        /// </summary>
        protected override bool ShouldRender()
        {
            if (!needRender)
            {
                return false;
            }
            needRender = false;
            return true;
        }
        async Task CommandClicked(StdCommandEventArg arg)
        {
            switch (arg.Command)
            {
                case StdCommand.Save:
                    // With invalid input, the form keeps showing its validation messages and
                    // SaveClicked is not raised.
                    if (!EditContext.Validate())
                    {
                        return;
                    }
                    await SaveClicked.InvokeAsync(Allergy);
                    break;
            }
        }
        /// <summary>
        /// Severity options for the reaction severity combo; null until initialization has loaded
        /// them.
        /// </summary>
        LookupResult severities;
        bool EnableDescription => Allergy?.AllergyType == AllergyType.Custom;
        /// <summary>
        /// This is async void because it is an event handler. The parent receives the whole
        /// allergy, not the name of the changed property.
        /// </summary>
        async void PropertyChanged(object sender, PropertyChangedEventArgs e)
            => await AllergyChanged.InvokeAsync(this.Allergy);
        public void Dispose()
        {
            if (Allergy != null)
            {
                // Detaches from the current allergy so the model's event no longer references this
                // component.
                Allergy.PropertyChanged -= PropertyChanged;
            }
        }
    }
}
