using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace TorsaNia.UI.Shared
{
    /// <summary>
    /// Names the page: the title goes to the title service, which AppHeader shows, and to the
    /// browser's title through the HeadOutlet that Program adds.
    /// </summary>
    public class PhsPageTitle : ComponentBase
    {
        [Inject] private IPageTitleSvc TitleSvc { get; set; } = default!;

        [Parameter]
        public string Title { get; set; }

        protected override void OnParametersSet()
        {
            TitleSvc.SetTitle(Title);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            builder.AddComponentParameter(1, "ChildContent", (RenderFragment)(title => title.AddContent(2, "TorsaNia - " + Title)));
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// The page title under the name the newer pages give it.
    /// </summary>
    public class CyvirenPageTitle : PhsPageTitle
    {
    }
}
