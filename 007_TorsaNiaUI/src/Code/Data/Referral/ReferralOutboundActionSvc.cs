/*
 * Carries out user actions on outbound referrals: adding, viewing, copying, showing and printing
 * them. Each dialog action packs its inputs into a named-argument dictionary and opens
 * ReferralOutboundEditDlg in a medium modal, then returns the referral the dialog gives back, or
 * null. Adding can first let the user pick an encounter in the finder dialog and fetch it. Copying
 * first asks the referral repo for a copy while the processing indicator shows. Printing passes
 * the built-in referral report to the report service.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Report;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Report;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Pages.Referral;

namespace TorsaNia.UI.Code.Data.Referral
{
    public class ReferralOutboundActionSvc
    {
        private IDialogSvc dialogSvc;
        private IProcessingSvc processingSvc;
        private IReferralOutboundRepo refRepo;
        private IEncounterRepo encRepo;
        private IBuiltInReportSvc builtInReportSvc;
        private FinderDialogSvc finderDialogSvc;

        public ReferralOutboundActionSvc(IDialogSvc dlgSvc, IProcessingSvc procSvc, IReferralOutboundRepo refRepo, 
            IEncounterRepo encRepo, IBuiltInReportSvc builtInReportSvc,
            FinderDialogSvc finderDlgSvc)
        {
            dialogSvc = dlgSvc;
            processingSvc = procSvc;
            this.refRepo = refRepo;
            this.encRepo = encRepo;
            this.builtInReportSvc = builtInReportSvc;
            this.finderDialogSvc = finderDlgSvc;
        }

        /// <summary>
        /// Raised after AddReferral gets a referral back, and only when a handler is subscribed.
        /// With several handlers, each one runs, but only the last handler's task is awaited.
        /// </summary>
        public event Func<ReferralOutboundModel, Task>? ReferralAdded;

        public async Task<ReferralOutboundModel?> AddReferral(int patientId, 
            EncounterModel? encounter = null)
        {
            // This flag is set before the finder can supply an encounter. So an encounter picked
            // in the finder never sets UpdateEncounterNote; only one the caller passes does.
            bool updateEncounterNote = encounter != null;

            if(encounter == null)
            {
                // Only the first selected row is used. If the finder is cancelled or nothing is
                // selected, the method returns null without opening the editor.
                EncounterFinderViewModel? encFinderModel = (await finderDialogSvc
                    .ShowEncounterFinderDlg(patientId, true, true))?.FirstOrDefault();

                if (encFinderModel == null)
                    return null;

                // EncounterId must have a value. The fetch's Result is passed to the dialog
                // without checking whether the fetch succeeded.
                var encFetch = await encRepo.Get(encFinderModel.EncounterId!.Value);
                encounter = encFetch.Result;
            }

			var args = new Dictionary<string, object?>()
			{
				{ "PatientId", patientId },
                { "Encounter", encounter },
                { "UpdateEncounterNote", updateEncounterNote }
			};

			ReferralOutboundModel? res = await dialogSvc.ShowDlg<ReferralOutboundEditDlg,
				ReferralOutboundModel>("Outbound Referral Editor", args, ModalDlgSizes.Medium);

			// A null result means nothing was saved, so no event is raised.
			if(res != null && this.ReferralAdded != null)
			{
                await ReferralAdded(res);
			}

			return res;
		}

        /// <summary>
        /// Opens the editor on an existing referral id. No event is raised.
        /// </summary>
        public async Task<ReferralOutboundModel?> ViewReferral(int patientId, 
            int? refId, EncounterModel? encounter = null)
        {
            bool updateEncounterNote = encounter != null;

            var args = new Dictionary<string, object?>()
            {
                { "PatientId", patientId },
                { "ReferralId", refId },
                { "Encounter", encounter },
                { "UpdateEncounterNote", updateEncounterNote }
            };

            return await dialogSvc.ShowDlg<ReferralOutboundEditDlg
                , ReferralOutboundModel>("Outbound Referral Editor", 
                args, ModalDlgSizes.Medium);
        }

        public async Task<ReferralOutboundModel?> CopyReferral(int patientId, 
            int? refId, EncounterModel? encounter = null)
        {
            ReferralOutboundModel? copy = null;
            // The copy is assigned inside the callback that ShowAndInvoke runs. refId must have a
            // value, because Value on an empty int? throws InvalidOperationException.
            await processingSvc.ShowAndInvoke(async () =>
            {
                copy = (await refRepo.Copy(refId!.Value)).Result;
            });

            // When the repo returns no copy, no dialog is opened.
            if(copy == null)
            {
                return null;
            }

            bool updateEncounterNote = encounter != null;

            // The dialog gets both the source referral id and the copied model, marked by IsCopy.
            var args = new Dictionary<string, object?>()
            {
                { "PatientId", patientId },
                { "ReferralId", refId },
                { "Encounter", encounter },
                { "UpdateEncounterNote", updateEncounterNote },
                { "ReferralModel", copy },
                { "IsCopy", true }
            };
            return await dialogSvc.ShowDlg<ReferralOutboundEditDlg
                , ReferralOutboundModel>("Outbound Referral Editor",
                args, ModalDlgSizes.Medium);
        }

        /// <summary>
        /// Only the patient and referral ids are passed, with no encounter or note-update keys.
        /// </summary>
        public async Task<ReferralOutboundModel?> ShowImages(int patientId, int? refId)
        {
			var args = new Dictionary<string, object?>()
			{
				{ "PatientId", patientId },
                { "ReferralId", refId }
			};

			return await dialogSvc.ShowDlg<ReferralOutboundEditDlg,
				ReferralOutboundModel>("Outbound Referral Editor",
				args, ModalDlgSizes.Medium);
		}

        /// <summary>
        /// refId must have a value. The report bytes come from GetReferralOutReport and are shown
        /// under the file name temp.pdf.
        /// </summary>
        public async Task PrintReferral(int? refId)
        {
            await builtInReportSvc.ShowReport(r => r.GetReferralOutReport(refId!.Value),
                "temp.pdf", "Outbound Referral");
           
        }
    }
}
