/*
 * Wraps a DevExpress date editor that colours its input text through a style rule for this
 * instance alone, and adjusts each picked date before passing it on. OnInitialized builds a class
 * name for the instance and reads the bound property's description attribute to decide whether the
 * field holds only a date. InternalDateChanged then either strips the time or keeps the time of
 * the current Date, and raises DateChanged only when the result differs.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Util;
using DevExpress.Blazor;
namespace TorsaNia.UI.Code.Controls.Editors;

public class CyvirenDateEdit : ComponentBase
{
	private bool isDateOnly;

	private string inputClass;

	[Parameter]
	public DateTime? Date { get; set; }

	[Parameter]
	public EventCallback<DateTime?> DateChanged { get; set; }

	[Parameter]
	public Expression<Func<DateTime?>> DateExpression { get; set; }

	[Parameter]
	public bool ReadOnly { get; set; }

	[Parameter]
	public string TextColor { get; set; }

	[Parameter]
	public string InputCssClass { get; set; }

	[CascadingParameter]
	private EditContext CurrentEditContext { get; set; }

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		// Emits a style element aimed at this instance's class, so TextColor reaches only this
		// editor's input.
		builder.OpenElement(0, "style");
		builder.AddContent(1, "." + inputClass);
		builder.AddMarkupContent(2, " {\r\n        color: ");
		builder.AddContent(3, TextColor);
		builder.AddMarkupContent(4, " !important;\r\n    }\r\n");
		builder.CloseElement();
		builder.AddMarkupContent(5, "\r\n\r\n");
		builder.OpenComponent<DxDateEdit<DateTime?>>(6);
		builder.AddComponentParameter(7, "Date", Date);
		builder.AddComponentParameter(8, "DateExpression", DateExpression);
		builder.AddComponentParameter(9, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, InternalDateChanged));
		builder.AddComponentParameter(10, "autocomplete", "nope");
		builder.AddComponentParameter(11, "ReadOnly", ReadOnly);
		builder.AddComponentParameter(12, "CssClass", "date-edit");
		builder.AddComponentParameter(13, "InputCssClass", inputClass + " " + InputCssClass);
		builder.CloseComponent();
		if (DateExpression != null && CurrentEditContext != null)
		{
			builder.OpenComponent<ValidationMessage<DateTime?>>(14);
			builder.AddComponentParameter(15, "For", DateExpression);
			builder.CloseComponent();
		}
	}

	protected override void OnInitialized()
	{
		// Built once, so the style rule and the InputCssClass given to the editor keep the same
		// name across renders.
		inputClass = "date-edit-input-" + GetHashCode();
		PropertyDescriptionAttribute fromPropertyExpression = PropertyDescriptionAttribute.GetFromPropertyExpression(DateExpression);
		// Evaluated once at initialisation. A null DateExpression or a property without the
		// attribute gives false, so the time is kept.
		isDateOnly = fromPropertyExpression?.LogicalFieldType == LogicalFieldType.DateOnly;
	}

	private async Task InternalDateChanged(DateTime? date)
	{
		date = date?.ToUtcKind();
		if (date.HasValue)
		{
			if (isDateOnly)
			{
				date = date.Value.Date;
			}
			else if (Date.HasValue)
			{
				// Keeps the time of day already held. If Date holds 14:30:00, picking a new day
				// gives that day at 14:30:00, and milliseconds are dropped. When Date is null, the
				// picked value's own time stays.
				date = new DateTime(date.Value.Year, date.Value.Month, date.Value.Day, Date.Value.Hour, Date.Value.Minute, Date.Value.Second);
			}
		}
		// Date is updated here before the callback, so the next comparison starts from the new
		// value.
		if (Date != date)
		{
			Date = date;
			await DateChanged.InvokeAsync(date);
		}
	}
}
