/*
 * Test page at /test/ss that combines a medication search with buttons that exercise the provider
 * challenge calls. A MedSearch pick is stored in LastSearch, and its medication and favorite
 * descriptions are shown as headings. "Provider Challenge" asks the medication repository for a
 * token, and "Provider Challenge Dialog" gets one from MobileAuthDlg. Both store the result in
 * clientNotificationToken. "Status" stays disabled until that token is non-empty and then looks up
 * the challenge status for it. So a token has to be obtained before a status query can run.
 */
using System.Linq.Expressions;
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code;
using TorsaNia.UI.Shared.Dialogs;
using DevExpress.Blazor;
using Blazored.Modal;
using TorsaNia.UI.Code.Dialogs;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Pages.Patient.Encounter.Coding;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Pages.Patient.Medication.DradaRa;

namespace TorsaNia.UI.Pages.Test
{
    [Route("/test/ss")]
    public class SS : ComponentBase
    {
        [Inject] private IMedicationRepo medicationRepo { get; set; }
        [Inject] private IDialogSvc diagSvc { get; set; }
        /// <summary>
        /// Shared by ProviderChallenge, ShowDialog and GetStatus, and its emptiness decides whether
        /// the Status button is enabled.
        /// </summary>
        private string clientNotificationToken;
        /// <summary>
        /// Null until a status lookup succeeds, and reset to null when one fails.
        /// </summary>
        private ChallengeStatus? status;
        int taskId = 514;

        /// <summary>
        /// Null until MedSearch first reports a selection.
        /// </summary>
        MedSearchResult LastSearch { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MedSearch>(0);
            builder.AddComponentParameter(1, "DivisionId", 2);
            builder.AddComponentParameter(2, "MedicationSelected", EventCallback.Factory.Create<MedSearchResult>(this, Callback));
            // Limits the search to the favorites and outside pharmacy finders.
            builder.AddComponentParameter(3, "AvailableFinders", new List<MedFinderSearchType>
            {
                MedFinderSearchType.Favorites,
                MedFinderSearchType.OutsidePharmacy
            });
            builder.CloseComponent();

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "mt-2");
            builder.OpenElement(7, "h2");
            builder.AddContent(8, "Medication ");
            // Either Medication or Favorite may be null on a result, and the null-conditional
            // chain then renders an empty heading.
            builder.AddContent(9, LastSearch?.Medication?.Description);
            builder.CloseElement();
            builder.OpenElement(11, "h2");
            builder.AddContent(12, "Favorite ");
            builder.AddContent(13, LastSearch?.Favorite?.Description);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenComponent<CyvirenSpinEdit<int>>(15);
            builder.AddComponentParameter(16, "Value", taskId);
            builder.AddComponentParameter(17, "ValueChanged", EventCallback.Factory.Create<int>(this, value => taskId = value));
            // Together with Value and ValueChanged, this gives the spin editor two-way binding to
            // taskId.
            builder.AddComponentParameter(18, "ValueExpression", (Expression<Func<int>>)(() => taskId));
            builder.CloseComponent();

            builder.OpenComponent<DxButton>(20);
            builder.AddComponentParameter(21, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, DoRenewal));
            builder.AddComponentParameter(22, "RenderStyle", ButtonRenderStyle.Primary);
            builder.AddComponentParameter(23, "Text", "Process");
            builder.CloseComponent();

            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "mt-2");

            builder.OpenComponent<DxButton>(27);
            builder.AddComponentParameter(28, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, ProviderChallenge));
            builder.AddComponentParameter(29, "RenderStyle", ButtonRenderStyle.Primary);
            builder.AddComponentParameter(30, "Text", "Provider Challenge");
            builder.CloseComponent();

            builder.OpenComponent<DxButton>(32);
            // GetStatus takes no arguments, which the factory accepts through its parameterless
            // Func<Task> overload.
            builder.AddComponentParameter(33, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, GetStatus));
            builder.AddComponentParameter(34, "RenderStyle", ButtonRenderStyle.Primary);
            builder.AddComponentParameter(35, "Text", "Status");
            // Keeps a status query from being sent before any token exists.
            builder.AddComponentParameter(36, "Enabled", !string.IsNullOrEmpty(clientNotificationToken));
            builder.CloseComponent();

            builder.OpenComponent<DxButton>(38);
            builder.AddComponentParameter(39, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, ShowDialog));
            builder.AddComponentParameter(40, "RenderStyle", ButtonRenderStyle.Primary);
            builder.AddComponentParameter(41, "Text", "Provider Challenge Dialog");
            builder.CloseComponent();

            builder.OpenElement(43, "h1");
            builder.AddContent(44, clientNotificationToken);
            builder.CloseElement();
            builder.OpenElement(46, "h1");
            // The nullable enum is boxed to object, and a null status renders as empty content.
            builder.AddContent(47, (object)status);
            builder.CloseElement();

            builder.CloseElement();
        }

        Task DoRenewal(MouseEventArgs obj)
        {
            return Task.CompletedTask;
        }
        async Task ProviderChallenge(MouseEventArgs obj)
        {
            // Sends a fixed device message, and on success the token is read from
            // result.Result.Value.
            var result = await medicationRepo.ProviderChallenge(new ProviderChallengeModel()
            {
                DeviceMessage = "works dude!",
            });
            if (result.Success)
            {
                clientNotificationToken = result.Result.Value;
            }
            else
            {
                // On failure the heading shows this literal text instead of a token.
                clientNotificationToken = "Failure";
            }


        }

        async Task GetStatus()
        {
            // Uses whatever token is currently stored, from either the repository call or the
            // dialog.
            var result = await medicationRepo.GetProviderChallengeStatus(clientNotificationToken);
            if (result.Success)
            {
                status = result.Result.Status;
            }
            else
            {
                status = null;
            }

        }

        async Task ShowDialog(MouseEventArgs arg)
        {
            // Opens MobileAuthDlg in small size with no parameters and waits for its string
            // result.
            var response = await diagSvc.ShowDlg<MobileAuthDlg, string>("Mobile Authentication", null, ModalDlgSizes.Small);
            // A null or empty result leaves the current token unchanged.
            if (!string.IsNullOrEmpty(response))
            {
                clientNotificationToken = response;
            } 
        }


        /// <summary>
        /// Stores the result and lets the headings show its descriptions on the next render.
        /// </summary>
        void Callback(MedSearchResult obj)
        {
            LastSearch = obj;
        }
    }
}
