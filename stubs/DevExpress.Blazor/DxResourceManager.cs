// Stand-in for DevExpress.Blazor: script registration; the stand-ins need no scripts, so it renders nothing.
using Microsoft.AspNetCore.Components;

namespace DevExpress.Blazor
{
    public class ResourcesConfigurator { }

    public static class DxResourceManager
    {
        public static RenderFragment RegisterScripts(Action<ResourcesConfigurator> configure = null)
        {
            configure?.Invoke(new ResourcesConfigurator());
            return _ => { };
        }
    }
}
