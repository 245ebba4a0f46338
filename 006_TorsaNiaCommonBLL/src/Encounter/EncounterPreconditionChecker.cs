/*
 * Gatekeeps encounter operations by running a fixed sequence of checks and returning the first
 * failure in an EncounterPreconditionsResult. The note-based checks lock and load the encounter
 * note, then pass the same result into CheckEncounter, which loads the encounter and tests access.
 * After that they apply the locked and finalized rules. The create and update checks add provider
 * and patient plan validation. If a check fails after the note lock is taken, the lock is released
 * before returning; on success the caller gets the result with the lock still held and must
 * release it.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.Validation;
using System.Linq;
using TorsaNia.Common.BLL.ResponseError;
using TorsaNia.Common.BLL.Util.Locking;
using _Encounter = SelveMex.Common.BLL.Encounter.EncounterBLL;
using _EncounterNote = SelveMex.Common.BLL.Encounter.EncounterNoteBLL;
using _ChartTemplate = SelveMex.Common.BLL.Encounter.Charting.ChartTemplateBLL;
using _Patient = SelveMex.Common.BLL.Patient.PatientBLL;
using _PatientPlan = SelveMex.Common.BLL.Patient.PatientPlanBLL;
using _DravivelUser = SelveMex.Common.BLL.User.DravivelUserBLL;

namespace TorsaNia.Common.BLL.Encounter
{
    public class EncounterPreconditionChecker : IEncounterPreconditionChecker
    {
        private readonly IEntityFinder finder;
        private readonly IAccessCheck accessCheck;
        private readonly ILockHelper lockHelper;
        /// <summary>
        /// Optional. When it is absent, the addendum preference counts as off, so the
        /// IfFinalizedCanAddend check rejects every finalized encounter.
        /// </summary>
        private readonly IPrefMgr prefMgr;

        public EncounterPreconditionChecker(
            IEntityFinder finder, IAccessCheck accessCheck, ILockHelper lockHelper, IPrefMgr prefMgr = null)
        {
            this.finder = finder;
            this.accessCheck = accessCheck;
            this.lockHelper = lockHelper;
            this.prefMgr = prefMgr;
        }

        /// <summary>
        /// Stops at the first failed rule. On success the loaded note stays locked in the result,
        /// together with the encounter. A checkFinalized value other than the two tested below
        /// skips the finalized rule.
        /// </summary>
        public EncounterPreconditionsResult Check(IEncounterServiceArgs args, int currentUserId, bool checkLocked = true,
            FinalizeCheck checkFinalized = FinalizeCheck.IfFinalizedCanAddend)
        {
            var res = new EncounterPreconditionsResult();
            try
            {
                if (!args.Validate()) return res.SetError(new ValidationErrors(args));

                // Loads with x lock
                var result = lockHelper.LockLoadAndVersionCheck<_EncounterNote>(args.EncounterNoteId.Value, args.EncounterNoteRowVersion);
                // The note's row version from the request is passed into the locked load, and any
                // error is returned before the encounter is loaded.
                if (result.HasError) return res.SetError(result.Error);
                res.EncounterNote = result.Entity;

                // CheckEncounter fills and returns the same result object, so EncounterNote stays
                // set for the finally block.
                res = CheckEncounter(res.EncounterNote.EncounterId.Value, currentUserId, res);
                if (!res.Success) return res;

                if (checkLocked)
                {
                    // Check that encounter is not locked
                    if (res.Encounter.Locked.GetValueOrDefault()) return res.SetError(new ForbiddenError("Encounter is locked."));
                }
                if (checkFinalized == FinalizeCheck.FinalizeOnly)
                {
                    // Check that encounter is not finalized
                    if (res.Encounter.Finalized.GetValueOrDefault()) return res.SetError(new ForbiddenError("Encounter is finalized."));
                }

                if (checkFinalized == FinalizeCheck.IfFinalizedCanAddend)
                {
                    // Check that encounter is not finalized
                    if (res.Encounter.Finalized.GetValueOrDefault())
                    {
                        // Example: with prefMgr null, prefMgr?.Clinical.AddAddendum is null and
                        // null != true holds, so the finalized encounter is rejected; only an
                        // explicit true lets it through.
                        if (prefMgr?.Clinical.AddAddendum != true) return res.SetError(new ForbiddenError("Encounter is finalized."));
                    }
                }

                return res;
            }
            finally
            {
                // EncounterNote is null when validation or the locked load failed, so the
                // null-conditional skips the release in those cases.
                if (!res.Success)
                {
                    res.EncounterNote?.ReleaseLock();
                }
            }
        }

        /// <summary>
        /// Loads the encounter without taking a lock and checks the user's restricted and division
        /// access against its patient and division. Pass an existing result to fill it, or null to
        /// start a fresh one.
        /// </summary>
        public EncounterPreconditionsResult CheckEncounter(int encounterId, int currentUserId, EncounterPreconditionsResult res = null)
        {
            res = res ?? new EncounterPreconditionsResult();
            // Load Encounter
            res.Encounter = finder.SafeLoad<_Encounter>(encounterId);
            if (res.Encounter == null) return res.SetError(new NotFoundError(typeof(_Encounter), encounterId));

            // Check access for encounter
            if (!accessCheck.RestrictedAndDivCheck(res.Encounter.PatientId.Value, currentUserId, res.Encounter.DivisionId.Value))
                return res.SetError(new ForbiddenError(res.Encounter, res.Encounter.EncounterId.Value));

            return res;
        }

        /// <summary>
        /// Takes no lock. Checks run in this order: validation, patient, chart template, access,
        /// providers, plan. A plan id that loads nothing yields a null PatientId, which never
        /// equals the required patient id, so it is reported as an invalid plan.
        /// </summary>
        public EncounterPreconditionsResult CheckNewEncounter(IAddEncounterArg arg, _DravivelUser currentUser)
        {
            var res = new EncounterPreconditionsResult();
            if (!arg.Validate()) return res.SetError(new ValidationErrors(arg));

            // Check Patient
            var patient = finder.SafeLoad<_Patient>(arg.PatientId.Value);
            if (patient == null) return res.SetError(new NotFoundError(typeof(_Patient), arg.PatientId.Value));
            res.Patient = patient;

            // Check Chart Template
            var chartTemplate = finder.SafeLoad<_ChartTemplate>(arg.ChartTemplateId.Value);
            if (chartTemplate == null) return res.SetError(new NotFoundError(typeof(_ChartTemplate), arg.ChartTemplateId.Value));
            res.ChartTemplate = chartTemplate;

            // Check access for Patient and Division
            if (!accessCheck.RestrictedAndDivCheck(arg.PatientId.Value, currentUser.DravivelUserId.Value, arg.DivisionId.Value))
                return res.SetError(new ForbiddenError(res.Patient, arg.PatientId.Value));

            // Check Providers
            if (!CheckProviders(res, arg, currentUser))
                return res;

            // Check patient plan
            if (arg.PatientPlanId.HasValue && finder.SafeLoad<_PatientPlan>(arg.PatientPlanId.Value)?.PatientId != arg.PatientId)
                return res.SetError(new ValidationErrors("Invalid Patient Plan"));

            return res;
        }

        /// <summary>
        /// Runs Check with the default locked and addendum rules, then validates providers and the
        /// plan. The plan must belong to the encounter's patient, not to the patient given in the
        /// request.
        /// </summary>
        public EncounterPreconditionsResult CheckUpdateEncounter(IUpdateEncounterArg arg, _DravivelUser currentUser)
        {
            var res = Check(arg, currentUser.DravivelUserId.Value);
            if (!res.Success) return res;

            // Check Providers
            if (!CheckProviders(res, arg, currentUser))
            {
                // These checks run after Check has returned with the note locked, outside its
                // finally block, so each failure path here must release the lock itself.
                res.EncounterNote?.ReleaseLock();
                return res;
            }

            // Check patient plan
            if (arg.PatientPlanId.HasValue && finder.SafeLoad<_PatientPlan>(arg.PatientPlanId.Value)?.PatientId != res.Encounter.PatientId)
            {
                res.EncounterNote?.ReleaseLock();
                return res.SetError(new ValidationErrors("Invalid Patient Plan"));
            }

            return res;
        }

        /// <summary>
        /// Works like Check, but the note is locked and loaded without a row version check.
        /// </summary>
        public EncounterPreconditionsResult CheckUpdateNote(
            IEncounterServiceArgs args, int currentUserId, NoteFinalizedCheck noteFinalizedCheck = NoteFinalizedCheck.NotLockedOrFinalized)
        {
            var res = new EncounterPreconditionsResult();
            try
            {
                if (!args.Validate()) return res.SetError(new ValidationErrors(args));

                // Loads with x lock
                var result = lockHelper.LockAndLoad<_EncounterNote>(args.EncounterNoteId.Value);
                if (result.HasError) return res.SetError(result.Error);
                res.EncounterNote = result.Entity;

                res = CheckEncounter(res.EncounterNote.EncounterId.Value, currentUserId, res);
                if (!res.Success) return res;

                // NotLockedOrFinalized rejects either state. IsFinalized instead requires a
                // finalized encounter. Any other value skips both rules.
                if (noteFinalizedCheck == NoteFinalizedCheck.NotLockedOrFinalized && res.Encounter.IsLockedOrFinalized)
                {
                    return res.SetError(new ForbiddenError("Encounter is locked or finalized."));
                }

                if (noteFinalizedCheck == NoteFinalizedCheck.IsFinalized)
                {
                    if (!res.Encounter.Finalized.GetValueOrDefault())
                    {
                        return res.SetError(new ForbiddenError("Encounter is not finalized."));
                    }
                }

                return res;
            }
            finally
            {
                if (!res.Success)
                {
                    res.EncounterNote?.ReleaseLock();
                }
            }
        }

        /// <summary>
        /// Writes the first failing error into res and returns false, so the caller can return res
        /// as it is. Each provider id that is given must match one of the user's accessible
        /// providers. Example: with an empty provider list, All is true for any id, so a ProviderId
        /// of 7 fails as Invalid Provider.
        /// </summary>
        public bool CheckProviders(EncounterPreconditionsResult res, IEncounterArgCommon arg, _DravivelUser currentUser)
        {
            var userProviders = currentUser.GetAllAccessibleProviders();

            if (arg.ProviderId.HasValue && userProviders.All(p => p.DravivelUserId != arg.ProviderId))
            {
                res.SetError(new ValidationErrors("Invalid Provider"));
                return false;
            }

            if (arg.ProviderOfRecordId.HasValue && userProviders.All(p => p.DravivelUserId != arg.ProviderOfRecordId))
            {
                res.SetError(new ValidationErrors("Invalid Provider of Record"));
                return false;
            }

            return true;
        }
    }
}
