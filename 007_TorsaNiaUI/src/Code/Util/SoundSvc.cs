/*
 * Plays the check-in sound by passing its relative path to the page's PHS.playSound script
 * function.
 */
using Microsoft.JSInterop;

namespace TorsaNia.UI.Code.Util;

public class SoundSvc : ISoundSvc
{
    private readonly IJSRuntime jsRuntime;
    
    public SoundSvc(IJSRuntime jsRuntime)
    {
        this.jsRuntime = jsRuntime;
    }

    public async ValueTask PlayCheckIn()
    {
        await jsRuntime.InvokeVoidAsync("PHS.playSound", "sounds/ApptCheckIn.mp3");
    }
}
