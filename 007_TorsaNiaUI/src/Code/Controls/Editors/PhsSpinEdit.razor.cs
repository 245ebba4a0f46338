/*
 * Wraps a DevExpress spin editor for a generic value type. It adds a text color scoped to each
 * instance, an input length limit that grows by one when a decimal value holds a point, and an
 * optional validation message. SetParametersAsync copies parameters by hand, and rendering then
 * emits a scoped style block followed by the editor. Edits from the editor pass through
 * CatchValueChanged, which updates maxLength before forwarding the value to the parent's
 * ValueChanged, so maxLength is the state shared between that handler and rendering.
 */
using Blazored.LocalStorage;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Controls.Editors
{
    public class PhsSpinEdit<TItem> : ComponentBase
    {
        /// <summary>
        /// The default of true holds unless the parent passes this parameter, since
        /// SetParametersAsync only assigns names that arrive.
        /// </summary>
        [Parameter] public bool ShowSpinButtons { get; set; } = true;

        /// <summary>
        /// Only read in BuildRenderTree, to decide whether a validation message can be shown.
        /// </summary>
        [CascadingParameter] EditContext CurrentEditContext { get; set; }

        [Parameter] public TItem MaxValue { get; set; }
        [Parameter] public TItem MinValue { get; set; }
        [Parameter] public TItem Value { get; set; }
        [Parameter] public EventCallback<TItem> ValueChanged { get; set; }
        [Parameter] public Expression<Func<TItem>> ValueExpression { get; set; }
        [Parameter] public bool ReadOnly { get; set; }
        [Parameter] public string TextColor { get; set; }

        /// <summary>
        /// In this literal string format object such as $"", the placeholder string in curly brackets {} indicates how an object will be converted to a display string. For example "{0:F3}".
        /// </summary>
        [Parameter] public string DisplayFormat { get; set; }

        /// <summary>
        /// Global Classes: .dxbl-button .dxbl-image-button .dxbl-drop-down-edit-button .dxbl-spin-edit-button .dxbl-calendar-fast-nav-arrow .dxbl-combo-box-button
        /// </summary>
        [Parameter] public string CssClass { get; set; }

        /// <summary>
        /// Global Classes: .dxbl-spin-edit-input .dxbl-button-edit-input
        /// </summary>
        [Parameter] public string InputCssClass { get; set; }

        [Parameter] public BindValueMode BindValueMode { get; set; }

        /// <summary>
        /// Guid "N" format gives 32 hex digits with no hyphens, so the class name is valid CSS and
        /// unique per instance; the style rule below targets only this editor's input.
        /// </summary>
        string inputClass = "spin-edit-" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// Baseline length limit that CatchValueChanged adds the extra character to.
        /// </summary>
        int originalMaxLength = int.MaxValue;
        /// <summary>
        /// Passed to the editor as its maxlength attribute on each render.
        /// </summary>
        int maxLength = int.MaxValue;

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // The style block targets only the unique class, so TextColor colors this instance's
            // input and no other; !important lets it override the editor's own text color.
            __builder.OpenElement(0, "style");
            __builder.AddContent(1, "." + inputClass);
            __builder.AddMarkupContent(2, " {\r\n        color: ");
            __builder.AddContent(3, TextColor);
            __builder.AddMarkupContent(4, " !important;\r\n    }\r\n");
            __builder.CloseElement();
            __builder.AddMarkupContent(5, "\r\n\r\n");
            __builder.OpenComponent<DevExpress.Blazor.DxSpinEdit<TItem>>(6);
            __builder.AddComponentParameter(7, "MaxValue", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<TItem>(MaxValue));
            __builder.AddComponentParameter(8, "MinValue", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<TItem>(MinValue));
            __builder.AddComponentParameter(9, "maxlength", maxLength);
            __builder.AddComponentParameter(10, "autocomplete", "nope");
            __builder.AddComponentParameter(11, "Value", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<TItem>(Value));
            __builder.AddComponentParameter(12, "DisplayFormat", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(DisplayFormat));
            __builder.AddComponentParameter(13, "ValueExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Expression<Func<TItem>>>(ValueExpression));
            // ValueChanged is not passed straight through: the editor calls CatchValueChanged,
            // which adjusts maxLength first, and an EventCallback whose receiver is this component
            // makes this component render again afterwards, applying the new limit.
            __builder.AddComponentParameter(14, "ValueChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<TItem>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<TItem>((object)this, CatchValueChanged)));
            __builder.AddComponentParameter(15, "ReadOnly", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(ReadOnly));
            __builder.AddComponentParameter(16, "ShowSpinButtons", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(ShowSpinButtons));
            __builder.AddComponentParameter(17, "CssClass", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(CssClass));
            // The unique class is always prepended, so callers' InputCssClass is kept alongside
            // it.
            __builder.AddComponentParameter(18, "InputCssClass", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(inputClass + " " + InputCssClass));
            __builder.AddComponentParameter(19, "BindValueMode", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.BindValueMode>(BindValueMode));
            __builder.CloseComponent();
            // ValidationMessage needs both a For expression and a cascading EditContext, so it is
            // rendered only when both are present.
            if (ValueExpression != null && CurrentEditContext != null)
            {
                __builder.OpenComponent<ValidationMessage<TItem>>(20);
                __builder.AddComponentParameter(21, "For", ValueExpression);
                __builder.CloseComponent();
            }
        }

        /// <summary>
        /// Assigns every supported parameter by name instead of by reflection, including the
        /// cascading EditContext.
        /// </summary>
        public override Task SetParametersAsync(ParameterView parameters)
        {
            foreach (var parameter in parameters)
            {
                switch (parameter.Name)
                {
                    case nameof(CurrentEditContext):
                        CurrentEditContext = (EditContext)parameter.Value; break;
                    case nameof(MaxValue):
                        MaxValue = (TItem)parameter.Value; break;
                    case nameof(MinValue):
                        MinValue = (TItem)parameter.Value; break;
                    case nameof(Value):
                        Value = (TItem)parameter.Value; break;
                    case nameof(ValueChanged):
                        ValueChanged = (EventCallback<TItem>)parameter.Value; break;
                    case nameof(ValueExpression):
                        ValueExpression = (Expression<Func<TItem>>)parameter.Value; break;
                    case nameof(ReadOnly):
                        ReadOnly = (bool)parameter.Value; break;
                    case nameof(ShowSpinButtons):
                        ShowSpinButtons = (bool)parameter.Value; break;
                    case nameof(TextColor):
                        TextColor = (string)parameter.Value; break;
                    case nameof(DisplayFormat):
                        DisplayFormat = (string)parameter.Value; break;
                    case nameof(CssClass):
                        CssClass = (string)parameter.Value; break;
                    case nameof(InputCssClass):
                        InputCssClass = (string)parameter.Value; break;
                    case nameof(BindValueMode):
                        BindValueMode = (BindValueMode)parameter.Value; break;

                    // Any attribute not listed above throws, so the component accepts no unmatched
                    // attributes.
                    default:
                        throw new ArgumentException("Unknown parameter: " + parameter.Name);
                }
            }

            // Passing an empty view keeps the base from assigning the parameters again while still
            // running its initialisation and render steps.
            return base.SetParametersAsync(ParameterView.Empty);
        }


        /// <summary>
        /// The length limit only changes for decimal and nullable decimal types; other types are
        /// forwarded unchanged.
        /// </summary>
        private async Task CatchValueChanged(TItem value)
        {
            if (typeof(TItem) == typeof(decimal) ||
                typeof(TItem) == typeof(decimal?))
            {
                // A null value gives a null string, the comparison is false, and the limit falls
                // back to the baseline. For 12.5 the text contains a point, so the limit becomes
                // one more than the baseline, leaving room for that character; 12 keeps the
                // baseline.
                var containsDecimal = value.ToString()?.IndexOf('.') >= 0;
                maxLength = containsDecimal ? originalMaxLength + 1 : originalMaxLength;
            }

            await this.ValueChanged.InvokeAsync(value);
        }

        /// <summary>
        /// Builds a string of count nines, for example 3 gives "999"; zero or a negative count
        /// gives an empty string.
        /// </summary>
        private string GetNines(int count)
        {
            if(count < 1)
                return "";

            var s = "";
            for(var i = 0; i < count; i++)
            {
                s += "9";
            }
            return s;
        }

    }
}
