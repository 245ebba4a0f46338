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
		/// Defaults to true here, while GetCheckBox passes false unless told otherwise.
		/// </summary>
		[Parameter]
		public bool AllowIndeterminate { get; set; } = true;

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

		/// <summary>
		/// The edit context is a cascading value, so it is null outside an EditForm.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // CheckedChanged is wrapped with this component as receiver so the checkbox re-renders
            // after the parent callback runs.
            __Blazor.TorsaNia.UI.Code.Controls.Editors.PhsCheckBox.TypeInference.CreateDxCheckBox_0<T>(__builder, 0, 1, Checked, 2, CheckedExpression, 3, LabelPosition, 4, EventCallback.Factory.Create<T>((object) this, CheckedChanged), 5, AllowIndeterminate, 6, CheckType, 7, CssClass, 8, Enabled, 9, ReadOnly, 10, Tooltip, 11, delegate (RenderTreeBuilder __builder2)
            {
                __builder2.AddContent(12, ChildContent);
            }
            );
            // Needs both an expression and an EditContext; outside a form, or without an
            // expression, no validation message is rendered.
            if (CheckedExpression != null && CurrentEditContext != null)
            {
                __Blazor.TorsaNia.UI.Code.Controls.Editors.PhsCheckBox.TypeInference.CreateValidationMessage_1<T>(__builder, 13, 14, CheckedExpression);
            }
        }
    }
}
