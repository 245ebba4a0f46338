/*
 * Runs a medication script against the transaction, medication and encounter, then turns its
 * result into a MedSummaryResult. A script error is logged and shown to the caller as a fixed
 * support message. Logic errors are joined into HTML div elements. Otherwise the script payload
 * goes to the injected message builder, together with the encounter's patient and the current
 * user, to produce the summary text. Only a successful summary carries the payload.
 */
using System.Text;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Medication.Dradara;
using SelveMex.Common.BLL.User;
using Microsoft.Extensions.Logging;


namespace TorsaNia.Common.BLL.Encounter.Medication
{
	public class MedSummaryService
	{
        private readonly MedScriptRunner runner;
        private readonly ILogger<MedSummaryService> logger;
        private readonly MedicationSummaryMsgBuilder2017071 medicationSummaryMsgBuilder;

		public MedSummaryService(MedScriptRunner runner,
                                 ILogger<MedSummaryService> logger,
                                 MedicationSummaryMsgBuilder2017071 medicationSummaryMsgBuilder)
		{
			this.runner = runner;
			this.logger = logger;
            this.medicationSummaryMsgBuilder = medicationSummaryMsgBuilder;
		}

		public MedSummaryResult GenerateSummary(SelveMex.Common.BLL.TransBLL trans, MedicationBLL med, EncounterBLL encounter, DravivelUserBLL currentUser)
        {
            var msr = runner.Run(trans, med, encounter);
            // A script error takes precedence over any logic errors. The caller only sees the
            // generic message, while the error text and line go to the log.
            if (!string.IsNullOrEmpty(msr.ScriptError))
            {
                logger.LogError("Error executing python script.  Error: {error}  Line #: {line}", msr.ScriptError, msr.ErrorLine);
                return new MedSummaryResult { Error = "There was an error validating the medication.  Please contact support." };
            }

            // A count of zero means the script accepted the medication, so the summary is built.
            // Any logic error skips building entirely.
            if (msr.LogicErrors.Count <= 0)
            {
                return BuildSummary(msr, med, encounter.Patient, currentUser);
            }

            return BuildLogicError(msr);
        }

        private MedSummaryResult BuildSummary(SelveMex.Common.BLL.Interfaces.Transform.Med.MedScriptResult msr, MedicationBLL med, SelveMex.Common.BLL.Patient.PatientBLL patient, DravivelUserBLL currentUser)
        {
			var medSummary = medicationSummaryMsgBuilder.BuildMsg(msr.Payload, med, patient, currentUser);
			return new MedSummaryResult { MedSummary = medSummary, Payload = msr.Payload };
        }

        public MedSummaryResult BuildLogicError(SelveMex.Common.BLL.Interfaces.Transform.Med.MedScriptResult msr)
        {
            var builder = new StringBuilder();
            foreach (var error in msr.LogicErrors)
            {
                // Each error becomes its own div. For example, errors "A" and "B" give
                // "<div>A</div><div>B</div>", which becomes the result's Error with no summary.
                builder.Append("<div>" + error + "</div>");
            }

            return new MedSummaryResult { Error = builder.ToString() };
        }
    }
}
