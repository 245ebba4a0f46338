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

		/// <summary>
		/// Items are used directly as both display and value type, so TValue must expose
		/// TextFieldName and ValueFieldName when they are set.
		/// </summary>
		[Parameter]
		public List<TValue> Data { get; set; }

		[Parameter]
		public bool ReadOnly { get; set; }



		[CascadingParameter]
		EditContext? CurrentEditContext { get; set; }


		[Parameter]
		public bool ShowClearButton { get; set; } = true;


		/// <summary>
		/// FilteringMode is not passed to the combo box; search behaviour is fixed when rendering.
		/// </summary>
		[Parameter]
		public DataGridFilteringMode FilteringMode { get; set; } = DataGridFilteringMode.Contains;

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // Search is always contains-based and the list opens only from the button;
            // ShowClearButton false hides the clear button entirely, otherwise it appears on
            // demand.
            __Blazor.TorsaNia.UI.Code.Controls.Editors.PhsCombo.TypeInference.CreateDxComboBox_0<TValue, TValue>(__builder, 0, 1, Data, 2, InputCssClass, 3, TextFieldName, 4, ValueFieldName, 5, Value, 6, ValueExpression, 7, EventCallback.Factory.Create<TValue>((object) this, ValueChanged), 8, ListSearchMode.AutoSearch, 9, ListSearchFilterCondition.Contains, 10, DropDownTriggerMode.ButtonClick, 11, ShowClearButton ? DataEditorClearButtonDisplayMode.Auto : DataEditorClearButtonDisplayMode.Never, 12, false, 13, ReadOnly, 14, "nope"
            );
            // Validation output appears only when bound with an expression inside an EditForm;
            // otherwise errors for this field are not shown here.
            if (ValueExpression != null && CurrentEditContext != null)
            {
                __Blazor.TorsaNia.UI.Code.Controls.Editors.PhsCombo.TypeInference.CreateValidationMessage_1<TValue>(__builder, 15, 16, ValueExpression);
            }
        }
    }
}
