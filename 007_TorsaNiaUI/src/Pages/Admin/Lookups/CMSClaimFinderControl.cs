/*
 * Shows a read-only button edit for picking a CMS claim setup by id and showing its name. The
 * finder button opens a list dialog. A pick goes through the private id property, which writes the
 * bound parameter, notifies the host and reloads the name. After each render, CMSClaimId is
 * compared with loadedClaimId, which UpdateCMSClaimText records before it fetches, so a new id
 * from the host is reloaded. A null id shows "Default".
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Dialogs;
using Telerik.Blazor.Components;

namespace TorsaNia.UI.Pages.Admin.Lookups
{
    public class CMSClaimFinderControl : PhsComponentBase
    {
        #region Injects

        [Inject] ICachedLookupRepo LookupRepo { get; set; } = default!;

        [Inject] ILookupMgr LookupMgr { get; set; } = default!;

        [Inject] IDialogSvc DlgSvc { get; set; } = default!;

        #endregion
        /// <summary>Whether to show the input as ReadOnly</summary>
        [Parameter] public bool ReadOnly { get; set; }

        [Parameter] public int? CMSClaimId { get; set; }

        /// <summary>EventCallback for notifications</summary>
        [Parameter] public EventCallback<int?> CMSClaimIdChanged { get; set; }

        [Parameter] public string InputCssClass { get; set; }

        [Parameter] public string Tooltip { get; set; }


        /// <summary>
        /// Writes go straight to the bound parameter. The change callback and the name reload are
        /// then started without being awaited, so the caller goes on before either finishes.
        /// </summary>
        private int? cmsClaimId
        {
            get => CMSClaimId;
            set
            {
                CMSClaimId = value;
                CMSClaimIdChanged.InvokeAsync(value);
                UpdateCMSClaimText(value);
            }
        }

        private string cmsClaimText = "";

        /// <summary>
        /// Holds the id whose name was last requested. Comparing it with CMSClaimId after each
        /// render spots a new id from the host without fetching on every render.
        /// </summary>
        private int? loadedClaimId;


        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsButtonEdit>(0);
            builder.AddComponentParameter(1, "AllowTextEntry", false);
            builder.AddComponentParameter(2, "Tooltip", "Open the CMS Claim Finder");
            // The clear button shows only while an id is set.
            builder.AddComponentParameter(3, "ShowClearButton", cmsClaimId.HasValue);
            builder.AddComponentParameter(4, "OnSearchClicked", EventCallback.Factory.Create(this, OnFinderClick));
            builder.AddComponentParameter(5, "OnClearClicked", EventCallback.Factory.Create(this, Clear));
            builder.AddComponentParameter(6, "ReadOnly", ReadOnly);
            builder.AddComponentParameter(7, "InputCssClass", InputCssClass);
            builder.AddComponentParameter(8, "Text", cmsClaimText);
            // Keeps cmsClaimText in step with the editor, so the next render passes the same text
            // back.
            builder.AddComponentParameter(9, "TextChanged", EventCallback.Factory.Create<string>(this, value => cmsClaimText = value));
            builder.CloseComponent();
        }


        /// <summary>
        /// The name is loaded after the first render if nothing has filled the text yet, and again
        /// whenever the host changes the id.
        /// </summary>
        protected async override Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender && string.IsNullOrEmpty(cmsClaimText))
            {
                await UpdateCMSClaimText(CMSClaimId);
            }
            else if (!firstRender && CMSClaimId != loadedClaimId)
            {
                await UpdateCMSClaimText(CMSClaimId);
                // UpdateCMSClaimText skips its own refresh for a null id, so this call is what
                // makes "Default" appear.
                StateHasChanged();
            }
        }


       public async Task OnFinderClick()
        {
            CMSClaimSetupModel? res = await DlgSvc.ShowSimpleListSelectDlg<CMSClaimSetupModel>(LookupMgr.GetLookupInfo(LookupName.CMSClaimSetup),
                "CMS Claim List");

            // A cancelled dialog returns null and leaves the id and text as they were.
            if (res is not null)
            {
                cmsClaimId = res.CmsClaimSetupId;
                // This is set after the id so the picked name shows at once while the lookup
                // started by the setter is still running.
                cmsClaimText = res.Name;
            }
        }


        async Task UpdateCMSClaimText(int? id)
        {
            loadedClaimId = id;

            // A null id gets the placeholder text and no lookup.
            if (!id.HasValue)
            {
                cmsClaimText = "Default";

                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var res = await LookupRepo.FullModel<CMSClaimSetupModel>(id.Value);
                // A null repository result leaves the text null.
                cmsClaimText = res?.Result.Name;
            });

            StateHasChanged();
        }
       public void Clear()
        {
            // This null is replaced at once. Setting cmsClaimId to null runs UpdateCMSClaimText,
            // whose null branch sets "Default" before any await.
            cmsClaimText = null;
            cmsClaimId = null;

            StateHasChanged();
        }
    }
}
