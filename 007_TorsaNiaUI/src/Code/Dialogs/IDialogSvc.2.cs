/*
 * Declares the app's modal dialog service, built on Blazored.Modal. It covers message and
 * confirmation dialogs, lookup and list pickers, memo and reason text entry, image viewers, and
 * generic dialogs that host any DialogComponentBase. Confirmation-style calls return DialogResult,
 * and the yes/no/cancel dialog returns the raw ModalResult. The pickers return the selected item
 * or items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Blazored.Modal.Services;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Dialogs;

public interface IDialogSvc
{
    /// <summary>
    /// heading defaults to "Confirm" even for this plain OK dialog, and size defaults to Small.
    /// </summary>
    Task ShowOkDlg(string message, string heading = "Confirm", bool isHtml = false, ModalDlgSizes size = ModalDlgSizes.Small);

    /// <summary>
    /// Returns Blazored's ModalResult rather than DialogResult, so callers inspect it directly. By
    /// default it asks about saving changes.
    /// </summary>
    Task<ModalResult> ShowYesNoCancelDlg(string message = "Would you like to save your changes?", string heading = "Confirm");
    /// <summary>
    /// objectName is optional and defaults to null.
    /// </summary>
    Task<DialogResult> DeleteObjectConfirmation(string objectTypeName, string objectName = null);
    /// <summary>
    /// labels defaults to ConfirmLabels.YesNo, and isHtml treats the message as HTML when true.
    /// </summary>
    Task<DialogResult> ShowConfirmation(string message, bool isHtml = false, ConfirmLabels labels = ConfirmLabels.YesNo, string heading = "Confirm");
    Task<List<LookupItemModel>> ShowLookupMultiSelectDlg(LookupName lookup, string heading);
    Task<LookupItemModel> ShowLookupSelectDlg(LookupName lookup, string heading);
    /// <summary>
    /// This overload takes already-resolved lookup values instead of a lookup name.
    /// </summary>
    Task<LookupItemModel> ShowLookupSelectDlg(LookupResult values, string heading);
    Task<LookupItemModel> ShowLookupListSelectDlg(LookupName lookup, string heading);
    /// <summary>
    /// T must derive from EntityModelBase, and the selection comes back typed as T.
    /// </summary>
    Task<T> ShowSimpleListSelectDlg<T>(LookupInfo lookupInfo, string heading)
        where T : EntityModelBase;
    /// <summary>
    /// Returns a nullable int rather than the chosen element.
    /// </summary>
    Task<int?> ShowListSelectDlg<T>(List<T> values, string heading);
    /// <summary>
    /// rows defaults to 4, and a null maxLength passes no length limit.
    /// </summary>
    Task<string> ShowMemoDlg(string heading, string inputText, int rows = 4, int? maxLength = null);
    Task<string> ShowReasonDlg(string heading, int maxLength, string text = null);
    /// <summary>
    /// The same viewer is offered for a base64 string or raw bytes. allowDock and dockTitle default
    /// to false and empty.
    /// </summary>
    Task ShowImageViewerDlg(string imageBase64, string fileName, string title, string desc = "", bool allowDock = false, string dockTitle = "");
    Task ShowImageViewerDlg(byte[] imageBytes, string fileName, string title, string desc = "", bool allowDock = false, string dockTitle = "");

    /// <summary>
    /// T must derive from DialogComponentBase. paramValues are passed as named parameters, and size
    /// defaults to Large.
    /// </summary>
    Task ShowDlg<T>(string heading, Dictionary<string, object> paramValues = null, 
        ModalDlgSizes size = ModalDlgSizes.Large) where T : DialogComponentBase;
    /// <summary>
    /// Same as above, but the dialog yields a typed result R.
    /// </summary>
    Task<R> ShowDlg<T, R>(string heading, Dictionary<string, object> paramValues = null, 
        ModalDlgSizes size = ModalDlgSizes.Large) where T : DialogComponentBase;
}
