using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Pages
{
    [Route("/")]
    public partial class Index : CyvirenComponentBase
    {
    }
}
