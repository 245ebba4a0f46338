/*
 * Lets the user pick diagnostic codes in a finder and collect them into a list, which is returned
 * when the dialog is closed. Each code chosen in the DiagnosticCodeFinder goes to AddDiagAsync,
 * which skips codes already in the list and appends new ones with a sequence number. The list is
 * shown in a grid ordered by that number, and each row has a Remove link. The diagnoses list is
 * the only state shared by rendering, the add and remove handlers, and OkClicked. OkClicked closes
 * the dialog through the captured DialogChrome reference and passes the list as an Ok result.
 */
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding;
public class DiagnosticCodeMultiSelectDlg : Code.BaseComponent.DialogComponentBase
{
    /// <summary>
    /// Set by the reference capture when DialogChrome renders, so it stays null until the first
    /// render has completed.
    /// </summary>
    DialogChrome? dlgRef;

    /// <summary>
    /// The field is readonly but the list's contents change as codes are added and removed, and
    /// this same instance becomes the dialog result.
    /// </summary>
    private readonly List<DiagnosisModel> diagnoses = [];

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<DialogChrome>(0);
        __builder.AddAttribute(1, "Content", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenComponent<DiagnosticCodeFinder>(2);
            __builder2.AddComponentParameter(3, "ShowFolders", true);
            // Because the callback is created with this as receiver, Blazor re-renders this dialog
            // after each selection, so a newly added code shows up in the grid.
            __builder2.AddComponentParameter(4, "CodeSelected", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DiagnosticCodeModel>(this, AddDiagAsync));
            __builder2.CloseComponent();
            // The heading and grid render only when at least one diagnosis has been collected, so
            // an empty selection shows the finder alone.
            if (diagnoses.Any()) {
                __builder2.AddMarkupContent(5, "<h4>Ordered Diagnoses</h4>\r\n            ");
                __builder2.OpenElement(6, "div");
                __builder2.AddAttribute(7, "class", "table-responsive selection");
                __builder2.OpenComponent<DevExpress.Blazor.DxGrid>(8);
                // Rows are ordered by EncounterSeq, the value given when each diagnosis was added,
                // so the grid keeps the order in which codes were picked.
                __builder2.AddComponentParameter(9, "Data", diagnoses.OrderBy(d => d.EncounterSeq));
                __builder2.AddComponentParameter(10, "AllowSelectRowByClick", false);
                __builder2.AddComponentParameter(11, "CssClass", "mt-2");
                __builder2.AddComponentParameter(12, "AllowSort", false);
                __builder2.AddAttribute(13, "Columns", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(14);
                    __builder3.AddComponentParameter(15, "Caption", "");
                    __builder3.AddComponentParameter(16, "Width", "4em");
                    __builder3.AddAttribute(17, "CellDisplayTemplate", (Microsoft.AspNetCore.Components.RenderFragment<DevExpress.Blazor.GridDataColumnCellDisplayTemplateContext>)((context) => {
                        return (__builder4) => {
                            // The row's data item is cast back to DiagnosisModel and captured by
                            // this row's Remove callback, so each link removes its own row.
                            DiagnosisModel? diag = context.DataItem as DiagnosisModel;
                            __builder4.OpenElement(18, "div");
                            __builder4.AddAttribute(19, "class", "d-flex float-end justify-content-around");
                            __builder4.OpenComponent<PhsNavLink>(20);
                            __builder4.AddComponentParameter(21, "DoClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () => {
                                                                                                                                                                // Removes the row's object from the list; the
                                                                                                                                                                // callback's receiver is this dialog, so the grid
                                                                                                                                                                // re-renders without that row.
                                                                                                                                                                diagnoses.Remove(diag!);
                                                                                                                                                            }));
                            __builder4.AddAttribute(22, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                __builder5.AddContent(23, "Remove");
                            }));
                            __builder4.CloseComponent();
                            __builder4.CloseElement();
                        };
                    }));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(24, "\r\n                        ");
                    __builder3.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(25);
                    __builder3.AddComponentParameter(26, "MinWidth", 150);
                    __builder3.AddComponentParameter(27, "FieldName", "Description");
                    // The caption comes from the base-class helper for DiagnosisModel's
                    // Description property rather than from a fixed string.
                    __builder3.AddComponentParameter(28, "Caption", CaptionFor(typeof(DiagnosisModel), "Description"));
                    __builder3.AddComponentParameter(29, "Width", "65%");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(30, "\r\n                        ");
                    __builder3.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(31);
                    __builder3.AddComponentParameter(32, "MinWidth", 80);
                    __builder3.AddComponentParameter(33, "FieldName", "Code");
                    __builder3.AddComponentParameter(34, "Caption", "Code");
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(35, "\r\n                        ");
                    __builder3.OpenComponent<DevExpress.Blazor.DxGridDataColumn>(36);
                    __builder3.AddComponentParameter(37, "MinWidth", 80);
                    __builder3.AddComponentParameter(38, "FieldName", "DiagnosticCodeTypeText");
                    __builder3.AddComponentParameter(39, "Caption", "Type");
                    __builder3.AddComponentParameter(40, "Width", "fit-content");
                    __builder3.CloseComponent();
                }));
                __builder2.CloseComponent();
                __builder2.CloseElement();
            }
        }));
        __builder.AddAttribute(41, "Buttons", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenComponent<DevExpress.Blazor.DxButton>(42);
            __builder2.AddComponentParameter(43, "Text", "Close");
            __builder2.AddComponentParameter(44, "RenderStyle", DevExpress.Blazor.ButtonRenderStyle.Primary);
            __builder2.AddComponentParameter(45, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, OkClicked));
            __builder2.CloseComponent();
        }));
        // Stores the DialogChrome instance so OkClicked can close the dialog through it.
        __builder.AddComponentReferenceCapture(46, (__value) => {
            dlgRef = (DialogChrome)__value;
        });
        __builder.CloseComponent();
    }

    /// <summary>
    /// Runs synchronously when the finder reports a selected code.
    /// </summary>
    private void AddDiagAsync(DiagnosticCodeModel code)
    {
        // Duplicates are matched by DiagnosticCodeId, so choosing the same code twice leaves the
        // list unchanged.
        DiagnosisModel? diagnosis = diagnoses.Find(x => x.DiagnosticCodeId == code.DiagnosticCodeId);
        if (diagnosis != null) return;
        // EncounterSeq is the count before the add, so with two diagnoses already listed the new
        // one gets 2 and sorts last.
        DiagnosisModel newDiag = new(code) { EncounterSeq = diagnoses.Count };
        diagnoses.Add(newDiag);
    }

    private void OkClicked()
    {
        // Does nothing if dlgRef has not been captured; otherwise the caller receives this same
        // diagnoses list, in insertion order, as the dialog result.
        dlgRef?.Close(Blazored.Modal.Services.ModalResult.Ok<List<DiagnosisModel>>(diagnoses));
    }
}
