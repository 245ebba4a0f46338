/*
 * Renders the input for a single report prompt inside a form layout item, picking the editor kind
 * from the parameter's data type. Each editor reads and writes one typed slot on the
 * ParameterPromptModel: text, int, decimal, bool or date. The model itself therefore carries the
 * user's entry back to the parent that owns the list. PrepareForEditing runs once when the
 * component is initialized, before any editor binds. Text input is uppercased on every keystroke,
 * and integer prompts switch to a combo box when a non-empty lookup list is available.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Report;
using TorsaNia.UI.Code.Util;
using System;
using System.IO;
using System.Linq.Expressions;
using System.Net.Http.Json;
using RequiredAttribute = System.ComponentModel.DataAnnotations.RequiredAttribute;

namespace TorsaNia.UI.Pages.Report
{
    public class ReportParameterEditor : ComponentBase
    {
        [Parameter, Required]
        public ParameterPromptModel? Parameter { get; set; }

        /// <summary>
        /// Builds a fresh LookupResult on every read. It wraps the parameter's lookup items, or
        /// returns an empty result when there are none, so the combo never receives null data.
        /// </summary>
        public LookupResult? LookupItems
        {
            get
            {
                if(Parameter?.LookupItems != null)
                {
                    return new LookupResult(Parameter.LookupItems);
                }
                return new LookupResult();
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxFormLayoutItem>(0);
            // Parameter is treated as non-null here, so rendering without a Parameter set throws
            // at this point.
            builder.AddComponentParameter(1, "Caption", Parameter!.Label);
            // ColSpanLg 4 gives the item a third of a 12-column row on large screens.
            builder.AddComponentParameter(2, "ColSpanLg", 4);
            // The template ignores its context and always renders RenderEditor, so the switch
            // below decides the actual control.
            builder.AddComponentParameter(3, "Template", (RenderFragment<object>)(context => RenderEditor));
            builder.CloseComponent();
        }

        private void RenderEditor(RenderTreeBuilder builder)
        {
            switch (Parameter!.DataType)
            {
                case DataType.VarChar2:
                case DataType.CLOB:
                    builder.OpenComponent<PhsTextBox>(4);
                    // OnInput pushes every keystroke through TextChanged rather than waiting for
                    // the box to lose focus.
                    builder.AddComponentParameter(5, "BindValueMode", BindValueMode.OnInput);
                    builder.AddComponentParameter(6, "ReadOnly", Parameter.ReadOnly);
                    builder.AddComponentParameter(7, "Text", Parameter.EditorTextValue);
                    builder.AddComponentParameter(8, "TextChanged", EventCallback.Factory.Create<string>(this, value =>
                    {
                        // The value is stored first and then uppercased. Typing "abc" leaves
                        // EditorTextValue as "ABC", and the next render shows the uppercase text.
                        Parameter.EditorTextValue = value;
                        ToUppercase();
                    }));
                    // The Expression parameters give each editor the model property identity that
                    // Blazor form validation uses to attach messages to the field.
                    builder.AddComponentParameter(9, "TextExpression", (Expression<Func<string>>)(() => Parameter.EditorTextValue));
                    builder.CloseComponent();
                    break;

                case DataType.Int:
                case DataType.Enum:
                    // When LookupItems is null, the null-conditional Count yields null and the
                    // comparison is false, so the prompt falls through to the plain spin editor.
                    // The same happens for an empty list or when SupportsLookup is false.
                    if (Parameter.SupportsLookup && Parameter.LookupItems?.Count > 0)
                    {
                        builder.OpenComponent<PhsComboLookup>(10);
                        builder.AddComponentParameter(11, "Data", LookupItems);
                        builder.AddComponentParameter(12, "ReadOnly", Parameter.ReadOnly);
                        builder.AddComponentParameter(13, "Value", Parameter.EditorIntValue);
                        builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<int?>(this, value =>
                        {
                            Parameter.EditorIntValue = value;
                        }));
                        builder.AddComponentParameter(15, "ValueExpression", (Expression<Func<int?>>)(() => Parameter.EditorIntValue));
                        builder.CloseComponent();
                        // Leaving the switch here means the spin editor below is built only when
                        // no usable lookup exists.
                        break;
                    }

                    builder.OpenComponent<PhsSpinEdit<int?>>(16);
                    builder.AddComponentParameter(17, "ReadOnly", Parameter.ReadOnly);
                    builder.AddComponentParameter(18, "Value", Parameter.EditorIntValue);
                    builder.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<int?>(this, value =>
                    {
                        Parameter.EditorIntValue = value;
                    }));
                    builder.AddComponentParameter(20, "ValueExpression", (Expression<Func<int?>>)(() => Parameter.EditorIntValue));
                    builder.CloseComponent();
                    break;

                // Money and Decimal share EditorDecValue and differ only in the currency display
                // format.
                case DataType.Money:
                    builder.OpenComponent<PhsSpinEdit<decimal?>>(21);
                    builder.AddComponentParameter(22, "DisplayFormat", "{0:C}");
                    builder.AddComponentParameter(23, "ReadOnly", Parameter.ReadOnly);
                    builder.AddComponentParameter(24, "Value", Parameter.EditorDecValue);
                    builder.AddComponentParameter(25, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, value =>
                    {
                        Parameter.EditorDecValue = value;
                    }));
                    builder.AddComponentParameter(26, "ValueExpression", (Expression<Func<decimal?>>)(() => Parameter.EditorDecValue));
                    builder.CloseComponent();
                    break;

                case DataType.Decimal:
                    builder.OpenComponent<PhsSpinEdit<decimal?>>(27);
                    builder.AddComponentParameter(28, "ReadOnly", Parameter.ReadOnly);
                    builder.AddComponentParameter(29, "Value", Parameter.EditorDecValue);
                    builder.AddComponentParameter(30, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, value =>
                    {
                        Parameter.EditorDecValue = value;
                    }));
                    builder.AddComponentParameter(31, "ValueExpression", (Expression<Func<decimal?>>)(() => Parameter.EditorDecValue));
                    builder.CloseComponent();
                    break;

                case DataType.Boolean:
                    builder.OpenComponent<PhsCheckBox<bool?>>(32);
                    // The value is shown as a switch, and the nullable bool lets it stay unset
                    // until the user toggles it.
                    builder.AddComponentParameter(33, "CheckType", CheckType.Switch);
                    builder.AddComponentParameter(34, "ReadOnly", Parameter.ReadOnly);
                    builder.AddComponentParameter(35, "Checked", Parameter.EditorBoolValue);
                    builder.AddComponentParameter(36, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value =>
                    {
                        Parameter.EditorBoolValue = value;
                    }));
                    builder.AddComponentParameter(37, "CheckedExpression", (Expression<Func<bool?>>)(() => Parameter.EditorBoolValue));
                    builder.CloseComponent();
                    break;

                case DataType.DateTime:
                    // Both branches write EditorDateValue. DateOnly only changes the editor to one
                    // without a time part.
                    if (Parameter.LogicalFieldType == LogicalFieldType.DateOnly)
                    {
                        builder.OpenComponent<PhsDateEdit>(38);
                        builder.AddComponentParameter(39, "ReadOnly", Parameter.ReadOnly);
                        builder.AddComponentParameter(40, "Date", Parameter.EditorDateValue);
                        builder.AddComponentParameter(41, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, value =>
                        {
                            Parameter.EditorDateValue = value;
                        }));
                        builder.AddComponentParameter(42, "DateExpression", (Expression<Func<DateTime?>>)(() => Parameter.EditorDateValue));
                        builder.CloseComponent();
                        break;
                    }

                    builder.OpenComponent<PhsDateTimeEdit>(43);
                    builder.AddComponentParameter(44, "ReadOnly", Parameter.ReadOnly);
                    builder.AddComponentParameter(45, "DateTime", Parameter.EditorDateValue);
                    builder.AddComponentParameter(46, "DateTimeChanged", EventCallback.Factory.Create<DateTime?>(this, value =>
                    {
                        Parameter.EditorDateValue = value;
                    }));
                    builder.AddComponentParameter(47, "DateTimeExpression", (Expression<Func<DateTime?>>)(() => Parameter.EditorDateValue));
                    builder.CloseComponent();
                    break;

                default:
                    // Any DataType not listed above renders a text notice with the type name
                    // instead of an editor.
                    builder.OpenElement(48, "div");
                    builder.AddContent(49, "Unexpected type: ");
                    builder.AddContent(50, Parameter.DataType);
                    builder.CloseElement();
                    break;
            }
        }

        protected override void OnInitialized()
        {
            // This runs only at initialization. Because ReportParameters keys each editor by its
            // parameter object, a new parameter gets a new component instance and is prepared
            // again.
            Parameter?.PrepareForEditing();
        }

        private void ToUppercase()
        {
            // A null text stays null, and ToUpper uses the current culture.
            Parameter!.EditorTextValue = Parameter.EditorTextValue?.ToUpper();
        }
    }
}
