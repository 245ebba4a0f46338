/*
 * Extension on ApiController that decides whether an entity may be saved: new entities pass at
 * once, while existing ones must be locked and still carry the row version the client sent.
 */
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.ORMapping;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers
{
    public static class ApiControllerExtensions
    {
        public static bool CheckLockVersionCheck(this ApiController ctrl, IHTTPResponseMaker responseMaker, bool isNew,
            string rowVersion, EntityBase eb, out HttpResponseMessage lockResponse, string concurrencyMsg)
        {
            lockResponse = null;

            if (isNew)
            {
                return true;
            }

            LockResult lr = eb.LockAndReport();

            if (!lr.AcquiredLock)
            {
                lockResponse = responseMaker.CreateEditConflictResponse(ctrl.Request, eb, lr);
                return false;
            }

            // Reloading after the lock is taken makes the RowVersion compared next reflect the
            // stored row, so a save made before the lock is still detected.
            eb.Refresh(true);

            if (eb.RowVersion != rowVersion)
            {
                lockResponse = responseMaker.CreateEditConflictResponse(ctrl.Request, concurrencyMsg, EditConflictSubCode.RowVersion, eb.GetEntityName());
                return false;
            }

            return true;
        }

    }
}
