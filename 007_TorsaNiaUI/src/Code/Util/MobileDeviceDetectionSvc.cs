/*
 * Reads the browser user agent through JS interop and sets iPad, iOS and mobile flags from
 * substrings; all flags stay false until Detect is awaited.
 */
using Microsoft.JSInterop;

namespace TorsaNia.UI.Code.Util;

public class MobileDeviceDetectionSvc
{
    private readonly IJSRuntime js;

    public MobileDeviceDetectionSvc(IJSRuntime js)
    {
        this.js = js;
    }

    /// <summary>Sets the flags from the browser's user agent.</summary>
    public async Task Detect()
    {
        var agent = await js.InvokeAsync<string>("eval", "navigator.userAgent");
        IsIPad = agent.Contains("iPad");
        IsIOS = IsIPad || agent.Contains("iPhone") || agent.Contains("iPod");
        // Each flag builds on the one before, so an iPad is also iOS and mobile.
        IsMobile = IsIOS || agent.Contains("Mobi") || agent.Contains("Android");
    }

    public bool IsMobile { get; set; }
    public bool IsIOS { get; set; }    
    public bool IsIPad { get; set; }

    public bool IsNonIPadMobile
    {
        get
        {
            return IsMobile && !IsIPad;
        }
    }
}
