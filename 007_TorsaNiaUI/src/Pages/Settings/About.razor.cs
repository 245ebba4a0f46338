using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Controls.Layout;
using TorsaNia.UI.Code.Data.About;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Shared;
using System.Reflection;
using System.Runtime.Versioning;
using DevExpress.Blazor;
using Syncfusion.Blazor.Inputs;

namespace TorsaNia.UI.Pages.Settings
{
    [Route("/About")]
    public class About : ComponentBase
    {
        [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; }
        [Inject] private IAboutRepo AboutRepo { get; set; }
        private AboutModel Model { get; set; }
        private DravivelUserModel User { get; set; }

        /// <summary>
        /// The tab content is passed as a RenderFragment delegate, so BuildTabs has its own
        /// sequence numbering that starts again at 0.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenPageTitle>(0);
            builder.AddComponentParameter(1, "Title", "About");
            builder.CloseComponent();

            builder.OpenComponent<DxTabs>(2);
            builder.AddComponentParameter(3, "ChildContent", (RenderFragment)BuildTabs);
            builder.CloseComponent();
        }

        /// <summary>
        /// Each tab page's ChildContent is a lambda with its own builder, so the sequence numbers
        /// inside each lambda restart at 0 without clashing with the outer 0–5.
        /// </summary>
        private void BuildTabs(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxTabPage>(0);
            builder.AddComponentParameter(1, "Text", "System Information");
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(pageBuilder =>
            {
                pageBuilder.OpenComponent<CyvirenDetailsDisplay>(0);
                pageBuilder.AddComponentParameter(1, "CssClass", "m-2");
                pageBuilder.AddComponentParameter(2, "ChildContent", (RenderFragment)BuildSystemInfo);
                pageBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxTabPage>(3);
            builder.AddComponentParameter(4, "Text", "User Information");
            builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(pageBuilder =>
            {
                pageBuilder.OpenComponent<ObjectDump>(0);
                // User is null until CurrentUserRepo.GetFullModel completes, so early renders pass
                // null here.
                pageBuilder.AddComponentParameter(1, "Object", User);
                // Only the property named "UserAccessDivisions" is listed for exclusion; every
                // other property of User is left in.
                pageBuilder.AddComponentParameter(2, "ExcludedProperties", new List<string> { "UserAccessDivisions" });
                pageBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildSystemInfo(RenderTreeBuilder builder)
        {
            AddDetailsItem(builder, 0, "Client Version", ClientVersion);
            AddDetailsItem(builder, 1, "API Version", Model?.APIVersion);
            AddDetailsItem(builder, 2, "DevExpress Version", DevExVersion);
            AddDetailsItem(builder, 3, "Syncfusion Version", SyncFusionVersion);
            AddDetailsItem(builder, 4, ".Net Version", DotNetVersion);
            AddDetailsItem(builder, 5, "Copyright", "Contoso Clinical Software©" + DateTime.Now.Year.ToString());
        }

        /// <summary>
        /// OpenRegion(sequence) gives each item its own sequence scope, so the inner numbers 0–2
        /// can repeat across the six calls.
        /// </summary>
        private static void AddDetailsItem(RenderTreeBuilder builder, int sequence, string caption, string value)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<CyvirenDetailsDisplayItem>(0);
            builder.AddComponentParameter(1, "Caption", caption);
            builder.AddComponentParameter(2, "Value", value);
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// The two fetches run one after the other, so the user request starts only after the about
        /// request finishes. Blazor can render while the first await is pending, which is why the
        /// render code allows for a null Model.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            Model = (await AboutRepo.Get()).Result;
            
            User = (await CurrentUserRepo.GetFullModel()).Result;
        }

        private string ClientVersion
        {
            get
            {
                // Reads the version of whichever assembly defines AboutModel, and yields null when
                // no version is set.
                return typeof(AboutModel).Assembly.GetName().Version?.ToString();
            }
        }

        private string DotNetVersion
        {
            get
            {
                // Both the entry assembly and the attribute may be missing; either case makes the
                // property return null.
                var attribute = Assembly.GetEntryAssembly()?.GetCustomAttribute<TargetFrameworkAttribute>();
                return attribute?.FrameworkName;
            }
        }
        private string DevExVersion
        {
            get
            {
                // DxButton is used only as a marker type to reach the DevExpress Blazor assembly
                // and read its version.
                return typeof(DxButton).Assembly.GetName().Version?.ToString();
            }
        }
        private string SyncFusionVersion
        {
            get
            {
                // SfColorPicker serves the same purpose for the Syncfusion Blazor inputs assembly.
                return typeof(SfColorPicker).Assembly.GetName().Version?.ToString();
            }
        }
    }
}
