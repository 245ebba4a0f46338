/*
 * Renders a DevExpress form layout holding one group of fifteen enum combo boxes, each bound to a
 * nullable property on the Injury parameter. BuildRenderTree emits the layout and group, and hands
 * the group's content to BuildSymptomItems. BuildSymptomItems calls AddComboItem once per
 * property, passing a getter, a setter and an expression over that same property. Nothing is
 * rendered while Injury is null.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using TorsaNia.UI.Code.BaseComponent;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Controls.Editors;

namespace TorsaNia.UI.Pages.Patient.Sport;

public class InjuryEditorHistoricalConcussionTab : PhsComponentBase
{
    [Parameter]
    public PatientInjuryModel Injury { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Returning before any OpenComponent leaves the output empty, which matters because the
        // lambdas below read Injury whenever they render.
        if (Injury == null)
        {
            return;
        }

        builder.OpenComponent<DxFormLayout>(0);
        builder.AddComponentParameter(1, "CssClass", "row-margin-0");
        // The inner builder starts its sequence numbers again at 0, because each RenderFragment
        // has its own sequence space.
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(layout =>
        {
            layout.OpenComponent<DxFormLayoutGroup>(0);
            layout.AddComponentParameter(1, "Caption", "Historical Concussion Information");
            layout.AddAttribute(2, "ChildContent", (RenderFragment)BuildSymptomItems);
            layout.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildSymptomItems(RenderTreeBuilder builder)
    {
        // Region numbers 0 to 14 must stay distinct and fixed so that diffing matches each item
        // with itself across renders. The third lambda repeats the getter as an expression tree
        // and is passed on as ValueExpression.
        AddComboItem(builder, 0, "Nausea", () => Injury.CNausea, v => Injury.CNausea = v, () => Injury.CNausea);
        AddComboItem(builder, 1, "Moving Slow", () => Injury.CMoveSlow, v => Injury.CMoveSlow = v, () => Injury.CMoveSlow);
        AddComboItem(builder, 2, "Vomiting", () => Injury.CVomit, v => Injury.CVomit = v, () => Injury.CVomit);
        AddComboItem(builder, 3, "Sleeping More Than Usual", () => Injury.CSleepMore, v => Injury.CSleepMore = v, () => Injury.CSleepMore);
        AddComboItem(builder, 4, "Sleeping Less Than Usual", () => Injury.CSleepLess, v => Injury.CSleepLess = v, () => Injury.CSleepLess);
        AddComboItem(builder, 5, "Numbness or Tingling", () => Injury.CNumb, v => Injury.CNumb = v, () => Injury.CNumb);
        AddComboItem(builder, 6, "Moves in Clumsy Manner", () => Injury.CClumsy, v => Injury.CClumsy = v, () => Injury.CClumsy);
        AddComboItem(builder, 7, "Answer Questions More Slowly Than Normal", () => Injury.CAnswerSlow, v => Injury.CAnswerSlow = v, () => Injury.CAnswerSlow);
        AddComboItem(builder, 8, "Feel Dazed or Stunned", () => Injury.CDazed, v => Injury.CDazed = v, () => Injury.CDazed);
        AddComboItem(builder, 9, "Tinnitus (Ringing in the Ears)", () => Injury.CTinnitus, v => Injury.CTinnitus = v, () => Injury.CTinnitus);
        AddComboItem(builder, 10, "Disorientation", () => Injury.CDisoriented, v => Injury.CDisoriented = v, () => Injury.CDisoriented);
        AddComboItem(builder, 11, "Loss of Consciousness", () => Injury.CUnconscious, v => Injury.CUnconscious = v, () => Injury.CUnconscious);
        AddComboItem(builder, 12, "Post-Traumatic Amnesia", () => Injury.CAmnesiaPt, v => Injury.CAmnesiaPt = v, () => Injury.CAmnesiaPt);
        AddComboItem(builder, 13, "Retrograde Amnesia", () => Injury.CAmnesiaRetro, v => Injury.CAmnesiaRetro = v, () => Injury.CAmnesiaRetro);
        // Only this item passes a list, so only its combo receives ValuesToIgnore, holding the
        // single value 9999. The other fourteen combos get no such parameter.
        AddComboItem(builder, 14, "None of the Concussion Symptoms Apply", () => Injury.CNoneApply, v => Injury.CNoneApply = v, () => Injury.CNoneApply, new List<int> { 9999 });
    }

    private void AddComboItem<TEnum>(RenderTreeBuilder builder, int region, string caption,
        Func<TEnum?> getValue, Action<TEnum?> setValue, Expression<Func<TEnum?>> valueExpression,
        List<int> excludedValues = null)
        where TEnum : struct, Enum
    {
        // Opening a region gives each item a fresh sequence scope, so the fixed numbers 0 to 6
        // used below can repeat in every item without clashing.
        builder.OpenRegion(region);
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddComponentParameter(1, "Caption", caption);
        builder.AddComponentParameter(2, "ColSpanMd", 6);
        // The template ignores its context argument. Because getValue is called inside the
        // template, each render reads the property's current value.
        builder.AddAttribute(3, "Template", (RenderFragment<object>)(context => combo =>
        {
            combo.OpenComponent<PhsComboEnum<TEnum?>>(0);
            combo.AddComponentParameter(1, "EnumType", typeof(TEnum));
            // The ValuesToIgnore parameter is left out entirely when no list is given, rather than
            // passed as null.
            if (excludedValues != null)
            {
                combo.AddComponentParameter(2, "ValuesToIgnore", excludedValues);
            }
            // AllowNull is set to true, consistent with the nullable TEnum? value the combo is
            // bound to.
            combo.AddComponentParameter(3, "AllowNull", true);
            combo.AddComponentParameter(4, "Value", getValue());
            // Creating the callback with this as receiver ties the event to this component, and
            // setValue writes the chosen value back into Injury.
            combo.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<TEnum?>(this, setValue));
            combo.AddComponentParameter(6, "ValueExpression", valueExpression);
            combo.CloseComponent();
        }));
        builder.CloseComponent();
        // The region is closed only after the item component, keeping OpenRegion and CloseRegion
        // paired so scopes do not nest from one item into the next.
        builder.CloseRegion();
    }
}
