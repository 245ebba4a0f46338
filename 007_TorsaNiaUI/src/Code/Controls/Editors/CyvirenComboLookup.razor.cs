/*
 * Renders a DevExpress combo box over a lookup list, showing each item's Description and keying it
 * by Id, with a validation message under it when one applies. BindToText picks the mode. In text
 * mode the editor binds two-way to Text and also gets AllowUserInput and a max length. Otherwise
 * it binds to the nullable Value. GetInputClass runs on every render and adds an inactive-selected
 * class when the current item is marked inactive, so the styling follows the selection.
 */
#pragma warning disable CA2007
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Controls.Editors;

public class CyvirenComboLookup : CyvirenComponentBase
{
	/// <summary>
	/// Defaults to an empty result, so the cast in BuildRenderTree and the search in GetInputClass
	/// have a list to work on when no data is passed.
	/// </summary>
	[Parameter] public LookupResult Data { get; set; } = new();
	[Parameter] public int? Value { get; set; }
	[Parameter] public EventCallback<int?> ValueChanged { get; set; }

	[Parameter] public Expression<Func<int?>> ValueExpression { get; set; }

	[Parameter] public string Text { get; set; }

	[Parameter] public EventCallback<string> TextChanged { get; set; }

	[Parameter] public Expression<Func<string>> TextExpression { get; set; }

	[Parameter] public bool ReadOnly { get; set; }

	/// <summary>
	/// True maps to the combo box's Auto clear-button mode and false to Never.
	/// </summary>
	[Parameter] public bool ShowClearButton { get; set; } = true;
	[Parameter] public bool AllowUserInput { get; set; }

	/// <summary>
	/// Forwarded as a maxlength attribute only in text mode; the value-bound branch ignores it.
	/// </summary>
	[Parameter] public int MaxLength { get; set; } = 999;

	[Parameter] public bool BindToText { get; set; }

	[Parameter] public string CssClass { get; set; }

	[Parameter] public string InputCssClass { get; set; }

	[CascadingParameter] private EditContext CurrentEditContext { get; set; }

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		// The two branches use separate sequence numbers, 0–16 and 17–31. Switching BindToText
		// therefore makes the renderer replace the combo box rather than patch its parameters from
		// one mode to the other.
		if (BindToText)
		{
			builder.OpenComponent<DxComboBox<LookupItemModel, int?>>(0);
			builder.AddComponentParameter(1, "Data", (IEnumerable<LookupItemModel>)Data);
			builder.AddComponentParameter(2, "CssClass", CssClass);
			builder.AddComponentParameter(3, "InputCssClass", GetInputClass());
			builder.AddComponentParameter(4, "TextFieldName", "Description");
			builder.AddComponentParameter(5, "ValueFieldName", "Id");
			builder.AddComponentParameter(6, "Text", Text);
			builder.AddComponentParameter(7, "TextExpression", TextExpression);
			builder.AddComponentParameter(8, "TextChanged", EventCallback.Factory.Create<string>(this, TextChanged));
			builder.AddComponentParameter(9, "AllowUserInput", AllowUserInput);
			builder.AddComponentParameter(10, "DropDownTriggerMode", DropDownTriggerMode.Click);
			builder.AddComponentParameter(11, "SearchMode", ListSearchMode.AutoSearch);
			builder.AddComponentParameter(12, "SearchFilterCondition", ListSearchFilterCondition.StartsWith);
			builder.AddComponentParameter(13, "ClearButtonDisplayMode", ShowClearButton ? DataEditorClearButtonDisplayMode.Auto : DataEditorClearButtonDisplayMode.Never);
			builder.AddComponentParameter(14, "ReadOnly", ReadOnly);
			builder.AddComponentParameter(15, "maxlength", MaxLength);
			builder.AddComponentParameter(16, "autocomplete", "nope");
			builder.CloseComponent();
		}
		else
		{
			builder.OpenComponent<DxComboBox<LookupItemModel, int?>>(17);
			builder.AddComponentParameter(18, "Data", (IEnumerable<LookupItemModel>)Data);
			builder.AddComponentParameter(19, "CssClass", CssClass);
			builder.AddComponentParameter(20, "InputCssClass", GetInputClass());
			builder.AddComponentParameter(21, "TextFieldName", "Description");
			builder.AddComponentParameter(22, "ValueFieldName", "Id");
			builder.AddComponentParameter(23, "Value", Value);
			builder.AddComponentParameter(24, "ValueExpression", ValueExpression);
			builder.AddComponentParameter(25, "ValueChanged", EventCallback.Factory.Create<int?>(this, ValueChanged));
			builder.AddComponentParameter(26, "DropDownTriggerMode", DropDownTriggerMode.Click);
			builder.AddComponentParameter(27, "SearchMode", ListSearchMode.AutoSearch);
			builder.AddComponentParameter(28, "SearchFilterCondition", ListSearchFilterCondition.StartsWith);
			builder.AddComponentParameter(29, "ClearButtonDisplayMode", ShowClearButton ? DataEditorClearButtonDisplayMode.Auto : DataEditorClearButtonDisplayMode.Never);
			builder.AddComponentParameter(30, "ReadOnly", ReadOnly);
			builder.AddComponentParameter(31, "autocomplete", "nope");
			builder.CloseComponent();
		}
		// The message is keyed to ValueExpression in both modes. It appears only inside a form
		// that cascades an EditContext, such as EditForm.
		if (ValueExpression != null && CurrentEditContext != null)
		{
			builder.OpenComponent<ValidationMessage<int?>>(32);
			builder.AddComponentParameter(33, "For", ValueExpression);
			builder.CloseComponent();
		}
	}

	public string GetInputClass()
	{
		var str = this.InputCssClass;
		// Finds the selected item by Id in value mode or by Description in text mode. A null Data
		// or no match leaves the class as passed in.
		var lookupItemModel = !this.BindToText
			? this.Data?.Find(x => x.Id == this.Value)
			: this.Data?.Find(x => x.Description == this.Text);
		// Example: InputCssClass "field" with a matched item whose Active is false gives "field
		// inactive-selected". With a null InputCssClass the result is " inactive-selected".
		if (lookupItemModel != null && !lookupItemModel.Active)
			str += " inactive-selected";
		return str;
	}
}
