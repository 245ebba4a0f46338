/*
 * Contract for opening the application's modal dialogs, letting callers such as the finder service
 * depend on it instead of on the Blazored-based implementation.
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
    /// Returns the raw modal result so callers can separate the three choices themselves.
    /// </summary>
    Task<ModalResult> ShowYesNoCancelDlg(string message = "Would you like to save your changes?",
        string heading = "Confirm");

    // ReSharper disable once InconsistentNaming
    Task ShowOkDlg(string message, string heading = "Confirm", bool isHtml = false,
        ModalDlgSizes size = ModalDlgSizes.Small);

    /// <summary>
    /// Any close that is not a cancel maps to Ok; objectName, when given, is quoted in the message.
    /// </summary>
    Task<DialogResult> DeleteObjectConfirmation(string objectTypeName, string? objectName = null);

    Task<DialogResult> ShowConfirmation(string message, bool isHtml = false,
        ConfirmLabels labels = ConfirmLabels.YesNo, string? heading = "Confirm");

    /// <summary>
    /// Show a Lookup Multi-select dialog.
    /// </summary>
    /// <param name="lookup"></param>
    /// <param name="heading"></param>
    /// <returns>A list of selected look up values or null.</returns>
    Task<List<LookupItemModel>?> ShowLookupMultiSelectDlg(LookupName lookup, string heading);

    /// <summary>
    /// The two overloads open the same dialog, passing either a lookup name or an already supplied
    /// LookupResult.
    /// </summary>
    Task<LookupItemModel?> ShowLookupSelectDlg(LookupName lookup, string heading);

    Task<LookupItemModel?> ShowLookupSelectDlg(LookupResult values, string heading);

    Task<LookupItemModel?> ShowLookupListSelectDlg(LookupName lookup, string heading);

    Task<T?> ShowSimpleListSelectDlg<T>(LookupInfo lookupInfo, string heading) where T : EntityModelBase;

    /// <summary>
    /// Returns the int the dialog hands back, or null on cancel.
    /// </summary>
    Task<int?> ShowListSelectDlg<T>(List<T> values, string heading);

    Task<string?> ShowMemoDlg(string heading, string inputText, int rows = 4, int? maxLength = null);

    Task<string?> ShowReasonDlg(string heading, int maxLength, string? text = null);

    Task ShowImageViewerDlg(byte[] imageBytes, string fileName, string title, string desc = "",
        bool allowDock = false, string dockTitle = "");

    Task ShowImageViewerDlg(string? imageBase64, string fileName, string title, string desc = "",
        bool allowDock = false, string dockTitle = "");

    /// <summary>
    /// Opens any DialogComponentBase with parameters keyed by its property names and returns its
    /// result as R, or default on cancel; the size defaults to Large.
    /// </summary>
    Task<R?> ShowDlg<T, R>(string heading, Dictionary<string, object>? paramValues = null,
        ModalDlgSizes size = ModalDlgSizes.Large) where T : DialogComponentBase;

    Task ShowDlg<T>(string heading, Dictionary<string, object>? paramValues = null,
        ModalDlgSizes size = ModalDlgSizes.Large) where T : DialogComponentBase;
}
