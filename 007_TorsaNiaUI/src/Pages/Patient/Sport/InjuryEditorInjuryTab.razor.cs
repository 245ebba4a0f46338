/*
 * Renders an injury-editing tab from a hand-built render tree: an EditForm with data-annotation
 * validation, a grid of lookup and enum combos, a closed-date editor and a note memo, all bound to
 * the PatientInjury parameter. OnInitializedAsync loads the lookup lists that fit whatever body
 * area, part, injury and site the model already holds, and only then creates the EditContext;
 * until that happens BuildRenderTree renders nothing. Body area, body part and injury form a
 * cascade: BodyAreaChanged calls BodyPartChanged, which calls InjuryChanged, each reloading the
 * next list and clearing the selections below it. Edits to the model reach PatientInjuryChanged
 * through a PropertyChanged subscription that is added at the end of initialization and removed in
 * Dispose.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;

namespace TorsaNia.UI.Pages.Patient.Sport
{
    /// <summary>
    /// Implements IDisposable only to unsubscribe from the model's PropertyChanged event.
    /// </summary>
    public class InjuryEditorInjuryTab : DialogComponentBase, IDisposable
    {
        /// <summary>
        /// Must be set before initialization, because every access below uses the null-forgiving
        /// operator and reads its ids straight away.
        /// </summary>
        [Required]
        [Parameter]
        public PatientInjuryModel? PatientInjury { get; set; }

        /// <summary>
        /// Raised with the same model instance each time one of its properties changes, so the
        /// parent sees edits as they happen.
        /// </summary>
        [Parameter]
        public EventCallback<PatientInjuryModel> PatientInjuryChanged { get; set; }

        /// <summary>
        /// Passed to every body area, part, injury and side lookup call, and also turns on the
        /// SetInjuryDisabled check.
        /// </summary>
        [Parameter]
        public bool IsDranelix { get; set; } = false;

        /// <summary>
        /// When false, every combo, the date editor and the memo render read-only.
        /// </summary>
        [Parameter]
        public bool CanEdit { get; set; }

        /// <summary>
        /// Stays null until all lookups have loaded; BuildRenderTree and Validate both depend on
        /// that.
        /// </summary>
        private EditContext? EditContext { get; set; }
        private LookupResult? severityLookup;
        private LookupResult? bodyAreas;
        /// <summary>
        /// Left null at start when the model has no body area; the part combo is read-only in that
        /// state.
        /// </summary>
        private LookupResult? bodyParts;
        /// <summary>
        /// Left null at start when the model has no body part.
        /// </summary>
        private LookupResult? injuries;
        private LookupResult? injurySites;
        private LookupResult? injurySides;
        /// <summary>
        /// Only SetInjuryDisabled changes this, and it runs only in Dranelix mode, so outside that
        /// mode it stays false.
        /// </summary>
        private bool disableInjuryCombo;

        [Inject]
        private ICachedLookupRepo? LookupRepo { get; set; }

        [Inject]
        private IPatientInjuryRepo? PatInjRepo { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (EditContext == null)
            {
                return;
            }

            var modelType = typeof(PatientInjuryModel);

            builder.OpenComponent<EditForm>(0);
            builder.AddAttribute(1, "EditContext", EditContext);
            // The form passes its EditContext as ctx, but the fragment reads fields directly and
            // ignores it.
            builder.AddAttribute(2, "ChildContent", (RenderFragment<EditContext>)(ctx => form =>
            {
                form.OpenComponent<DataAnnotationsValidator>(0);
                form.CloseComponent();

                form.OpenComponent<DxFormLayout>(1);
                form.AddAttribute(2, "CssClass", "row-margin-0");
                form.AddAttribute(3, "ChildContent", (RenderFragment)(layout =>
                {
                    layout.OpenComponent<DxFormLayoutGroup>(0);
                    layout.AddAttribute(1, "Caption", "Injury Information");
                    layout.AddAttribute(2, "ChildContent", (RenderFragment)(group =>
                    {
                        // Item sequences step by four because RenderItem uses sequence through
                        // sequence + 3, so the item at 4 takes 4 to 7 and the next starts at 8.
                        // Only this combo gets an input CSS class, which OnInitializedAsync uses
                        // to focus it.
                        RenderItem(group, 0, PhsComponentBase.CaptionFor(modelType, "BodyArea"), context => combo =>
                            RenderLookupCombo(combo, bodyAreas, !CanEdit, PatientInjury!.BodyAreaId,
                                EventCallback.Factory.Create<int?>(this, async value =>
                                {
                                    PatientInjury!.BodyAreaId = value;
                                    await BodyAreaChanged();
                                }),
                                () => PatientInjury!.BodyAreaId,
                                "body-area-lookup-input"));

                        // Read-only until a body area is chosen, since the part list is loaded
                        // from the area.
                        RenderItem(group, 4, PhsComponentBase.CaptionFor(modelType, "BodyPart"), context => combo =>
                            RenderLookupCombo(combo, bodyParts, !CanEdit || PatientInjury!.BodyAreaId == null, PatientInjury!.BodyPartId,
                                EventCallback.Factory.Create<int?>(this, async value =>
                                {
                                    PatientInjury!.BodyPartId = value;
                                    await BodyPartChanged();
                                }),
                                () => PatientInjury!.BodyPartId));

                        // Read-only without a body part, or when SetInjuryDisabled has found no
                        // DranelixCode.
                        RenderItem(group, 8, PhsComponentBase.CaptionFor(modelType, "Injury"), context => combo =>
                            RenderLookupCombo(combo, injuries, !CanEdit || disableInjuryCombo || PatientInjury!.BodyPartId == null, PatientInjury!.InjuryId,
                                EventCallback.Factory.Create<int?>(this, async value =>
                                {
                                    PatientInjury!.InjuryId = value;
                                    await InjuryChanged();
                                }),
                                () => PatientInjury!.InjuryId));

                        // Its read-only state depends only on the body part, although
                        // InjuryChanged reloads sites when either the part or the injury is set.
                        RenderItem(group, 12, PhsComponentBase.CaptionFor(modelType, "Site"), context => combo =>
                            RenderLookupCombo(combo, injurySites, !CanEdit || PatientInjury!.BodyPartId == null, PatientInjury!.InjurySiteId,
                                EventCallback.Factory.Create<int?>(this, value => PatientInjury!.InjurySiteId = value),
                                () => PatientInjury!.InjurySiteId));

                        // Severity and side sit outside the cascade; their lists are loaded once
                        // and never cleared.
                        RenderItem(group, 16, PhsComponentBase.CaptionFor(modelType, "Severity"), context => combo =>
                            RenderLookupCombo(combo, severityLookup, !CanEdit, PatientInjury!.InjurySeverityId,
                                EventCallback.Factory.Create<int?>(this, value => PatientInjury!.InjurySeverityId = value),
                                () => PatientInjury!.InjurySeverityId));

                        RenderItem(group, 20, PhsComponentBase.CaptionFor(modelType, "InjurySideId"), context => combo =>
                            RenderLookupCombo(combo, injurySides, !CanEdit, PatientInjury!.InjurySideId,
                                EventCallback.Factory.Create<int?>(this, value => PatientInjury!.InjurySideId = value),
                                () => PatientInjury!.InjurySideId));

                        // Enum combos take no read-only flag here because RenderEnumCombo reads
                        // CanEdit itself.
                        RenderItem(group, 24, PhsComponentBase.CaptionFor(modelType, "Surgery"), context => combo =>
                            RenderEnumCombo(combo, PatientInjury!.Surgery,
                                EventCallback.Factory.Create<DranelixInjuryYesNoCode?>(this, value => PatientInjury!.Surgery = value),
                                () => PatientInjury!.Surgery));

                        RenderItem(group, 28, PhsComponentBase.CaptionFor(modelType, "NewInjury"), context => combo =>
                            RenderEnumCombo(combo, PatientInjury!.NewInjury,
                                EventCallback.Factory.Create<DranelixInjuryNewCode?>(this, value => PatientInjury!.NewInjury = value),
                                () => PatientInjury!.NewInjury));

                        RenderItem(group, 32, PhsComponentBase.CaptionFor(modelType, "ChronicInjury"), context => combo =>
                            RenderEnumCombo(combo, PatientInjury!.ChronicInjury,
                                EventCallback.Factory.Create<DranelixInjuryYesNoCode?>(this, value => PatientInjury!.ChronicInjury = value),
                                () => PatientInjury!.ChronicInjury));

                        RenderItem(group, 36, PhsComponentBase.CaptionFor(modelType, "Concussion"), context => combo =>
                            RenderEnumCombo(combo, PatientInjury!.Concussion,
                                EventCallback.Factory.Create<DranelixInjuryYesNoCode?>(this, value => PatientInjury!.Concussion = value),
                                () => PatientInjury!.Concussion));

                        RenderItem(group, 40, PhsComponentBase.CaptionFor(modelType, "ClosedDate"), context => date =>
                        {
                            date.OpenComponent<PhsDateEdit>(0);
                            date.AddAttribute(1, "ReadOnly", !CanEdit);
                            date.AddAttribute(2, "Date", PatientInjury!.ClosedDate);
                            date.AddAttribute(3, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value => PatientInjury!.ClosedDate = value));
                            date.AddAttribute(4, "DateExpression", (Expression<Func<DateTime?>>)(() => PatientInjury!.ClosedDate));
                            date.CloseComponent();
                        });
                    }));
                    layout.CloseComponent();

                    // Sequences continue at 3 after the first group used 0 to 2 within the same
                    // layout fragment.
                    layout.OpenComponent<DxFormLayoutGroup>(3);
                    layout.AddAttribute(4, "Caption", "Note");
                    layout.AddAttribute(5, "CssClass", "phs-layout-no-padding");
                    layout.AddAttribute(6, "ChildContent", (RenderFragment)(group =>
                    {
                        group.OpenComponent<DxFormLayoutItem>(0);
                        group.AddAttribute(1, "ColSpanXs", 12);
                        group.AddAttribute(2, "CssClass", "phs-layout-no-padding");
                        // The template's object context is unused; the memo binds straight to the
                        // model's Note.
                        group.AddAttribute(3, "Template", (RenderFragment<object>)(context => memo =>
                        {
                            memo.OpenComponent<PhsMemo>(0);
                            memo.AddAttribute(1, "Rows", 5);
                            memo.AddAttribute(2, "ReadOnly", !CanEdit);
                            memo.AddAttribute(3, "Text", PatientInjury!.Note);
                            memo.AddAttribute(4, "TextChanged", EventCallback.Factory.Create<string>(this, value => PatientInjury!.Note = value));
                            memo.AddAttribute(5, "TextExpression", (Expression<Func<string>>)(() => PatientInjury!.Note));
                            memo.CloseComponent();
                        }));
                        group.CloseComponent();
                    }));
                    layout.CloseComponent();
                }));
                form.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Takes four consecutive sequence numbers starting at sequence, so callers must space
        /// items at least four apart to keep them unique.
        /// </summary>
        private static void RenderItem(RenderTreeBuilder builder, int sequence, string caption, RenderFragment<object> template)
        {
            builder.OpenComponent<DxFormLayoutItem>(sequence);
            builder.AddAttribute(sequence + 1, "Caption", caption);
            builder.AddAttribute(sequence + 2, "ColSpanMd", 6);
            builder.AddAttribute(sequence + 3, "Template", template);
            builder.CloseComponent();
        }

        /// <summary>
        /// Fixed sequences 0 to 6 are safe because each template gets its own builder; skipping 3
        /// when no CSS class is given leaves a gap, which Blazor allows.
        /// </summary>
        private static void RenderLookupCombo(RenderTreeBuilder builder, LookupResult? data, bool readOnly, int? value,
            EventCallback<int?> valueChanged, Expression<Func<int?>> valueExpression, string? inputCssClass = null)
        {
            builder.OpenComponent<PhsComboLookup>(0);
            builder.AddAttribute(1, "Data", data);
            builder.AddAttribute(2, "ReadOnly", readOnly);
            if (inputCssClass != null)
            {
                builder.AddAttribute(3, "InputCssClass", inputCssClass);
            }
            builder.AddAttribute(4, "Value", value);
            builder.AddAttribute(5, "ValueChanged", valueChanged);
            builder.AddAttribute(6, "ValueExpression", valueExpression);
            builder.CloseComponent();
        }

        /// <summary>
        /// An instance method rather than static because it reads CanEdit. The combo's type
        /// argument is the nullable enum, while EnumType passes the underlying enum.
        /// </summary>
        private void RenderEnumCombo<TEnum>(RenderTreeBuilder builder, TEnum? value,
            EventCallback<TEnum?> valueChanged, Expression<Func<TEnum?>> valueExpression) where TEnum : struct
        {
            builder.OpenComponent<PhsComboEnum<TEnum?>>(0);
            builder.AddAttribute(1, "EnumType", typeof(TEnum));
            builder.AddAttribute(2, "ReadOnly", !CanEdit);
            builder.AddAttribute(3, "Value", value);
            builder.AddAttribute(4, "ValueChanged", valueChanged);
            builder.AddAttribute(5, "ValueExpression", valueExpression);
            builder.CloseComponent();
        }

        /// <summary>
        /// Returns false both when validation fails and when the EditContext does not exist yet
        /// because the lookups are still loading.
        /// </summary>
        public bool Validate()
        {
            return EditContext?.Validate() == true;
        }

        /// <summary>
        /// All loading runs inside ProcessingSvc.ShowAndInvoke, and each lookup call also receives
        /// the model's current id for that list.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var res = await LookupRepo!.Get(LookupArg.Make(LookupName.InjurySeverity, PatientInjury!.InjurySeverityId));
                severityLookup = res.Result;

                res = await PatInjRepo!.GetBodyAreaLookups(IsDranelix, PatientInjury.BodyAreaId);
                bodyAreas = res.Result;
                // Dependent lists load only when their parent id is present, which mirrors the
                // read-only rules in BuildRenderTree.
                if (PatientInjury.BodyAreaId != null)
                {
                    res = await PatInjRepo.GetBodyPartLookups(IsDranelix, (int)PatientInjury.BodyAreaId, PatientInjury.BodyPartId);
                    bodyParts = res.Result;
                }

                // Runs before the injury list so disableInjuryCombo is known. Here, though,
                // injuries load whenever a part is set, and the flag only affects read-only state.
                if (IsDranelix)
                {
                    await SetInjuryDisabled();
                }

                if (PatientInjury.BodyPartId != null)
                {
                    res = await PatInjRepo.GetInjuryLookups(IsDranelix, (int)PatientInjury.BodyPartId, PatientInjury.InjuryId);
                    injuries = res.Result;
                }

                // Same condition as the guard in InjuryChanged: sites need at least one of body
                // part or injury.
                if (PatientInjury.BodyPartId != null || PatientInjury.InjuryId != null)
                {
                    res = await PatInjRepo.GetInjurySiteLookups(PatientInjury.BodyPartId, PatientInjury.InjuryId, PatientInjury.InjurySiteId);
                    injurySites = res.Result;
                }

                res = await PatInjRepo.GetInjurySideLookups(IsDranelix, PatientInjury.InjurySideId);
                injurySides = res.Result;

                // Created last, so the form first renders only after every list above has been
                // assigned.
                EditContext = new EditContext(PatientInjury);
            });

            // Forces a render so the form exists before the focus call below looks for its input.
            await InvokeAsync(StateHasChanged);

            await SelectByClassName("body-area-lookup-input");

            // Subscribed only after initialization, so the loading above does not raise
            // PatientInjuryChanged.
            PatientInjury!.PropertyChanged += PropertyChanged;
        }

        private async Task BodyAreaChanged()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Clearing the area yields an empty list rather than null, so the part combo shows
                // no stale entries.
                bodyParts = PatientInjury!.BodyAreaId != null
                                ? (await PatInjRepo!.GetBodyPartLookups(IsDranelix, (int)PatientInjury.BodyAreaId)).Result
                                : new LookupResult();
                // Clearing the part before the cascade lets BodyPartChanged empty the injury list
                // and clear injury and site.
                PatientInjury.BodyPartId = null;
                await BodyPartChanged();
            });
            StateHasChanged();
        }

        /// <summary>
        /// Changing the body part clears the injury and the site, then reloads the site list. The
        /// Dranelix check runs first because the injury list depends on disableInjuryCombo.
        /// </summary>
        private async Task BodyPartChanged()
        {
            if (IsDranelix)
            {
                await SetInjuryDisabled();
            }
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // An empty list is used when the combo is disabled or no part is chosen, so old
                // injuries do not remain selectable.
                injuries = disableInjuryCombo || PatientInjury!.BodyPartId == null
                                ? new LookupResult()
                                : (await PatInjRepo!.GetInjuryLookups(IsDranelix, (int)PatientInjury.BodyPartId)).Result;
                PatientInjury.InjuryId = null;
                PatientInjury.InjurySiteId = null;
                // InjuryId is now null, so InjuryChanged reloads sites from the body part alone,
                // or does nothing when the part is also null.
                await InjuryChanged();
            });
            StateHasChanged();
        }

        private async Task InjuryChanged()
        {
            // With neither id set, no site lookup can be made and the site list keeps its previous
            // contents. For example, clearing the area leaves part and injury null, so this
            // returns; the site combo is then read-only and its value was already cleared.
            if (PatientInjury!.BodyPartId == null && PatientInjury.InjuryId == null)
            {
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                injurySites = (await PatInjRepo!.GetInjurySiteLookups(PatientInjury!.BodyPartId, PatientInjury.InjuryId)).Result;
                // Keeps the chosen site only if the reloaded list still has it. For example, site
                // 7 missing from the new list is reset to null.
                if (PatientInjury.InjurySiteId != null && injurySites.Find(x => x.Id == PatientInjury.InjurySiteId) == null)
                {
                    PatientInjury.InjurySiteId = null;
                }
            });
            StateHasChanged();
        }

        /// <summary>
        /// In Dranelix mode the injury combo is disabled when the chosen part, or failing that the
        /// chosen area, has no DranelixCode. A missing lookup model counts the same as a missing
        /// code.
        /// </summary>
        private async Task SetInjuryDisabled()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Reset on every call so an earlier disable does not carry over once a coded part
                // or area is chosen.
                disableInjuryCombo = false;

                if (PatientInjury!.BodyPartId != null)
                {
                    var bodyPart = (await LookupRepo!.FullModel<BodyPartModel>((int)PatientInjury.BodyPartId)).Result;
                    if (bodyPart?.DranelixCode == null)
                    {
                        disableInjuryCombo = true;
                        // Returning here skips the area check, because a part without a code
                        // already disables the combo.
                        return;
                    }
                }

                if (PatientInjury.BodyAreaId != null)
                {
                    var bodyArea = (await LookupRepo!.FullModel<BodyAreaModel>((int)PatientInjury.BodyAreaId)).Result;
                    if (bodyArea?.DranelixCode == null)
                    {
                        disableInjuryCombo = true;
                    }
                }
            });
        }

        /// <summary>
        /// Async void is required to match the event handler signature; any exception from the
        /// callback is not returned to the model.
        /// </summary>
        private async void PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            await PatientInjuryChanged.InvokeAsync(PatientInjury);
        }

        public void Dispose()
        {
            // Removes the handler added at the end of OnInitializedAsync, so the model no longer
            // calls into this component after it is gone.
            PatientInjury!.PropertyChanged -= PropertyChanged;
        }
    }
}
