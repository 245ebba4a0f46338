/*
 * Runs entities against the test database through an entity factory, finder and transaction
 * factory that share TestDb.ConnectionString. Every test marks the machines it makes with a tag
 * built from a new GUID, so a LIKE search on the tag followed by "%" finds only that test's rows.
 * The tests cover insert, search, update, the audit history and delete. They also check mapping
 * onto a record held as its base type, and a save inside a transaction that is never committed.
 * The last two check how ResponseErrorHelper reports an edit conflict and a broken unique
 * constraint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvmeTra.WebAPI.Common.Data;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.ResponseError;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Entities saved, found, changed and deleted through the factory, finder and transactions.</summary>
    public class EntityTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so these fields and the tag are fresh for
        /// every test.
        /// </summary>
        private readonly IEntityFactory factory = new EntityFactory(TestDb.ConnectionString);
        private readonly IEntityFinder finder = new EntityFinder(TestDb.ConnectionString);
        private readonly ITransFactory transFactory = new TransFactory(TestDb.ConnectionString);
        private readonly string tag = "test-" + Guid.NewGuid().ToString("N");

        /// <summary>
        /// Returns an unsaved machine. The user name set here is the one the save records, as
        /// CreateUser on insert and as UpdateUser on a later save.
        /// </summary>
        private MachineBLL NewMachine(string name, string user)
        {
            MachineBLL m = factory.Create<MachineBLL>();
            m.Name = name;
            m.CommonFieldsSetter.UserName = user;
            return m;
        }

        [Fact]
        public void Entity_IsSavedFoundUpdatedAndDeleted()
        {
            // Both inserts share one transaction and become visible only at Commit. The test at
            // Save_InATransactionNotCommitted shows that without Commit nothing is left.
            using (TransBLL t = transFactory.CreateTrans())
            {
                NewMachine(tag + "-a", "tester").Save(t);
                NewMachine(tag + "-b", "tester").Save(t);
                t.Commit();
            }

            // Sorting by "NAME DESC" puts "-b" before "-a", so found[0] is the "-b" machine and
            // found[1] is the "-a" machine.
            List<MachineBLL> found = finder.Search<MachineBLL>("NAME DESC", new Predicate("NAME", Operator.Like, tag + "%"));
            Assert.Equal(new[] { tag + "-b", tag + "-a" }, found.Select(m => m.Name));
            MachineBLL b = found[0];
            Assert.Equal("tester", b.CreateUser);
            Assert.NotNull(b.CreateDate);

            b.Name = tag + "-c";
            b.CommonFieldsSetter.UserName = "other";
            b.Save();
            // The reload must show the new name and the second user as UpdateUser, while
            // CreateUser keeps the first save's "tester".
            MachineBLL reloaded = finder.Load<MachineBLL>(b.UniqueNumber.Value);
            Assert.Equal(tag + "-c", reloaded.Name);
            Assert.Equal("tester", reloaded.CreateUser);
            Assert.Equal("other", reloaded.UpdateUser);

            // The change history holds the insert and the rename.
            List<DataAuditBLL> history = new DataAuditSvc().GetAllObjectActivity(transFactory.CreateTrans(), reloaded,
                new List<string>(), () => factory.Create<DataAuditBLL>());
            // The insert writes a NAME row holding the first name. The update writes a row from
            // "-b" to "-c" under the user set just before that save.
            Assert.Contains(history, h => h.DBAuditType == DataAuditType.Insert && h.FieldName == "NAME" && h.NewValue == tag + "-b");
            Assert.Contains(history, h => h.DBAuditType == DataAuditType.Update && h.OldValue == tag + "-b" && h.NewValue == tag + "-c" && h.AuditUser == "other");

            // Both machines are deleted so the closing LIKE search on the tag comes back empty.
            // SafeLoad gives null for the deleted key, whereas Load is used only where the row
            // must exist.
            reloaded.Delete();
            found[1].Delete();
            Assert.Null(finder.SafeLoad<MachineBLL>(b.UniqueNumber.Value));
            Assert.Empty(finder.Search<MachineBLL>("", new Predicate("NAME", Operator.Like, tag + "%")));
        }

        [Fact]
        public void MapAll_OntoARecordHeldAsEntityBase_KeepsTheRecordsKey()
        {
            MachineBLL record = NewMachine(tag + "-a", "tester");
            record.MachineId = 1;
            MachineBLL request = NewMachine(tag + "-b", "tester");
            request.MachineId = 2;

            // The target is passed as EntityBase. Name is still copied from the request, but the
            // record keeps MachineId 1 instead of taking the request's 2.
            Mapper.MapAll(request, (EntityBase)record, MapDirection.ToEntity);

            Assert.Equal(1, record.MachineId);
            Assert.Equal(tag + "-b", record.Name);
        }

        [Fact]
        public void Save_InATransactionNotCommitted_LeavesNothing()
        {
            MachineBLL m = NewMachine(tag, "tester");
            using (TransBLL t = transFactory.CreateTrans())
                m.Save(t);

            // The save still assigns UniqueNumber, but because the transaction is disposed without
            // Commit, no row with that number can be loaded.
            Assert.NotNull(m.UniqueNumber);
            Assert.Null(finder.SafeLoad<MachineBLL>(m.UniqueNumber.Value));
        }

        [Fact]
        public void Save_OfACopyChangedMeanwhile_IsAnEditConflictNamingTheOtherUser()
        {
            MachineBLL mine = NewMachine(tag, "tester");
            mine.Save();
            // A second copy of the same row is saved first under "colleague", which leaves "mine"
            // holding stale data.
            MachineBLL theirs = finder.Load<MachineBLL>(mine.UniqueNumber.Value);
            theirs.Name = tag + "-theirs";
            theirs.CommonFieldsSetter.UserName = "colleague";
            theirs.Save();

            mine.Name = tag + "-mine";
            // HandleSaveErrors runs the save and turns its failure into a ResponseErrorBase. Here
            // it becomes EditConflictConcurrency, whose message names the user of the other save,
            // and the stored name stays "theirs".
            ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors(() => mine.Save(), mine);

            var conflict = Assert.IsType<EditConflictConcurrency>(error);
            Assert.Equal("Cannot save.  Machine was updated by colleague prior to your save.", conflict.Message);
            Assert.Equal(tag + "-theirs", finder.Load<MachineBLL>(mine.UniqueNumber.Value).Name);
            theirs.Delete();
        }

        [Fact]
        public void Save_BreakingAUniqueConstraint_IsAValidationErrorWithTheConstraintsMessage()
        {
            // The transaction is never committed, so nothing from this attempt is left behind.
            using (TransBLL t = transFactory.CreateTrans())
            {
                DravivelUserBLL user = factory.Create<DravivelUserBLL>();
                // The user name "admin" is also the seeded user's, so the save breaks the unique
                // constraint and comes back as ValidationErrors carrying that constraint's one
                // message.
                user.UserName = "admin";
                user.LastName = "Twin";

                ResponseErrorBase error = ResponseErrorHelper.HandleSaveErrors(() => user.Save(t), user);

                var errors = Assert.IsType<ValidationErrors>(error);
                Assert.Equal(new[] { "A user with this user name already exists." }, errors.Errors);
            }
        }
    }
}
