/*
 * Exercises the encounter service's HandleTask, LockEncounter and NewEncounter against one Clinic
 * fixture, and each test builds a fresh encounter through clinic.NewEncounter. Sign wraps
 * HandleTask in its own transaction and commits only when the response carries no error, so a
 * refused call saves nothing. Lock calls LockEncounter with no transaction. Both helpers reread
 * the encounter's note just before the call, so the row version they pass is current unless a
 * caller hands in an older one. Each test checks the outcome by reloading the encounter, note or
 * task through clinic.Finder, not only by reading the response.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.ResponseError;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Signing and locking an encounter through 006's EncounterService, and the preconditions they rest on.</summary>
    public class EncounterSigningTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test method, so each test gets its
        /// own Clinic.
        /// </summary>
        private readonly Clinic clinic = new Clinic();

        /// <summary>
        /// Saves a new sign-off task for the encounter's patient, created by the clinic admin and
        /// already marked EncounterFinalized. The first test shows that HandleTask finalizes the
        /// encounter and completes a task built this way.
        /// </summary>
        private TaskBLL SignOffTask(EncounterBLL encounter)
        {
            var task = clinic.Factory.Create<TaskBLL>();
            task.TaskType = TaskType.Encounter;
            task.Status = TaskStatus.New;
            task.RequiresSignOff = true;
            task.SignOffType = SignOffType.SignOff;
            task.EncounterFinalized = true;
            task.EncounterId = encounter.EncounterId;
            task.PatientId = encounter.PatientId;
            task.CreatedByUserId = clinic.Admin.DravivelUserId;
            task.SystemGenerated = false;
            task.Description = "Sign off";
            task.Save();
            return task;
        }

        /// <summary>
        /// Calls HandleTask with the encounter's current note. A null rowVersion means the note's
        /// version as just read is sent. A non-null one lets a test send an older version. Commit
        /// runs only when there is no error, so on a refusal the using block disposes the
        /// transaction uncommitted.
        /// </summary>
        private EncounterResponse Sign(EncounterBLL encounter, TaskBLL task, string rowVersion)
        {
            using (TransBLL trans = clinic.Get<ITransFactory>().CreateTrans())
            {
                EncounterNoteBLL note = clinic.Note(encounter);
                EncounterResponse response = clinic.Get<IEncounterService>().HandleTask(trans,
                    new HandleTaskArg { Task = task, EncounterNoteId = note.EncounterNoteId, EncounterNoteRowVersion = rowVersion ?? note.RowVersion },
                    clinic.Admin);
                if (response.Error == null)
                    trans.Commit();
                return response;
            }
        }

        /// <summary>
        /// Locks or unlocks the encounter's note, sending the note's freshly read row version. The
        /// credential is checked as the admin's password: the wrong-password test gets "Invalid
        /// Password." back.
        /// </summary>
        private EncounterResponse Lock(EncounterBLL encounter, bool lockIt, string credential)
        {
            EncounterNoteBLL note = clinic.Note(encounter);
            return clinic.Get<IEncounterService>().LockEncounter(new LockEncounterArg
            {
                EncounterNoteId = note.EncounterNoteId,
                EncounterNoteRowVersion = note.RowVersion,
                Lock = lockIt,
                Credential = credential,
            }, clinic.Admin);
        }

        [Fact]
        public void HandleTask_WithAFinalizingSignOffTask_FinalizesTheEncounterSignsItsNoteAndCompletesTheTask()
        {
            EncounterBLL encounter = clinic.NewEncounter();
            TaskBLL task = SignOffTask(encounter);

            EncounterResponse response = Sign(encounter, task, null);

            Assert.Null(response.Error);
            Assert.True(clinic.Finder.Load<EncounterBLL>(encounter.EncounterId.Value).Finalized);
            // The signing text is written into the note body, so the reloaded note is searched for
            // it.
            Assert.Contains("Signed off and finalized by", clinic.Note(encounter).Note);
            Assert.Equal(TaskStatus.Complete, clinic.Finder.Load<TaskBLL>(task.TaskId.Value).Status);
        }

        [Fact]
        public void HandleTask_OnALockedEncounter_IsRefusedAndTheNoteStaysUnsigned()
        {
            EncounterBLL encounter = clinic.NewEncounter();
            // The lock must succeed first, or the refusal below would not show anything about
            // locking.
            Assert.Null(Lock(encounter, true, "TorsaNia1").Error);

            EncounterResponse response = Sign(encounter, SignOffTask(encounter), null);

            Assert.IsType<ValidationErrors>(response.Error);
            Assert.False(clinic.Finder.Load<EncounterBLL>(encounter.EncounterId.Value).Finalized);
            Assert.DoesNotContain("Signed off", clinic.Note(encounter).Note);
        }

        [Fact]
        public void HandleTask_WithANoteChangedSinceTheClientReadIt_IsAConcurrencyConflict()
        {
            EncounterBLL encounter = clinic.NewEncounter();
            // This version is read before the note is changed and saved below, so it no longer
            // matches the stored row when Sign sends it.
            string staleVersion = clinic.Note(encounter).RowVersion;
            EncounterNoteBLL note = clinic.Note(encounter);
            // Saving this change gives the note a newer version than staleVersion, and the test
            // relies on that to get a concurrency error.
            note.LastAddendumDate = DateTime.Now;
            note.Save();

            EncounterResponse response = Sign(encounter, SignOffTask(encounter), staleVersion);

            Assert.IsType<EditConflictConcurrency>(response.Error);
            Assert.False(clinic.Finder.Load<EncounterBLL>(encounter.EncounterId.Value).Finalized);
        }

        [Fact]
        public void HandleTask_WhileAnotherUserHoldsTheNote_IsALockConflict()
        {
            EncounterBLL encounter = clinic.NewEncounter();
            EncounterNoteBLL note = clinic.Note(encounter);
            // Saving a logical lock on the note's table and record id under another user name
            // makes the note held by someone other than the admin.
            var held = clinic.Factory.Create<LogicalLockBLL>();
            held.TableName = note.TableName;
            held.RecordId = note.EncounterNoteId;
            held.LockUser = "someone.else";
            held.LockDate = DateTime.Now;
            held.Save();
            // The finally block deletes the lock row even when an assertion throws, so the note is
            // not left held.
            try
            {
                EncounterResponse response = Sign(encounter, SignOffTask(encounter), null);

                Assert.IsType<EditConflictLock>(response.Error);
                Assert.False(clinic.Finder.Load<EncounterBLL>(encounter.EncounterId.Value).Finalized);
            }
            finally
            {
                held.Delete();
            }
        }

        [Fact]
        public void NewEncounter_InADivisionTheUserCannotReach_IsForbidden()
        {
            var patient = clinic.NewPatient();

            // The test expects DivisionId -1 to be a division the admin cannot reach, so the
            // service answers with ForbiddenError.
            EncounterResponse response = clinic.Get<IEncounterService>().NewEncounter(new Clinic.NewEncounterArg
            {
                PatientId = patient.PatientId,
                ChartTemplateId = 1,
                DivisionId = -1,
                EncounterType = EncounterType.Other,
                EncounterDate = DateTime.Now,
                Active = true,
            }, clinic.Admin);

            Assert.IsType<ForbiddenError>(response.Error);
            // A search on the patient's id that finds nothing confirms that the refusal saved no
            // encounter.
            Assert.Empty(clinic.Finder.Search<EncounterBLL>("", new Predicate("PATIENT_ID", Operator.Equal, patient.PatientId)));
        }

        [Fact]
        public void LockEncounter_WithTheUsersPassword_LocksIt()
        {
            EncounterBLL encounter = clinic.NewEncounter();

            EncounterResponse response = Lock(encounter, true, "TorsaNia1");

            Assert.Null(response.Error);
            Assert.True(clinic.Finder.Load<EncounterBLL>(encounter.EncounterId.Value).Locked);
        }

        [Fact]
        public void LockEncounter_WithAWrongPassword_IsRefusedAndLeavesItUnlocked()
        {
            EncounterBLL encounter = clinic.NewEncounter();

            EncounterResponse response = Lock(encounter, true, "Wrong123");

            // Exactly one validation message is expected, with this exact text, and the encounter
            // must still be unlocked.
            Assert.Equal("Invalid Password.", Assert.Single(Assert.IsType<ValidationErrors>(response.Error).Errors));
            Assert.False(clinic.Finder.Load<EncounterBLL>(encounter.EncounterId.Value).Locked);
        }

        [Fact]
        public void LockEncounter_ThatIsLockedAlready_IsRefused()
        {
            EncounterBLL encounter = clinic.NewEncounter();
            // The first lock succeeds, so the second call meets an encounter that is already
            // locked.
            Assert.Null(Lock(encounter, true, "TorsaNia1").Error);

            EncounterResponse response = Lock(encounter, true, "TorsaNia1");

            Assert.Equal("Encounter is already Locked.", Assert.Single(Assert.IsType<ValidationErrors>(response.Error).Errors));
        }
    }
}
