/*
 * Turns a failed repository service result into a reaction the user sees, chosen by HTTP status
 * code. Process returns at once on success. Otherwise a 401 forces a full reload to the logout
 * route, and 403, 404 and other codes show the string carried in the error data. 400 and 409 are
 * passed to helpers, which also store their deserialized error model on the result so callers can
 * read validation or conflict details after Process returns. Options let callers silence 404
 * messages and chosen edit-conflict subcodes.
 */
using TorsaNia.Shared.Models.Common;
using TorsaNia.Shared.Models.Error;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Messages;
using System.Net;
using TorsaNia.UI.Code.Data;
using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Code.Error;


public class RepoErrorHandler : IRepoErrorHandler
{
    private readonly IMessageSvc msgSvc;
    private readonly NavigationManager navigationManager;

    public RepoErrorHandler(IMessageSvc msgSvc, NavigationManager navigationManager)
    {
        this.msgSvc = msgSvc;
        this.navigationManager = navigationManager;
    }

    public void Process(RepoServiceResultBase result, RepoErrorHandlerOptions options)
    {
        if (result.Success)
            return;
        switch (result.StatusCode)
        {
            case HttpStatusCode.Unauthorized:
                // forceLoad true makes the browser request the route from the server instead of
                // routing inside the app, so logout runs as a full page request.
                navigationManager.NavigateTo("/home/logout", true);
                break;
            case HttpStatusCode.Forbidden:
                var r = JsonHelper.Deserialize<SingleValueResponse<string>>(result.ErrorData);
                msgSvc.ShowWarning(r?.Value, "Access Denied");
                break;
            case HttpStatusCode.NotFound:
                // options may be null; only an explicit true suppresses the message, and then
                // nothing is shown at all.
                if (options?.SuppressNotFoundErrors == true)
                    return;
                var r1 = JsonHelper.Deserialize<SingleValueResponse<string>>(result.ErrorData);
                msgSvc.ShowError(r1?.Value, "Not Found");
                break;
            case HttpStatusCode.BadRequest:
                HandleBadRequest(result);
                break;
            case HttpStatusCode.Conflict:
                HandleConflict(result, options);
                break;
            default:
                // Falls back to "Server Error" when the error data does not deserialize or carries
                // no value.
                var r2 = JsonHelper.Deserialize<SingleValueResponse<string>>(result.ErrorData)?.Value ?? "Server Error";
                msgSvc.ShowError(r2, "Error");
                break;
        }        
    }

    private void HandleConflict(RepoServiceResultBase result, RepoErrorHandlerOptions opts)
    {  
        // The model is stored on the result before any message or throw, so even suppressed
        // conflicts expose it to the caller.
        var editConflictModel = JsonHelper.Deserialize<EditConflictModel>(result.ErrorData);        
        result.EditConflictModel = editConflictModel;
        // A null model gives a null subcode and lands in the default branch, which throws just as
        // an unknown subcode does.
        switch (editConflictModel?.SubCode)
        {
            case EditConflictSubCode.Concurrency:
                if (opts != null && opts.SuppressMessageForEditConflicts.Contains(editConflictModel.SubCode))
                    return;
                //Another user has changed the item
                msgSvc.ShowWarning(editConflictModel.Message + "  Refresh to see changes.", "Conflict");
                break;
            case EditConflictSubCode.InUse:
            case EditConflictSubCode.HasChildren:
                if (opts != null && opts.SuppressMessageForEditConflicts.Contains(editConflictModel.SubCode))
                    return;
                msgSvc.ShowWarning(editConflictModel.Message, "Conflict");
                break;
            default:
                throw new DravivelException($"Unexpected EditConflictSubCode: {editConflictModel?.SubCode}");
        }    
    }

    private void HandleBadRequest(RepoServiceResultBase result)
    {
        var errorsModel = JsonHelper.Deserialize<ErrorsModel>(result.ErrorData);
        result.ErrorsModel = errorsModel;
        string msg = "";
        // Messages are HTML-encoded because the list is later inserted as raw markup; with no
        // model the list is empty.
        errorsModel?.PropertyErrors.ForEach(m => msg += "<li>" + WebUtility.HtmlEncode(m.Message) + "</li>");
        errorsModel?.OtherErrors.ForEach(m => msg += "<li>" + WebUtility.HtmlEncode(m) + "</li>");
        RenderFragment message = (b) =>
        {
            b.AddMarkupContent(0, $"<ul>{msg}</ul>");
        };
        msgSvc.ShowWarning(message, "Validation");
    }
}
