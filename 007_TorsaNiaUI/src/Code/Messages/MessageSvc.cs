using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Code.Messages;

/// <summary>
/// Thin wrapper over the DevExpress toast service so every page shows messages the same way; each
/// level fixes its render style and theme, and only the title and body vary.
/// </summary>
public class MessageSvc : IMessageSvc
{
    private readonly IToastNotificationService toastService;
    
    /// <summary>
    /// Create a message service.
    /// </summary>
    public MessageSvc(IToastNotificationService toastService)
    {
        this.toastService = toastService;
    }
    
    #region Message Utilities

    /// <summary>
    /// Show the application success message.
    /// </summary>
    public void ShowSuccess(string success, string heading = "Success")
    {
        // Every toast is sent to the provider named "Overview", so a DxToastProvider with that
        // name must be rendered for any message to appear.
        toastService.ShowToast(new ToastOptions() { ProviderName="Overview", ThemeMode = ToastThemeMode.Pastel, RenderStyle = ToastRenderStyle.Success, Title = heading, Text = success });
    }

    /// <summary>
    /// Show the application success message
    /// </summary>
    public void ShowSuccess(RenderFragment success, string heading = "Success")
    {
        // The fragment overloads pass the body as a RenderFragment instead of Text, which allows
        // markup such as links or lists inside the toast.
        toastService.ShowToast(new ToastOptions() { ProviderName = "Overview", ThemeMode = ToastThemeMode.Pastel, RenderStyle = ToastRenderStyle.Success, Title = heading}, success);
    }

    /// <summary>
    /// Show the application information message.
    /// </summary>
    public void ShowInfo(string message, string heading = "Info")
    {
        // Info toasts alone use the automatic theme mode with the primary style; all other levels
        // use the pastel theme.
        toastService.ShowToast(new ToastOptions() { ProviderName = "Overview", ThemeMode = ToastThemeMode.Auto, RenderStyle = ToastRenderStyle.Primary, Title = heading, Text = message });
    }

    /// <summary>
    /// Show the application information message.
    /// </summary>
    public void ShowInfo(RenderFragment message, string heading = "Info")
    {
        toastService.ShowToast(new ToastOptions() { ProviderName = "Overview", ThemeMode = ToastThemeMode.Auto, RenderStyle = ToastRenderStyle.Primary, Title = heading}, message);
    }


    /// <summary>
    /// Show the application warning message.
    /// </summary>
    public void ShowWarning(string warning,  string heading = "Warning")
    {
        toastService.ShowToast(new ToastOptions() { ProviderName = "Overview", ThemeMode = ToastThemeMode.Pastel, RenderStyle = ToastRenderStyle.Warning, Title = heading, Text = warning });
    }

    /// <summary>
    /// Show the application warning message.
    /// </summary>
    public void ShowWarning(RenderFragment warning, string heading = "Warning")
    {
        toastService.ShowToast(new ToastOptions() { ProviderName = "Overview", ThemeMode = ToastThemeMode.Pastel, RenderStyle = ToastRenderStyle.Warning, Title = heading}, warning);
    }

    /// <summary>
    /// Show the application error message.
    /// </summary>
    public void ShowError(string error, string heading = "Error")
    {
        // Danger style is used for errors; the heading defaults to "Error" but callers may replace
        // it.
        toastService.ShowToast(new ToastOptions() { ProviderName = "Overview", ThemeMode = ToastThemeMode.Pastel, RenderStyle = ToastRenderStyle.Danger, Title = heading, Text = error });
    }

    /// <summary>
    /// Show application error message.
    /// </summary>
    public void ShowError(RenderFragment error, string heading = "Error")
    {
        toastService.ShowToast(new ToastOptions() { ProviderName = "Overview", ThemeMode = ToastThemeMode.Pastel, RenderStyle = ToastRenderStyle.Danger, Title = heading}, error);
    }

    #endregion

}
