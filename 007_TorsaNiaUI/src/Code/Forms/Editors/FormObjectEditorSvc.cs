/*
 * Opens the modal editor that fits a form element's type and waits for its outcome. Edit sets the
 * modal options. GetEditorRef passes the element and a CSS position string to the chosen editor
 * component. GetPos builds that string from the editor's width and its estimated height, which is
 * measured through JS interop, checked against the mouse position, the element's rectangle and the
 * window size. A dismissal, or data that isn't a FormObjectEditResult, becomes a Cancel result.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using TorsaNia.UI.Code.Forms.Commands;
using TorsaNia.Shared.Models.Forms;
using System;
using System.Threading.Tasks;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.JsInterop;

namespace TorsaNia.UI.Code.Forms.Editors
{
    public class FormObjectEditorSvc : IFormObjectEditorSvc
    {
        private readonly IModalService modalService;
        private readonly IJSUtil jSUtil;

        public FormObjectEditorSvc(IModalService modalService, IJSUtil jSUtil)
        {
            this.modalService = modalService;
            this.jSUtil = jSUtil;
        }

        public async Task<FormObjectEditResult> Edit(FormElementModel formObject, FormObjectCmdContextInfo contextInfo)
        {
            // Custom layout drops the library's default modal frame; no animation and no
            // auto-focus are set with it.
            ModalOptions options = new ModalOptions();
            options.UseCustomLayout = true;
            options.Animation = null;
            options.FocusFirstElement = false;

            // The inner await measures the position and opens the modal; the outer await waits
            // until the modal closes.
            ModalResult res = await (await GetEditorRef(formObject, contextInfo, options)).Result;

            // A dismissed modal and missing or foreign data both fall back to Cancel, so callers
            // get a non-null result.
            if (!res.Cancelled && (res.Data is FormObjectEditResult result))
            {
                return result;
            }

            return new FormObjectEditResult() { Result = EditResult.Cancel };
        }

        private async Task<IModalReference> GetEditorRef(FormElementModel formObject, FormObjectCmdContextInfo contextInfo, ModalOptions mo)
        {
            ModalParameters parms = new ModalParameters();
            parms.Add("FormObject", formObject);
            // The position is computed before the modal is shown, because GetPos awaits JS interop
            // for the height estimate.
            parms.Add("PositionStyles", await GetPos(formObject, contextInfo));

            // CheckBox, YesNoSelection and DropDownList share the single-selection editor; any
            // unlisted type throws. Keep these cases in step with the switch in GetPos.
            switch (formObject.FormObjectType)
            {
                case FormObjectType.CheckBox:
                case FormObjectType.YesNoSelection:
                case FormObjectType.DropDownList:
                    return modalService.Show<SingleSelectionEditor>("", parms, mo);
                case FormObjectType.MultiEntry:
                    return modalService.Show<MultiSelectionEditor>("", parms, mo);
                case FormObjectType.Text:
                    return modalService.Show<TextEditor>("", parms, mo);
                case FormObjectType.Numeric:
                    return modalService.Show<NumericEditor>("", parms, mo);
                case FormObjectType.DateTime:
                    return modalService.Show<DateTimeEditor>("", parms, mo);
                   
                default:
                    throw new DravivelException($"Unexpected Type: {formObject.FormObjectType}");
            }
        }

        private async Task<string> GetPos(FormElementModel formObject, FormObjectCmdContextInfo contextInfo)
        {
            int estimatedHeight, estimatedWidth;
            // Each editor gives a static width and an async height estimate; the cases must match
            // GetEditorRef's switch.
            switch (formObject.FormObjectType)
            {
                case FormObjectType.CheckBox:
                case FormObjectType.YesNoSelection:
                case FormObjectType.DropDownList:
                    estimatedHeight = await SingleSelectionEditor.GetEstimatedHeight(formObject, jSUtil);
                    estimatedWidth = SingleSelectionEditor.EstimatedWidth;
                    break;
                case FormObjectType.MultiEntry:
                    estimatedHeight = await MultiSelectionEditor.GetEstimatedHeight(formObject, jSUtil);
                    estimatedWidth = MultiSelectionEditor.EstimatedWidth;
                    break;
                case FormObjectType.Text :
                    estimatedHeight = await TextEditor.GetEstimatedHeight(formObject, jSUtil);
                    estimatedWidth = TextEditor.EstimatedWidth;
                    break;
                case FormObjectType.Numeric:
                    estimatedHeight = await NumericEditor.GetEstimatedHeight(formObject, jSUtil);
                    estimatedWidth = NumericEditor.EstimatedWidth; 
                    break;
                case FormObjectType.DateTime:
                    estimatedHeight = await DateTimeEditor.GetEstimatedHeight(formObject, jSUtil);
                    estimatedWidth = DateTimeEditor.EstimatedWidth;
                    break;
                default:
                    throw new DravivelException("Unexpected Editor Type");
            }

            // By default the editor's left edge sits at the mouse x.
            int xPos = contextInfo.MousePosition.X;
             
            if (contextInfo.ExceedsWindowWidth(estimatedWidth))
            {
                // Shifts the editor left so its right edge lands 10px inside the window. For
                // example, X 900, width 300 and inner width 1000 give a shift of 210, so xPos is
                // 690 and the right edge is at 990.
                xPos -= (contextInfo.MousePosition.X + estimatedWidth - contextInfo.WindowInfo.InnerWidth + 10);
            }

            // If the editor would end within 3px of the window bottom, it opens above the element,
            // anchored by its bottom edge. For example, element bottom 700, height 120 and window
            // height 800 give 823 >= 800; with the element top at 600 the style is bottom:200px.
            if (contextInfo.ElementRect.Bottom + estimatedHeight + 3 >= contextInfo.WindowInfo.InnerHeight)
            {
                return $"bottom:{contextInfo.WindowInfo.InnerHeight - contextInfo.ElementRect.Top}px;left:{xPos}px";
            }
            // Otherwise the editor's top sits on the element's bottom edge.
            return $"top:{contextInfo.ElementRect.Bottom}px;left:{xPos}px";
        }
    }
}
