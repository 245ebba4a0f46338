/*
 * Frames selection dialogs in DialogChrome with a Cancel button as the only button; the selection
 * UI itself comes from ChildContent. A pick arrives through Select, which closes with an Ok result
 * carrying the value. Cancel first runs the owner's CancelClicked callback and then closes with a
 * Cancel result.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Dialogs;

namespace TorsaNia.UI.Shared.Dialogs
{
	public class SelectChrome : DialogComponentBase
	{
		[Parameter] public RenderFragment ChildContent { get; set; }
		[Parameter] public EventCallback CancelClicked { get; set; }
		[Inject] IDialogSvc diagSvc { get; set; }

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<DialogChrome>(0);
			builder.AddComponentParameter(1, "Description", Description);
			builder.AddAttribute(2, "Content", (RenderFragment)(content => content.AddContent(3, ChildContent)));
			builder.AddAttribute(4, "Buttons", (RenderFragment)(buttons =>
			{
				buttons.OpenComponent<DxButton>(5);
				buttons.AddComponentParameter(6, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnCancelClick));
				buttons.AddComponentParameter(7, "RenderStyle", ButtonRenderStyle.Secondary);
				buttons.AddComponentParameter(8, "Text", "Cancel");
				buttons.CloseComponent();
			}));
			builder.CloseComponent();
		}

		/// <summary>
		/// Generic so that any selection type, including null, can be wrapped in the Ok result;
		/// ListSelectDlg passes an int? index.
		/// </summary>
		public async Task Select<T>(T selection)
		{
			await Close(Blazored.Modal.Services.ModalResult.Ok(selection));
		}

		public async void OnCancelClick()
		{
			// Checked because CancelClicked is optional. The Cancel close below runs whether or
			// not a callback was supplied, and it runs after the callback.
			if (CancelClicked.HasDelegate)
				await DoClick(CancelClicked);
			await Close(Blazored.Modal.Services.ModalResult.Cancel());
		}
	}
}
