/*
 * Adds, edits, deletes, reorders and links an encounter's diagnoses, and lists the diagnoses
 * linked to a procedure, immunization, lab, radiology order or medication. Add, edit, delete and
 * reorder first run the precondition checker, which returns the encounter and its note. They then
 * change the encounter in memory and persist it through the base Save, releasing the note lock in
 * a finally block. Edit and delete also lock the single diagnosis being changed and release it in
 * the same finally. Linking checks only the encounter and commits the coding in its own
 * transaction, with no note lock.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.ResponseError;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Common.BLL.Encounter.Diagnosis
{
    public class DiagnosisService : EncounterCodeServiceBase, IDiagnosisService
    {
        /// <summary>
        /// Only AddDiagnoses uses this, to build a new diagnosis from the create arg.
        /// </summary>
        private readonly DiagnosisFactory diagFactory;
        /// <summary>
        /// Gate for every mutating call: it decides whether the user may change the encounter and
        /// supplies the encounter and note that are worked on.
        /// </summary>
        private readonly IEncounterPreconditionChecker preconditionChecker;


        /// <summary>
        /// The base gets a null for its third argument. The finder goes to the base and is reached
        /// later as this.finder.
        /// </summary>
        public DiagnosisService(IEntityFinder finder, ITransFactory transFactory, DiagnosisFactory diagFactory, ChartNoteUpdater chartNoteUpdater, IEncounterPreconditionChecker preconditionChecker)
            : base(transFactory, chartNoteUpdater, null, finder)
        {
            this.diagFactory = diagFactory;
            this.preconditionChecker = preconditionChecker;
        }


        public EncounterResponse AddDiagnoses(AddDiagArg arg, DravivelUserBLL currentUser)
        {
            // The early return on failure sits before the try, so no note lock is released for a
            // check that failed.
            var preconditionResult = this.preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true, FinalizeCheck.IfFinalizedCanAddend);
            if (!preconditionResult.Success)
            {
                return new EncounterResponse { Error = preconditionResult.ResponseError };
            }

            var encounterNote = preconditionResult.EncounterNote;
            var encounter = preconditionResult.Encounter;

            try
            {
                // The diagnostic code is loaded by id through the finder. The current user becomes
                // the coding user, and ActionGuid is passed through to the factory unchanged.
                var createArg = new DiagnosisCreateArg
                {
                    Certainty = arg.Certainty,
                    Specifiers = arg.Specifiers,
                    CodingUserId = currentUser.DravivelUserId,
                    Code = this.finder.Load<DiagnosticCodeBLL>(arg.DiagnosticCodeId.Value),
                    ActionGuid = arg.ActionGuid,
                };

                var diag = this.diagFactory.Create(createArg);
                encounter.AddDiagnosis(diag);

                // Save runs inside the try, so the finally releases the note lock whether Save
                // returns or throws.
                return this.Save(encounter, encounterNote, null, false, null, null);
            }
            finally
            {
                encounterNote?.ReleaseLock();
            }
        }


        public EncounterResponse EditDiagnoses(EditDiagArg arg, DravivelUserBLL currentUser)
        {
            var preconditionResult = this.preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true, FinalizeCheck.IfFinalizedCanAddend);
            if (!preconditionResult.Success)
            {
                return new EncounterResponse { Error = preconditionResult.ResponseError };
            }

            //encounter notes are locked in above service call
            var encounterNote = preconditionResult.EncounterNote;
            var encounter = preconditionResult.Encounter;

            DiagnosisBLL diag = null;
            try
            {
                // The id is searched across all of the encounter's diagnoses, not just the
                // billable ones.
                diag = encounter.AllDiagnoses.FirstOrDefault(d => d.DiagnosisId == arg.DiagnosisId);
                if (diag == null)
                {
                    return new EncounterResponse(new NotFoundError(typeof(DiagnosisBLL), arg.DiagnosisId.Value));
                }

                // The diagnosis is locked before the row version is compared, so no other writer
                // can change it between the comparison and the save.
                var lockResult = diag.LockAndReport();
                if (!lockResult.AcquiredLock)
                {
                    return new EncounterResponse(new EditConflictLock(diag, lockResult));
                }

                // Optimistic concurrency: the caller must send back the RowVersion it last read. A
                // null RowVersion in the arg fails against any stored non-null value.
                if (diag.RowVersion != arg.RowVersion)
                {
                    return new EncounterResponse(new EditConflictConcurrency(diag));
                }

                // Both values are copied as given, so a null in the arg clears the stored
                // certainty or specifiers. No other field of the diagnosis changes.
                diag.Certainty = arg.Certainty;
                diag.Specifiers = arg.Specifiers;

                return this.Save(encounter, encounterNote, null, false, null, null);
            }
            finally
            {
                encounterNote?.ReleaseLock();
                // The diagnosis lock is released after the note lock. It runs even on the
                // not-found path, where diag is still null.
                diag?.ReleaseLock();
            }
        }


        public EncounterResponse DeleteDiagnoses(DeleteDiagArg arg, DravivelUserBLL currentUser)
        {
            var preconditionResult = this.preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true, FinalizeCheck.IfFinalizedCanAddend);
            if (!preconditionResult.Success)
            {
                return new EncounterResponse { Error = preconditionResult.ResponseError };
            }

            //encounter notes are locked in above service call
            var encounterNote = preconditionResult.EncounterNote;
            var encounter = preconditionResult.Encounter;

            DiagnosisBLL diag = null;
            try
            {
                diag = encounter.AllDiagnoses.FirstOrDefault(d => d.DiagnosisId == arg.DiagnosisId);
                if (diag == null)
                {
                    return new EncounterResponse(new NotFoundError(typeof(DiagnosisBLL), arg.DiagnosisId.Value));
                }

                // Delete locks the diagnosis like edit does, but it compares no row version, so
                // any current row is removed.
                var lockResult = diag.LockAndReport();
                if (!lockResult.AcquiredLock)
                {
                    return new EncounterResponse(new EditConflictLock(diag, lockResult));
                }

                encounter.RemoveDiagnosis(diag);

                return this.Save(encounter, encounterNote, null, false, null, null);
            }
            finally
            {
                encounterNote?.ReleaseLock();
                diag?.ReleaseLock();
            }
        }


        /// <summary>
        /// Nothing is locked or saved here; the method only reads. For example, a procedure linked
        /// to diagnoses 5 and 9 yields [5, 9].
        /// </summary>
        public IList<int> GetLinkedDiags(int clinicalCodeId, ClinicalCodeType codeType)
        {
            IList<int> diagIds;

            switch (codeType)
            {
                case ClinicalCodeType.Procedure:
                    {
                        // SafeLoad may give null for an unknown id. The ?. then leaves diagIds
                        // null, which the return turns into an empty list.
                        var proc = this.finder.SafeLoad<ProcedureBLL>(clinicalCodeId);
                        diagIds = proc?.AllProcedureDiagnoses.Select(p => p.DiagnosisId.Value).ToList();
                        break;
                    }
                case ClinicalCodeType.Immunization:
                    {
                        var imm = this.finder.SafeLoad<ImmunizationBLL>(clinicalCodeId);
                        diagIds = imm?.AllImmunizationDiagnoses.Select(p => p.DiagnosisId.Value).ToList();
                        break;
                    }
                case ClinicalCodeType.Lab:
                    {
                        var lab = this.finder.SafeLoad<LabBLL>(clinicalCodeId);
                        diagIds = lab?.AllLabDiagnoses.Select(p => p.DiagnosisId.Value).ToList();
                        break;
                    }
                case ClinicalCodeType.Radiology:
                    {
                        var rad = this.finder.SafeLoad<RadiologyBLL>(clinicalCodeId);
                        diagIds = rad?.AllRadiologyDiagnoses.Select(p => p.DiagnosisId.Value).ToList();
                        break;
                    }
                case ClinicalCodeType.Medication:
                    {
                        var med = this.finder.SafeLoad<MedicationBLL>(clinicalCodeId);
                        diagIds = med?.AllMedicationDiagnoses.Select(p => p.DiagnosisId.Value).ToList();
                        break;
                    }
                default:
                    // Only these five code types are supported; any other value throws instead of
                    // returning an empty list.
                    throw new DravivelException($"Unexpected Code Type: {codeType}.");
            }

            // A missing entity yields an empty list rather than null, so callers can always
            // enumerate the result.
            return diagIds ?? new List<int>();
        }


        public EncounterResponse LinkDiagnosis(LinkDiagArg arg, DravivelUserBLL currentUser)
        {
            // This checks only the encounter, not a note, so no note lock is taken and no finally
            // is needed.
            var preconditionResult = this.preconditionChecker.CheckEncounter(arg.EncounterId.Value, currentUser.DravivelUserId.Value, null);
            if (!preconditionResult.Success)
            {
                return new EncounterResponse(preconditionResult.ResponseError);
            }

            var encounter = preconditionResult.Encounter;

            // The code is looked up inside this encounter, so a code id from another encounter is
            // reported as not found.
            var code = encounter.GetCode(arg.ClinicalCodeId.Value, arg.CodeType.Value);
            if (code == null)
            {
                return new EncounterResponse(new NotFoundError($"Could not find code of type: {arg.CodeType} with Id: {arg.ClinicalCodeId}."));
            }

            var diag = encounter.AllDiagnoses.FirstOrDefault(d => d.DiagnosisId == arg.DiagnosisId);
            if (diag == null)
            {
                return new EncounterResponse(new NotFoundError(typeof(DiagnosisBLL), arg.DiagnosisId.Value));
            }

            // Add true links the diagnosis to the code; the default false unlinks it.
            if (arg.Add)
            {
                code.AddDiagnosis(diag);
            }
            else
            {
                code.RemoveDiagnosis(diag);
            }

            // SaveCoding runs in a transaction of its own. If it throws, the using block disposes
            // the transaction without Commit.
            using (var trans = this.transFactory.CreateTrans())
            {
                encounter.SaveCoding(trans);
                trans.Commit();
            }

            // Success is signalled by a response whose Error is left unset.
            return new EncounterResponse();
        }


        public EncounterResponse ReorderDiagnoses(ReorderDiagsArg arg, DravivelUserBLL currentUser)
        {
            var preconditionResult = this.preconditionChecker.Check(arg, currentUser.DravivelUserId.Value, true, FinalizeCheck.IfFinalizedCanAddend);
            if (!preconditionResult.Success)
            {
                return new EncounterResponse { Error = preconditionResult.ResponseError };
            }

            //encounter notes are locked in above service call
            var encounterNote = preconditionResult.EncounterNote;
            var encounter = preconditionResult.Encounter;

            try
            {
                //confirm count of user-orderable codes is expected and equals the count of the diag arg
                if (encounter.AllBillableDiagnoses.Count != arg.Diagnoses.Count)
                {
                    var msg = $"Expecting {arg.Diagnoses.Count} but found {encounter.AllBillableDiagnoses.Count}.";
                    return new EncounterResponse { Error = new ValidationErrors(msg) };
                }

                //make sure the diagnosis ids match before assigning a new EncounterSeq
                foreach (var d in arg.Diagnoses)
                {
                    //can't filter on non-user-orderable codes here, since the calling code would already have to filter
                    var diag = encounter.AllDiagnoses.FirstOrDefault(a => a.DiagnosisId == d.DiagnosisId);
                    if (diag == null)
                    {
                        return new EncounterResponse { Error = new NotFoundError(typeof(DiagnosisBLL), d.DiagnosisId.Value) };
                    }

                    // Sequences are set one by one as each id is found. If a later id is missing,
                    // the method returns before Save, so the earlier in-memory changes are not
                    // persisted by this call. Duplicate ids in the arg pass the count check, and
                    // the later EncounterSeq wins.
                    diag.EncounterSeq = d.EncounterSeq;
                }

                return this.Save(encounter, encounterNote, null, false, null, null);
            }
            finally
            {
                encounterNote?.ReleaseLock();
            }
        }
    }


    /// <summary>
    /// Request for LinkDiagnosis. CodeType picks which kind of clinical code ClinicalCodeId refers
    /// to.
    /// </summary>
    public class LinkDiagArg : BaseSimple
    {
        [PropertyDescription(Label = "Encounter Id", Required = true)]
        public int? EncounterId { get; set; }

        [PropertyDescription(Label = "Diagnosis Id", Required = true)]
        public int? DiagnosisId { get; set; }

        [PropertyDescription(Label = "Clinical Code Id", Required = true)]
        public int? ClinicalCodeId { get; set; }

        [PropertyDescription(Label = "Code Type", Required = true)]
        public ClinicalCodeType? CodeType { get; set; }

        /// <summary>
        /// Not marked required, so an omitted value stays false and the call unlinks.
        /// </summary>
        [PropertyDescription(Label = "Add")]
        public bool Add { get; set; }
    }


    public class LinkDiagResult
    {
        public bool Success { get; set; }

        public string NotFoundMessage { get; set; }
    }


    /// <summary>
    /// Request for EditDiagnoses. Only Certainty and Specifiers are applied to the diagnosis.
    /// </summary>
    public class EditDiagArg : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Diagnosis Id", Required = true)]
        public int? DiagnosisId { get; set; }

        /// <summary>
        /// Compared for equality with the stored diagnosis RowVersion. Any mismatch returns an edit
        /// conflict.
        /// </summary>
        [PropertyDescription(Label = "RowVersion")]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Certainty")]
        public DiagnosisCertainty? Certainty { get; set; }

        [PropertyDescription(Label = "Specifiers")]
        public string Specifiers { get; set; }
    }


    /// <summary>
    /// Request for AddDiagnoses. DiagnosticCodeId selects the code loaded through the finder, and
    /// the remaining fields go into the create arg.
    /// </summary>
    public class AddDiagArg : BaseSimple, IEncounterServiceArgs, IValidation
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Diagnostic Code Id", Required = true)]
        public int? DiagnosticCodeId { get; set; }

        [PropertyDescription(Label = "Certainty")]
        public DiagnosisCertainty? Certainty { get; set; }

        [PropertyDescription(Label = "Specifiers")]
        public string Specifiers { get; set; }

        /// <summary>
        /// Passed unchanged to the diagnosis factory as part of the create arg.
        /// </summary>
        [PropertyDescription(Label = "Action Guid")]
        public string ActionGuid { get; set; }
    }
}
