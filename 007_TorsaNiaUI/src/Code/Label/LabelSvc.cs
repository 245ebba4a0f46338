/*
 * Fetches a label's content for an entity while the processing indicator shows, then opens it in
 * the image viewer dialog with a PDF file name taken from the label name.
 */
using TorsaNia.UI.Code.Data.Label;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Processing;

namespace TorsaNia.UI.Code.Label
{
    public class LabelSvc : ILabelSvc
    {
        IProcessingSvc processingSvc;
        IDialogSvc dialogSvc;
        ILabelRepo repo;

        public LabelSvc(IProcessingSvc processingSvc, IDialogSvc dialogSvc, ILabelRepo labelRepo)
        {
            this.processingSvc = processingSvc;
            this.dialogSvc = dialogSvc;
            this.repo = labelRepo;
        }

        public async Task ShowLabel(string labelName, int labelId, int entityId)
        {
            var image = await processingSvc.ShowAndInvoke(async () =>
            {
                var result = await repo.GetLabel(labelId, entityId);
                // A failed repo call yields null.
                return result.Success == false ? null : result.Result;
            });

            // Null or empty content ends here without opening any dialog.
            if (image == null || image.Length == 0) { return; }

            var fileName = $"{labelName}.pdf";
            await dialogSvc.ShowImageViewerDlg(image, fileName, labelName, "", true, labelName);
        }
    }
}
