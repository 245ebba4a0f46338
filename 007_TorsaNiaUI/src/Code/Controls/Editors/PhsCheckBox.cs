/*
 * Wraps DxCheckBox<T> in a component that forwards its parameters and, inside an edit form, adds a
 * validation message below the box. Three parameter names feed one indeterminate flag, so callers
 * using any of them reach the same setting.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using System;
using System.Linq.Expressions;

namespace TorsaNia.UI.Code.Controls.Editors
{
	public class PhsCheckBox<T> : ComponentBase
	{
		[Parameter]
		public T Checked { get; set; }

		[Parameter]
		public EventCallback<T> CheckedChanged { get; set; }

		[Parameter]
		public Expression<Func<T>>? CheckedExpression { get; set; }

		/// <summary>
		/// Defaults to true here, unlike GetCheckBox's false. Both alias properties read and write
		/// this one value, so whichever name is assigned last wins.
		/// </summary>
		[Parameter]
		public bool AllowIndeterminate { get; set; } = true;

		/// <summary>
		/// The name most editors set AllowIndeterminate under.
		/// </summary>
		[Parameter]
		public bool AllowIndeterminateStateByClick { get => AllowIndeterminate; set => AllowIndeterminate = value; }

		/// <summary>
		/// DevExpress's name of it, which the lab, procedure and immunization editors set.
		/// </summary>
		[Parameter]
		public bool AllowIndeterminateState { get => AllowIndeterminate; set => AllowIndeterminate = value; }

		[Parameter]
		public CheckType CheckType { get; set; }

		[Parameter]
		public string Tooltip { get; set; }

		[Parameter]
		public bool Enabled { get; set; } = true;

		[CascadingParameter]
		EditContext? CurrentEditContext { get; set; }

		[Parameter]
		public RenderFragment? ChildContent { get; set; }

		[Parameter]
		public LabelPosition LabelPosition { get; set; }

		[Parameter]
		public bool ReadOnly { get; set; }

		[Parameter]
		public string? CssClass { get; set; }

		protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<DxCheckBox<T>>(0);
            __builder.AddComponentParameter(1, "Checked", Checked);
            __builder.AddComponentParameter(2, "CheckedExpression", CheckedExpression);
            __builder.AddComponentParameter(3, "LabelPosition", LabelPosition);
            // Forwards the parent's CheckedChanged callback to the inner box, so changes flow out
            // to the caller's binding.
            __builder.AddComponentParameter(4, "CheckedChanged", EventCallback.Factory.Create<T>((object) this, CheckedChanged));
            __builder.AddComponentParameter(5, "AllowIndeterminateState", AllowIndeterminate);
            __builder.AddComponentParameter(6, "CheckType", CheckType);
            __builder.AddComponentParameter(7, "CssClass", CssClass);
            __builder.AddComponentParameter(8, "Enabled", Enabled);
            __builder.AddComponentParameter(9, "ReadOnly", ReadOnly);
            // Tooltip is not a parameter of the inner box; it goes across as an extra attribute
            // named title.
            __builder.AddAttribute(10, "title", Tooltip);
            __builder.AddComponentParameter(11, "ChildContent", (RenderFragment)(__builder2 =>
            {
                // Wraps the parent's content in a fresh fragment; a null ChildContent adds
                // nothing.
                __builder2.AddContent(12, ChildContent);
            }));
            __builder.CloseComponent();
            // ValidationMessage needs both a For expression and a cascading EditContext, so it is
            // skipped outside an edit form or when no expression is given.
            if (CheckedExpression != null && CurrentEditContext != null)
            {
                __builder.OpenComponent<ValidationMessage<T>>(13);
                __builder.AddComponentParameter(14, "For", CheckedExpression);
                __builder.CloseComponent();
            }
        }
    }
}
