/*
 * Remembers which lab result, and optionally which detail row, was copied, and later fetches that
 * result's HTML from the repo for pasting. Stage must run before GetHtml; until then labResultId
 * is 0 and IsStaged is false. Nothing clears the staged ids, so the same result can be pasted
 * again.
 */
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Messages;

namespace TorsaNia.UI.Code.Lab
{
    public class LabResultPasteSvc : ILabResultPasteSvc
    {
        readonly IMessageSvc messageSvc;
        readonly ILabResultRepo labResultRepo;
        
        private int labResultId { get; set; }
        private int? labResultDetailId { get; set; }

        public LabResultPasteSvc(IMessageSvc messageSvc, ILabResultRepo labResultRepo)
        {
            this.messageSvc = messageSvc;
            this.labResultRepo = labResultRepo;

            Console.WriteLine("LabResultPasteSvc created");
        }

        public void Stage(int labResultId, int? labResultDetailId = null)
        {
            this.labResultId = labResultId;
            this.labResultDetailId = labResultDetailId;
            messageSvc.ShowInfo("Lab Results Copied To Clipboard", "Info");
            Console.WriteLine(this.labResultId);
            Console.WriteLine(IsStaged);
        }

        public async Task<string?> GetHtml()
        {
            var response = await labResultRepo.GetResultsHtml(labResultId, labResultDetailId);
            // A failed response gives null.
            return response.Success ? response.Result.Value : null;
        }
        public bool IsStaged { get { return labResultId > 0; } }
    }
}
