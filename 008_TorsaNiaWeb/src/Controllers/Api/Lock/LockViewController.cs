/*
 * Lists the active logical locks and lets a user release one. Get reads every active lock from the
 * lock view service and copies each one onto a LockViewModel. Delete loads the lock first, so its
 * details are still there for the audit entry. It then removes the lock row and logs the unlock
 * within one transaction.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Prefs;
using TorsaNia.Web.Models.Lock;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Lock
{
	/// <summary>
	/// The attribute ties both actions to the view-locking preference.
	/// </summary>
	[PrefAccess(PrefName.PREFERENCE_VIEW_LOCKING)]
	public class LockViewController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly LockViewSvc lockViewSvc;
        private readonly IDB db;
        private readonly ITransFactory transFactory;
private readonly AppAuditHelper appAuditHelper;
        private readonly IEntityFinder finder;

        public LockViewController(IHTTPResponseMaker responseMaker, LockViewSvc lockViewSvc, IDB db, ITransFactory transFactory, AppAuditHelper appAuditHelper, IEntityFinder finder)
        {
            this.responseMaker = responseMaker;
            this.lockViewSvc = lockViewSvc;
            this.db = db;
            this.transFactory = transFactory;
            this.appAuditHelper = appAuditHelper;
            this.finder = finder;
        }

        [HttpGet]
        public HttpResponseMessage Get()
        {
            var locksView = lockViewSvc.GetAllActiveLocks();
            // Properties named here are left out of the mapping, so ElapsedMinutes is not copied
            // between the lock view and the model.
            string[] propsToSkip = new string[] { "ElapsedMinutes" };
            // Select is lazy, so each model is built only when the response body is enumerated
            // during serialization.
            var res = locksView.Select(x => 
                {
                    var lockViewModel = new LockViewModel();
                    Mapper.MapAllExcept(lockViewModel, x, MapDirection.ToSource, propsToSkip);
                    return lockViewModel;
                });
            return responseMaker.CreateOkResponse(Request, res);
        }

        [HttpDelete]
        public HttpResponseMessage Delete(int id)
        {
            // A missing lock id returns not-found before any delete is attempted.
            var entity = finder.SafeLoad<LogicalLockBLL>(id);

			if(entity == null)
				return responseMaker.CreateNotFoundResponse<LogicalLockBLL>(Request, id);

            // The delete and its audit entry go into the same transaction, and Commit is reached
            // only after both calls return.
            using (var trans = transFactory.CreateTrans())
            {
                db.Delete(trans, "LOGICAL_LOCK", "LOGICAL_LOCK_ID", id);
                // The audit text comes from the entity loaded before the delete. For example, it
                // gives "Lock Type: X  Identifying Key: K  Lock Owner: U" from its type, key and
                // creating user.
                appAuditHelper.LogLogicalLockEvent(trans, AppAuditEvent.UNLOCK_RECORD, 
                    String.Format("Lock Type: {0}  Identifying Key: {1}  Lock Owner: {2}", entity.LockType, entity.IdentifyingKey, entity.CreateUser));
                trans.Commit();
            }
            return responseMaker.CreateOkResponse(Request, null);
        }
    }
}
