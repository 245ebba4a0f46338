/*
 * Wraps the Blazored modal service so pages can open each application dialog with one awaited
 * call. Each method builds a ModalParameters set keyed by the dialog component's property names,
 * takes a fresh options object from CreateDefaultOptions and sets its size class, then awaits the
 * modal reference's Result, which completes when the dialog closes. A cancel is mapped to null,
 * default or DialogResult.Cancel; otherwise the dialog's Data is cast to the type the caller
 * expects. The mobile detection service only affects the width of the reason dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Blazored.Modal;
using Blazored.Modal.Services;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Dialogs;

public class DialogSvc : IDialogSvc
{
    private IModalService modalService;
    private MobileDeviceDetectionSvc mobileDeviceDetectionSvc;

    public DialogSvc(IModalService modalService, MobileDeviceDetectionSvc mobileDeviceDetectionSvc)
    {
        this.modalService = modalService;
        this.mobileDeviceDetectionSvc = mobileDeviceDetectionSvc;
    }

    /// <summary>
    /// Returns the raw ModalResult instead of a DialogResult, leaving it to the caller to read
    /// Cancelled and Data and tell the three choices apart.
    /// </summary>
    public async Task<ModalResult> ShowYesNoCancelDlg(string message = "Would you like to save your changes?",
        string heading = "Confirm")
    {
        var parameters = new ModalParameters();
        parameters.Add(nameof(YesNoCancelDlg.Message), message);

        var options = CreateDefaultOptions();
        options.Class = ModalClasses.SizeToClass(ModalDlgSizes.Small);

        var result = await modalService.Show<YesNoCancelDlg>(heading, parameters, options).Result;

        return result;
    }

    public async Task ShowOkDlg(string message, string heading = "Confirm", bool isHtml = false,
        ModalDlgSizes size = ModalDlgSizes.Small)
    {
        var parameters = new ModalParameters();
        parameters.Add(nameof(OkDlg.ModalMessage), message);
        // This key is a literal rather than nameof, so renaming the dialog's property will not be
        // caught at compile time.
        parameters.Add("IsHtml", isHtml);

        var options = CreateDefaultOptions();
        options.Class = ModalClasses.SizeToClass(size);

        await modalService.Show<OkDlg>(heading, parameters, options).Result;
    }

    public async Task<DialogResult> DeleteObjectConfirmation(string objectTypeName, string? objectName = null)
    {
        // With objectTypeName "note" and no objectName the text reads "Are you sure you want to
        // delete this note?"; with objectName "Draft" the name is quoted after the type.
        var confirmMessage = string.IsNullOrEmpty(objectName)
            ? $"Are you sure you want to delete this {objectTypeName}?"
            : $"Are you sure you want to delete the {objectTypeName}  '{objectName}'?";

        var parameters = new ModalParameters();
        parameters.Add(nameof(Confirm.ModalMessage), confirmMessage);
        ModalOptions options = CreateDefaultOptions();

        var result = await modalService.Show<Confirm>("Confirm Delete", parameters, options).Result;

        // Any close that is not a cancel counts as Ok, whatever Data the dialog returned.
        return result.Cancelled ? DialogResult.Cancel : DialogResult.Ok;
    }

    public async Task<DialogResult> ShowConfirmation(string message, bool isHtml = false,
        ConfirmLabels labels = ConfirmLabels.YesNo, string? heading = "Confirm")
    {
        var parameters = new ModalParameters();
        parameters.Add(nameof(Confirm.ModalMessage), message);
        parameters.Add(nameof(Confirm.IsHtml), isHtml);
        parameters.Add(nameof(Confirm.ConfirmLabels), labels);

        var options = CreateDefaultOptions();

        // An explicit null heading falls back to "Confirm", the same as the default.
        var result = await modalService.Show<Confirm>(heading ?? "Confirm", parameters, options).Result;

        return result.Cancelled ? DialogResult.Cancel : DialogResult.Ok;
    }

    /// <summary>
    /// Show a Lookup Multi-select dialog.
    /// </summary>
    /// <param name="lookup"></param>
    /// <param name="heading"></param>
    /// <returns>A list of selected look up values or null.</returns>
    public async Task<List<LookupItemModel>?> ShowLookupMultiSelectDlg(LookupName lookup, string heading)
    {
        var parameters = new ModalParameters();
        parameters.Add(nameof(LookupSelectDlg.Lookup), lookup);
        parameters.Add(nameof(LookupSelectDlg.AllowMultiSelect), true);

        var options = CreateDefaultOptions();

        var result = await modalService.Show<LookupSelectDlg>(heading, parameters, options).Result;


        // The as-cast yields null when Data is not a List of LookupItemModel, so a null result
        // means either a cancel or unexpected data.
        return result.Cancelled ? null : result.Data as List<LookupItemModel>;
    }

    public Task<LookupItemModel?> ShowLookupSelectDlg(LookupName lookup, string heading)
    {
        return InternalShowLookupSelectDlg(lookup, values: null, heading);
    }

    public Task<LookupItemModel?> ShowLookupSelectDlg(LookupResult values, string heading)
    {
        return InternalShowLookupSelectDlg(null, values, heading);
    }

    /// <summary>
    /// Adds only the arguments actually supplied, so through the public overloads the dialog gets
    /// either Lookup or Values, never both.
    /// </summary>
    private async Task<LookupItemModel?> InternalShowLookupSelectDlg(LookupName? lookup, LookupResult? values,
        string heading)
    {
        var parameters = new ModalParameters();
        if (lookup.HasValue)
        {
            parameters.Add(nameof(LookupSelectDlg.Lookup), lookup);
        }

        if (values != null)
        {
            parameters.Add(nameof(LookupSelectDlg.Values), values);
        }

        var options = CreateDefaultOptions();

        var result = await modalService.Show<LookupSelectDlg>(heading, parameters, options).Result;


        return result.Cancelled ? null : result.Data as LookupItemModel;
    }

    public async Task<LookupItemModel?> ShowLookupListSelectDlg(LookupName lookup, string heading)
    {
        var parameters = new ModalParameters();
        parameters.Add(nameof(LookupListSelectDlg.LookupName), lookup);


        var options = CreateDefaultOptions();
        options.Class = ModalClasses.SizeToClass(ModalDlgSizes.Small);

        var result = await modalService.Show<LookupListSelectDlg>(heading, parameters, options).Result;

        return result.Cancelled ? null : result.Data as LookupItemModel;
    }

    /// <summary>
    /// A T is returned only when Data is a T; a cancel or any other value gives null.
    /// </summary>
    public async Task<T?> ShowSimpleListSelectDlg<T>(LookupInfo lookupInfo, string heading)
        where T : EntityModelBase
    {
        var parameters = new ModalParameters();
        parameters.Add(nameof(LookupSimpleListDlg<T>.LookupInfo), lookupInfo);

        var options = CreateDefaultOptions();
        options.Class = ModalClasses.SizeToClass(ModalDlgSizes.Medium);

        var result = await modalService.Show<LookupSimpleListDlg<T>>(heading, parameters, options).Result;

        return result.Cancelled ? null : result.Data as T;
    }

    public async Task<int?> ShowListSelectDlg<T>(List<T> values, string heading)
    {
        var parameters = new ModalParameters();
        parameters.Add(nameof(ListSelectDlg<T>.Values), values);

        var options = CreateDefaultOptions();

        var result = await modalService.Show<ListSelectDlg<T>>(heading, parameters, options).Result;

        // This is a direct unboxing cast: null Data gives null, but non-int Data throws
        // InvalidCastException instead of returning null.
        return result.Cancelled ? null : (int?)result.Data;
    }

    public async Task<string?> ShowMemoDlg(string heading, string inputText, int rows = 4, int? maxLength = null)
    {
        var parameters = new ModalParameters();
        // Text and Rows use literal keys; MaxLength is passed only when given, so otherwise the
        // dialog keeps its own value.
        parameters.Add("Text", inputText);
        parameters.Add("Rows", rows);
        if (maxLength is not null)
        {
            parameters.Add(nameof(MemoDlg.MaxLength), maxLength.Value);
        }


        var options = CreateDefaultOptions();

        var result = await modalService.Show<MemoDlg>(heading, parameters, options).Result;

        return result.Cancelled ? null : (string?)result.Data;
    }

    public async Task<string?> ShowReasonDlg(string heading, int maxLength, string? text = null)
    {
        var parameters = new ModalParameters();
        parameters.Add(nameof(TextInputDlg.IsPassword), false);

        // On mobile no Width is passed and the dialog's own width applies; elsewhere the input is
        // fixed at 500px.
        if (!mobileDeviceDetectionSvc.IsMobile)
        {
            parameters.Add(nameof(TextInputDlg.Width), "500px");
        }

        parameters.Add(nameof(TextInputDlg.MaxLength), maxLength);
        parameters.Add(nameof(TextInputDlg.InputCaption), "Reason");
        parameters.Add(nameof(TextInputDlg.Text), text);

        var options = CreateDefaultOptions();
        options.Class = ModalClasses.SizeToClass(ModalDlgSizes.Small);

        var result = await modalService.Show<TextInputDlg>(heading, parameters, options).Result;

        return result.Cancelled ? null : (string?)result.Data;
    }

    public async Task ShowImageViewerDlg(byte[] imageBytes, string fileName, string title, string desc = "",
        bool allowDock = false, string dockTitle = "")
    {
        // For "scan.png" the extension is ".png", which picks the MIME type; a name like "scan"
        // yields an empty extension and the method throws before any dialog opens.
        var extension = Path.GetExtension(fileName);
        if (string.IsNullOrWhiteSpace(extension))
        {
            throw new ArgumentException("File name does not contain a valid file extension");
        }

        var parameters = new ModalParameters();
        parameters.Add(nameof(ImageViewerDlg.Description), desc);
        parameters.Add(nameof(ImageViewerDlg.MimeType), ImageHelper.GetMimeType(extension));
        parameters.Add(nameof(ImageViewerDlg.FileName), fileName);
        parameters.Add(nameof(ImageViewerDlg.ImageBytes), imageBytes);
        parameters.Add(nameof(ImageViewerDlg.AllowDock), allowDock);
        parameters.Add(nameof(ImageViewerDlg.DockTitle), dockTitle);

        var options = CreateDefaultOptions();
        // Uses the large CSS class directly instead of taking a size argument.
        options.Class = ModalClasses.LargeCss;

        await modalService.Show<ImageViewerDlg>(title, parameters, options).Result;
    }

    public Task ShowImageViewerDlg(string? imageBase64, string fileName, string title, string desc = "",
        bool allowDock = false, string dockTitle = "")
    {
        // Null or empty text becomes an empty byte array; text that is not valid Base64 makes
        // Convert.FromBase64String throw FormatException. The file-name check then runs in the
        // byte-array overload.
        var imageBytes = string.IsNullOrEmpty(imageBase64) ? Array.Empty<byte>() : Convert.FromBase64String(imageBase64);

        return ShowImageViewerDlg(imageBytes, fileName, title, desc, allowDock, dockTitle);
    }

    /// <summary>
    /// General entry point for custom dialogs: opens component T anchored bottom-right and returns
    /// its Data cast to R, or default(R) on cancel.
    /// </summary>
    public async Task<R?> ShowDlg<T, R>(string heading, Dictionary<string, object>? paramValues = null,
        ModalDlgSizes size = ModalDlgSizes.Large) where T : DialogComponentBase
    {
        var options = CreateDefaultOptions();
        options.Class = ModalClasses.SizeToClass(size);
        options.Position = ModalPosition.BottomRight;
        options.PositionCustomClass = "custom-modal-position";

        ModalParameters? parms = null;

        // With no values the Show overload without parameters is used, so the dialog receives no
        // parameters at all.
        if (paramValues != null)
        {
            parms = new ModalParameters();
            paramValues.ForEach(k => { parms.Add(k.Key, k.Value); });
        }

        var result = parms is null
            ? await modalService.Show<T>(heading, options).Result
            : await modalService.Show<T>(heading, parms, options).Result;

        // This is a direct cast, so Data of a type other than R throws rather than yielding null
        // as the as-casts above do.
        return result.Cancelled ? default : (R?)result.Data;
    }

    public async Task ShowDlg<T>(string heading, Dictionary<string, object>? paramValues = null,
        ModalDlgSizes size = ModalDlgSizes.Large) where T : DialogComponentBase
    {
        // Passing object as R accepts whatever Data the dialog returns and discards it.
        await ShowDlg<T, object>(heading, paramValues, size);
    }

    /// <summary>
    /// Returns a new object on every call, so the Class and Position each method sets never carry
    /// over to another dialog; the built-in header and close button are hidden and the content
    /// scrolls.
    /// </summary>
    private ModalOptions CreateDefaultOptions()
    {
        return new ModalOptions
        {
            HideCloseButton = true, //We'll use our own close button
            ContentScrollable = true,
            FocusFirstElement = false,
            HideHeader = true
        };
    }
}
