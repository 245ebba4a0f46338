/*
 * Lets a user pick the form that web appointments use and saves that choice. On initialization it
 * loads all forms behind a processing indicator. After each render it tries to select and expand
 * the tree node matching the model's form id until that succeeds, and it focuses the tree's input
 * on the first render. Choosing a non-folder node sets the id, and OK saves and closes the dialog.
 */
#pragma warning disable 1591

namespace TorsaNia.UI.Pages.Admin
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;

    public partial class WebApptFormEditor : TorsaNia.UI.Code.BaseComponent.DialogComponentBase
    {
		[Inject] private TorsaNia.UI.Code.Data.Forms.IFormRepo FormRepo { get; set; } = null!;
		[Inject] private TorsaNia.UI.Code.Data.Appointment.IWebApptFormRepo WebApptFormRepo { get; set; } = null!;
		protected override async Task OnInitializedAsync()
		{
			await this.ProcessingSvc.ShowAndInvoke(async () =>
			{
				this.forms = (await this.FormRepo.AllForms(false)).Result;
			});
			// Runs after the forms load, so the model starts in its accepted state before any
			// edit.
			this.Model.AcceptChanges();
		}

		private TorsaNia.UI.Shared.Dialogs.OkCancelChrome? okCancelChrome;
		private List<TorsaNia.UI.Code.Data.Forms.FrmItemModel>? forms;

		private DevExpress.Blazor.DxTreeView? treeView;
		private bool treeSelectionSet = false;
		protected override async Task OnAfterRenderAsync(bool firstRender)
		{
			// The flag is set only once the node is found, so later renders retry until the tree
			// holds the loaded forms.
			if (!this.treeSelectionSet)
			{
				if (this.Model.FrmId.HasValue)
				{
					var node = treeView!.GetNodeInfo(x => ((Code.Data.Forms.FrmItemModel)x.DataItem).Id == this.Model.FrmId);
					if (node != null)
					{
						treeView!.SelectNode(x => x == node);
						treeView!.ExpandToNode(x => x == node);
						treeSelectionSet = true;
					}
				}
			}

			if (firstRender)
			{
				await this.SelectByClassName("form-tree", "input");
			}
		}
		private void TreeSelectionChanged(DevExpress.Blazor.TreeViewNodeEventArgs args)
		{
			// Folder nodes are ignored, so FrmId only takes the id of an actual form.
			if (args.NodeInfo.DataItem is Code.Data.Forms.FrmItemModel item && !item.IsFolder)
				this.Model.FrmId = item.Id;
		}

		private async Task OkClicked()
		{
			// If the save fails, the dialog stays open.
			var result = await WebApptFormRepo.Save(this.Model);
			if (result.Success)
				await okCancelChrome!.Select(result);
		}

		/// <summary>
		/// Gets or sets the UI ViewModel that binds to the form
		/// </summary>
		[Parameter] public TorsaNia.UI.Code.Data.Appointment.WebAppointmentFormModel Model { get; set; } = null!;
	}
}
#pragma warning restore 1591
