/*
 * Binds the renewal behind a DradaRa renewal task to a newly created encounter, inside the
 * caller's transaction. It locks and refreshes the task and then the renewal, adding each to
 * trans.LockedObjects, and checks permission, completion and any existing binding before saving.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication.Dradara;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Medication.DradaRa
{
	public class DradaRaRenewalStartProcess
	{
		readonly IEntityFinder finder;

		public DradaRaRenewalStartProcess(IEntityFinder finder)
		{
			this.finder = finder;
		}

		/// <summary>
		/// Returns an error response for the first failing check, in this order: task missing or of
		/// the wrong type, task lock not acquired, no permission, task already completed, renewal
		/// missing, renewal lock not acquired, renewal already bound. On success the renewal gets
		/// the new status and encounter, is set as multistep at NotStarted, and is saved with
		/// trans.
		/// </summary>
		public DradaRaRenewalResponse EncounterCreated(TransBLL trans, int taskId, int encounterId, DravivelUserBLL currentUser, DradaraRenewalStatus status, string replaceNote)
		{
			var task = finder.SafeLoad<TaskBLL>(taskId);
			if (task == null || task.TaskType != TaskType.DradaRaRenewal)
			{
				return new DradaRaRenewalResponse(new NotFoundError("Task not found or not a DradaRa Renewal task."));
			}
			var taskLockResult = task.LockAndReport();
			if (!taskLockResult.AcquiredLock)
			{
				return new DradaRaRenewalResponse(new EditConflictLock(task, taskLockResult));
			}
			// The task is refreshed only after its lock is held, so the permission and status
			// checks below run on the refreshed task.
			task.Refresh(refreshIfHasChanges: false);
			trans.LockedObjects.Add(task);
			if (!task.UserCanProcess(currentUser))
			{
				return new DradaRaRenewalResponse(new ForbiddenError("User does not have permission to process this task."));
			}
			if (task.Status == TaskStatus.Completed)
			{
				return new DradaRaRenewalResponse(new ValidationErrors("Task is already completed."));
			}
			var renewal = finder.SafeLoad<DradaraRenewalBLL>(task.DradaraRenewalId.Value);
			if (renewal == null)
			{
				return new DradaRaRenewalResponse(new NotFoundError("DradaRa Renewal not found."));
			}
			var renewalLockResult = renewal.LockAndReport();
			if (!renewalLockResult.AcquiredLock)
			{
				return new DradaRaRenewalResponse(new EditConflictLock(renewal, renewalLockResult));
			}
			renewal.Refresh(refreshIfHasChanges: false);
			trans.LockedObjects.Add(renewal);
			// A renewal can be bound to only one encounter; it is refreshed once locked, so a
			// second call, even a concurrent one, sees the first binding and is rejected.
			if (renewal.EncounterId != null)
			{
				return new DradaRaRenewalResponse(new ValidationErrors("DradaRa Renewal is already associated with an Encounter."));
			}
			renewal.Status = status;
			renewal.Multistep = true;
			renewal.LastCompletedStep = DradaraRenewalStep.NotStarted;
			renewal.EncounterId = encounterId;
			// ReplaceNote is written only for StagedForReplace; any other status leaves the
			// existing note unchanged.
			if (status == DradaraRenewalStatus.StagedForReplace)
			{
				renewal.ReplaceNote = replaceNote;
			}
			renewal.Save(trans);

			return new DradaRaRenewalResponse();
		}
	}
}
