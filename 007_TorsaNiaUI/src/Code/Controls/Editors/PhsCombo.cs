/*
 * Wraps DxComboBox as a pick-only list whose items and values share the type TValue. The list has
 * contains-style search, a drop-down that opens only from its button, and an optional clear
 * button. Inside an edit form, when an expression is given, it also adds a validation message for
 * the bound value, as PhsCheckBox does.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace TorsaNia.UI.Code.Controls.Editors
{
	public class PhsCombo<TValue> : PhsComponentBase
	{
		[Parameter]
		public string InputCssClass { get; set; }

		[Parameter]
		public string TextFieldName { get; set; }

		[Parameter]
		public string ValueFieldName { get; set; }

		[Parameter]
		public TValue Value { get; set; }

		[Parameter]
		public EventCallback<TValue> ValueChanged { get; set; }

		[Parameter]
		public Expression<Func<TValue>>? ValueExpression { get; set; }

		[Parameter]
		public List<TValue> Data { get; set; }

		[Parameter]
		public bool ReadOnly { get; set; }



		[CascadingParameter]
		EditContext? CurrentEditContext { get; set; }


		[Parameter]
		public bool ShowClearButton { get; set; } = true;


		[Parameter]
		public DataGridFilteringMode FilteringMode { get; set; } = DataGridFilteringMode.Contains;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // Items and the bound value share TValue, so Data holds candidate values directly,
            // while TextFieldName and ValueFieldName name the members used for display and value.
            __builder.OpenComponent<DxComboBox<TValue, TValue>>(0);
            __builder.AddComponentParameter(1, "Data", Data);
            __builder.AddComponentParameter(2, "InputCssClass", InputCssClass);
            __builder.AddComponentParameter(3, "TextFieldName", TextFieldName);
            __builder.AddComponentParameter(4, "ValueFieldName", ValueFieldName);
            __builder.AddComponentParameter(5, "Value", Value);
            __builder.AddComponentParameter(6, "ValueExpression", ValueExpression);
            __builder.AddComponentParameter(7, "ValueChanged", EventCallback.Factory.Create<TValue>((object) this, ValueChanged));
            // AutoSearch with Contains keeps items whose text contains the typed string anywhere,
            // not only at the start.
            __builder.AddComponentParameter(8, "SearchMode", ListSearchMode.AutoSearch);
            __builder.AddComponentParameter(9, "SearchFilterCondition", ListSearchFilterCondition.Contains);
            __builder.AddComponentParameter(10, "DropDownTriggerMode", DropDownTriggerMode.ButtonClick);
            // ShowClearButton defaults to true, which maps to Auto; false maps to Never.
            __builder.AddComponentParameter(11, "ClearButtonDisplayMode", ShowClearButton ? DataEditorClearButtonDisplayMode.Auto : DataEditorClearButtonDisplayMode.Never);
            // User input is off, so the value can only be one of the Data items and never free
            // text.
            __builder.AddComponentParameter(12, "AllowUserInput", false);
            __builder.AddComponentParameter(13, "ReadOnly", ReadOnly);
            // Passed to the combo as an extra autocomplete attribute rather than a component
            // parameter.
            __builder.AddAttribute(14, "autocomplete", "nope");
            __builder.CloseComponent();
            // Same guard as PhsCheckBox: the message is added only when there is both an
            // expression and a cascading EditContext.
            if (ValueExpression != null && CurrentEditContext != null)
            {
                __builder.OpenComponent<ValidationMessage<TValue>>(15);
                __builder.AddComponentParameter(16, "For", ValueExpression);
                __builder.CloseComponent();
            }
        }
    }
}
