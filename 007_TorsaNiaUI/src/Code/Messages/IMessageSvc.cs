/*
 * Declares the calls pages use to show notices in four severities. Each severity takes either
 * plain text or a RenderFragment for richer markup, and its heading defaults to the severity's
 * name.
 */
using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Code.Messages
{
    public interface IMessageSvc
    {
        void ShowSuccess(string success, string heading = "Success");
        void ShowSuccess(RenderFragment message, string heading = "Success");
        void ShowInfo(string message, string heading = "Info");
        void ShowInfo(RenderFragment message, string heading = "Info");
        void ShowWarning(string message, string heading = "Warning");
        void ShowWarning(RenderFragment warning, string heading = "Warning");
        void ShowError(string error, string heading = "Error");
        void ShowError(RenderFragment error, string heading = "Error");
    }
}
