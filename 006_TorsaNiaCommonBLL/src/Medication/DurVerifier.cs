/*
 * Checks that the DUR review a user confirmed still matches the current one and, when that review
 * needs confirmation, requires an override reason and writes an audit record of it.
 * RunVerifyAndAudit builds the current review from the medication through the runner and passes
 * its text and confirmation flag to VerifyAndAudit. An empty error list means the caller may go
 * on. The audit record is saved in the caller's transaction and is not committed here.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.AuditTrail;
using TorsaNia.Common.BLL.FDB;
using System.Collections.Generic;

namespace TorsaNia.Common.BLL.Medication
{
    public class DURVerifier
    {
        private readonly IEntityFactory entityFactory;
        private readonly DURRunner durRunner;

        public DURVerifier(IEntityFactory entityFactory, DURRunner durRunner)
        {
            this.entityFactory = entityFactory;
            this.durRunner = durRunner;
        }


        /// <summary>
        /// Adds audit to save in the the transaction
        /// </summary>
        public List<string> RunVerifyAndAudit(TransBLL trans, SelveMex.Common.BLL.Medication.MedicationBLL med, int encounterId, string verifiedDUR,
            string overrideReason)
        {
            var result = durRunner.GetDURResultsFromMedication(med);
            return this.VerifyAndAudit(trans, verifiedDUR, result.Review.ToString(), result.Review.RequiresConfirmation,
                overrideReason, encounterId);
        }

        public List<string> VerifyAndAudit(TransBLL trans, string verifiedDUR, 
            string currentDUR, bool durRequiresConfirmation,
            string overrideReason, int encounterId)
        {
            var errors = new List<string>();

            // Null and empty compare equal here: a null verifiedDUR against an empty currentDUR
            // gives no error.
            if ((currentDUR ?? "") != (verifiedDUR ?? ""))
            {
                errors.Add("DUR is out of date.  Please refresh and try again.");
                return errors;
            }

            // With no confirmation needed, no reason is asked for and no audit record is written.
            if (!durRequiresConfirmation)
            {
                return errors;
            }

            if (string.IsNullOrEmpty(overrideReason))
            {
                errors.Add("You must enter a DUR Override Reason.");
                return errors;
            }

            var auditRecord = entityFactory.Create<AppAuditBLL>();
            auditRecord.EncounterId = encounterId;
            auditRecord.AppAuditEvent = AppAuditEvent.DURConflict;
        
            //Documenting the DUR contents.
            auditRecord.AdditionalInfo = auditRecord.AdditionalInfo + "DUR Contents:" + System.Environment.NewLine + verifiedDUR;
            // The reason is appended after the DUR contents, each under its own heading line, onto
            // whatever AdditionalInfo already held.
            auditRecord.AdditionalInfo = auditRecord.AdditionalInfo + System.Environment.NewLine + "Reason:" + System.Environment.NewLine + overrideReason;

            auditRecord.Save(trans);

            return errors;
        }
    }
}
