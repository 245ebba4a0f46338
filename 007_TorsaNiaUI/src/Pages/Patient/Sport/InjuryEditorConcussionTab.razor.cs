/*
 * Shows a patient injury's concussion checklist as a DevExpress form layout that is built by hand
 * in the render tree, and checks that checklist before saving. Each of the 22 symptoms, plus the
 * resolve time, mouthguard and headgear fields, becomes a layout item holding an enum combo box
 * that reads from and writes straight to the Injury model. When the component initializes it
 * subscribes to the model's PropertyChanged and forwards each notification through InjuryChanged,
 * and Dispose removes that handler. Validate is public and reports a failed check both by
 * returning false and by showing an error through the injected message service.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Controls.Editors;

namespace TorsaNia.UI.Pages.Patient.Sport
{
    public class InjuryEditorConcussionTab: DialogComponentBase, IDisposable
    {
        /// <summary>
        /// The model is edited in place: the combo callbacks assign its properties directly, with
        /// no working copy. OnInitialized dereferences it, so it must be set before the component
        /// initializes.
        /// </summary>
        [Parameter]
        public PatientInjuryModel Injury { get; set; }

        [Parameter]
        public EventCallback<PatientInjuryModel> InjuryChanged { get; set; }

        [Parameter]
        public bool IsDranelix { get; set; }
        
        [Parameter]
        public bool CanEdit { get; set; }

        /// <summary>
        /// Nothing is rendered while Injury is null. Otherwise the layout is one group captioned
        /// for concussion information, whose content comes from BuildConcussionItems.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (Injury == null)
            {
                return;
            }

            builder.OpenComponent<DxFormLayout>(0);
            builder.AddAttribute(1, "CssClass", "row-margin-0");
            builder.AddAttribute(2, "ItemCaptionAlignment", ItemCaptionAlignment.All);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(layoutBuilder =>
            {
                layoutBuilder.OpenComponent<DxFormLayoutGroup>(0);
                layoutBuilder.AddAttribute(1, "Caption", "Concussion Information");
                // The method group is converted to a RenderFragment, so the items are rebuilt from
                // the current model values on every render of the group.
                layoutBuilder.AddAttribute(2, "ChildContent", (RenderFragment)BuildConcussionItems);
                layoutBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Each symptom uses a column span of 6, which is half of the layout's 12-column grid at
        /// medium width, so the symptoms sit two per row. The last three fields span 12 and each
        /// gets its own full-width group. The outer sequence numbers 0 to 24 are unique within this
        /// builder.
        /// </summary>
        private void BuildConcussionItems(RenderTreeBuilder builder)
        {
            BuildComboItem(builder, 0, "Headaches", 6, () => Injury.CHeadache, value => Injury.CHeadache = value, () => Injury.CHeadache);
            BuildComboItem(builder, 1, "Dizziness", 6, () => Injury.CDizziness, value => Injury.CDizziness = value, () => Injury.CDizziness);
            BuildComboItem(builder, 2, "Irritability", 6, () => Injury.CIrritable, value => Injury.CIrritable = value, () => Injury.CIrritable);
            BuildComboItem(builder, 3, "Difficulty Concentrating", 6, () => Injury.CConcentration, value => Injury.CConcentration = value, () => Injury.CConcentration);
            BuildComboItem(builder, 4, "Drowsiness", 6, () => Injury.CDrowsy, value => Injury.CDrowsy = value, () => Injury.CDrowsy);
            BuildComboItem(builder, 5, "Sensitivity to Light", 6, () => Injury.CSensitiveLight, value => Injury.CSensitiveLight = value, () => Injury.CSensitiveLight);
            BuildComboItem(builder, 6, "Sensitivity to Noise", 6, () => Injury.CSensitiveNoise, value => Injury.CSensitiveNoise = value, () => Injury.CSensitiveNoise);
            BuildComboItem(builder, 7, "Balance Problems", 6, () => Injury.CBalance, value => Injury.CBalance = value, () => Injury.CBalance);
            BuildComboItem(builder, 8, "Sadness", 6, () => Injury.CSadness, value => Injury.CSadness = value, () => Injury.CSadness);
            BuildComboItem(builder, 9, "Nervous or Anxious", 6, () => Injury.CNervous, value => Injury.CNervous = value, () => Injury.CNervous);
            BuildComboItem(builder, 10, "Feeling slowed down", 6, () => Injury.CFeelSlow, value => Injury.CFeelSlow = value, () => Injury.CFeelSlow);
            BuildComboItem(builder, 11, "Feeling Like \"in a fog\"", 6, () => Injury.CThinkClear, value => Injury.CThinkClear = value, () => Injury.CThinkClear);
            BuildComboItem(builder, 12, "Fatigue or Low Energy", 6, () => Injury.CFatigue, value => Injury.CFatigue = value, () => Injury.CFatigue);
            BuildComboItem(builder, 13, "Difficulty Remembering", 6, () => Injury.CRemember, value => Injury.CRemember = value, () => Injury.CRemember);
            BuildComboItem(builder, 14, "Blurred Vision", 6, () => Injury.CVisual, value => Injury.CVisual = value, () => Injury.CVisual);
            BuildComboItem(builder, 15, "Trouble Falling Asleep", 6, () => Injury.CInsomnia, value => Injury.CInsomnia = value, () => Injury.CInsomnia);
            BuildComboItem(builder, 16, "More Emotional", 6, () => Injury.CHyperexcite, value => Injury.CHyperexcite = value, () => Injury.CHyperexcite);
            BuildComboItem(builder, 17, "Confusion", 6, () => Injury.CConfused, value => Injury.CConfused = value, () => Injury.CConfused);
            BuildComboItem(builder, 18, "Neck Pain", 6, () => Injury.CNeck, value => Injury.CNeck = value, () => Injury.CNeck);
            BuildComboItem(builder, 19, "Pressure in Head", 6, () => Injury.CPressure, value => Injury.CPressure = value, () => Injury.CPressure);
            BuildComboItem(builder, 20, "\"Don't Feel Right\"", 6, () => Injury.CFeelOff, value => Injury.CFeelOff = value, () => Injury.CFeelOff);
            BuildComboItem(builder, 21, "Nausea or Vomiting", 6, () => Injury.CNauseaVomit, value => Injury.CNauseaVomit = value, () => Injury.CNauseaVomit);

            BuildNoPaddingGroup(builder, 22, groupBuilder =>
                BuildComboItem(groupBuilder, 0, "Time for concussion symptoms to resolve", 12,
                    () => Injury.CTime, value => Injury.CTime = value, () => Injury.CTime));

            BuildNoPaddingGroup(builder, 23, groupBuilder =>
                BuildComboItem(groupBuilder, 0, "Indicating if mouthguard was worn when participant sustained concussion injury", 12,
                    () => Injury.CMouthguardPresent, value => Injury.CMouthguardPresent = value, () => Injury.CMouthguardPresent));

            BuildNoPaddingGroup(builder, 24, groupBuilder =>
                BuildComboItem(groupBuilder, 0, "Indicating if additional protective headgear, which has not been historically used within the sport, was worn when participant sustained concussion injury", 12,
                    () => Injury.CAddlHeadgearPresent, value => Injury.CAddlHeadgearPresent = value, () => Injury.CAddlHeadgearPresent));
        }

        /// <summary>
        /// Wraps content in an undecorated group with a no-padding CSS class. The region gives the
        /// content its own sequence-number space, so the inner item can start again at 0.
        /// </summary>
        private static void BuildNoPaddingGroup(RenderTreeBuilder builder, int sequence, RenderFragment content)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutGroup>(0);
            builder.AddAttribute(1, "CssClass", "cyviren-layout-no-padding");
            builder.AddAttribute(2, "Decoration", FormLayoutGroupDecoration.None);
            builder.AddAttribute(3, "ChildContent", content);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// The region lets every item reuse inner sequence numbers 0 to 5 without clashing with its
        /// siblings during render diffing. getValue runs inside the template, so the combo shows
        /// the value at render time. setValue is wrapped in an EventCallback bound to this
        /// component, so an edit also makes this component re-render.
        /// </summary>
        private void BuildComboItem<TEnum>(RenderTreeBuilder builder, int sequence, string caption, int colSpan,
            Func<TEnum?> getValue, Action<TEnum?> setValue, Expression<Func<TEnum?>> valueExpression)
            where TEnum : struct, Enum
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxFormLayoutItem>(0);
            builder.AddAttribute(1, "Caption", caption);
            builder.AddAttribute(2, "ColSpanMd", colSpan);
            builder.AddAttribute(3, "Template", (RenderFragment<object>)(context => comboBuilder =>
            {
                comboBuilder.OpenComponent<CyvirenComboEnum<TEnum?>>(0);
                // EnumType is given the non-nullable enum, while the combo's own type argument is
                // nullable, so an unanswered field can stay null.
                comboBuilder.AddAttribute(1, "EnumType", typeof(TEnum));
                comboBuilder.AddAttribute(2, "ReadOnly", !CanEdit);
                comboBuilder.AddAttribute(3, "Value", getValue());
                comboBuilder.AddAttribute(4, "ValueChanged", EventCallback.Factory.Create<TEnum?>(this, setValue));
                // The expression points at the same property as getValue and setValue, which lets
                // the editor identify the bound field.
                comboBuilder.AddAttribute(5, "ValueExpression", valueExpression);
                comboBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// This subscribes to the Injury instance present at initialization only.
        /// </summary>
        protected override void OnInitialized()
        {
            Injury.PropertyChanged += PropertyChanged;
        }

        /// <summary>
        /// When Concussion is Zero, the checklist is not examined and validation passes at once.
        /// </summary>
        public bool Validate()
        {
            if (Injury.Concussion is DranelixInjuryYesNoCode.Zero)
            {
                return true;
            }
            
            // The checklist is the 22 symptoms plus mouthguard and headgear, but not CTime. Keys
            // are only labels here, since the loop reads only the values.
            var checklist = new Dictionary<string, DranelixInjuryYesNoCode?>
            {
                { nameof(Injury.CBalance), Injury.CBalance },
                { nameof(Injury.CConcentration), Injury.CConcentration },
                { nameof(Injury.CConfused), Injury.CConfused },
                { nameof(Injury.CDizziness), Injury.CDizziness },
                { nameof(Injury.CDrowsy), Injury.CDrowsy },
                { nameof(Injury.CFatigue), Injury.CFatigue },
                { nameof(Injury.CFeelSlow), Injury.CFeelSlow },
                { nameof(Injury.CHeadache), Injury.CHeadache },
                { nameof(Injury.CInsomnia), Injury.CInsomnia },
                { nameof(Injury.CHyperexcite), Injury.CHyperexcite },
                { nameof(Injury.CIrritable), Injury.CIrritable },
                { nameof(Injury.CNeck), Injury.CNeck },
                { nameof(Injury.CNervous), Injury.CNervous },
                { nameof(Injury.CPressure), Injury.CPressure },
                { nameof(Injury.CRemember), Injury.CRemember },
                { nameof(Injury.CSadness), Injury.CSadness },
                { nameof(Injury.CSensitiveLight), Injury.CSensitiveLight },
                { nameof(Injury.CSensitiveNoise), Injury.CSensitiveNoise },
                { nameof(Injury.CThinkClear), Injury.CThinkClear },
                { nameof(Injury.CVisual), Injury.CVisual },
                { nameof(Injury.CFeelOff), Injury.CFeelOff },
                { nameof(Injury.CNauseaVomit), Injury.CNauseaVomit },
                { nameof(Injury.CMouthguardPresent), Injury.CMouthguardPresent },
                { nameof(Injury.CAddlHeadgearPresent), Injury.CAddlHeadgearPresent }
            };
            
            // Despite its name, this stays true only when every entry equals Zero. A null entry
            // compares as not equal to Zero and clears the flag.
            var allYes = true;
            
            // The loop body only clears the flag, so the result does not depend on how many
            // entries match or in what order.
            foreach (var keyValuePair in checklist.Where(keyValuePair => keyValuePair.Value != DranelixInjuryYesNoCode.Zero))
            {
                allYes = false;
            }
            
            // Saving is refused only when CNoneApply is Zero and every checklist entry is Zero.
            // For example, 24 entries all at Zero with CNoneApply at Zero fails, while one null or
            // non-Zero entry passes.
            if(Injury.CNoneApply is DranelixConcussionNoneApply.Zero && allYes)
            {
                // The message is shown before returning false, so a caller only needs to look at
                // the result.
                MsgSvc.ShowError("At least one concussion symptom must be set to Yes/Unknown when No is selected for None apply.", "Error");
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// This handler fires for any property change the model raises, including the combo edits
        /// made above, and passes the same Injury instance to the parent. Because it is async void,
        /// the event source does not wait for the callback to finish.
        /// </summary>
        private async void PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            await InjuryChanged.InvokeAsync(Injury);
        }

        /// <summary>
        /// Detaching the handler stops the model from invoking this component and holding a
        /// reference to it after it leaves the page.
        /// </summary>
        public void Dispose()
        {
            Injury.PropertyChanged -= PropertyChanged;
        }
        
        /// <summary>
        /// This message service is used only by Validate to report a failed check.
        /// </summary>
        [Inject]
        private IMessageSvc MsgSvc { get; set; }
    }
}
