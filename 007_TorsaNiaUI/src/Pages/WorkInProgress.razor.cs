using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Pages
{
    [Route("/wip")]
    public partial class WorkInProgress : ComponentBase
    {
    }
}
