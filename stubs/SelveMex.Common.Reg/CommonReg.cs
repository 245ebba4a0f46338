// Stand-in for the framework's registration module: binds its services to their implementations.
using Ninject.Extensions.Factory;
using Ninject.Modules;
using Ninject.Web.Common;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Medication.Dradara;
using SelveMex.Common.BLL.PAInterop;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.DAL;

namespace SelveMex.Common.Reg
{
    /// <summary>
    /// Loaded by the application with its other ".Reg" modules; the connection string, the current
    /// user and the preference manager these services take are bound by the application.
    /// </summary>
    public class CommonReg : NinjectModule
    {
        public override void Load()
        {
            Bind<IDALConfig>().To<DALConfig>();
            Bind<ITransFactory>().To<TransFactory>();
            Bind<IEntityFactory>().To<EntityFactory>();
            Bind<IEntityFinder>().To<EntityFinder>();
            Bind<ITimeSvc>().To<TimeSvc>();
            Bind<INonceHelper>().To<NonceHelper>();
            Bind<IAppAuditHelper>().To<AppAuditHelper>();
            Bind<IPrefMgrFactory>().ToFactory();
            Bind<ICurrentUserWrapperFactory>().ToFactory();
            Bind<IAccessCheck>().To<AccessCheck>();
            Bind<ILogicalLockService>().To<LogicalLockService>();
            Bind<IDB>().To<DBInj>();
            Bind<IDradaraFollowUpProcessor>().To<DradaraFollowUpProcessorV2>();
            // Its answers hold for one user, so it lives for one request.
            Bind<IRestrictedAccessCache>().To<RestrictedAccessCache>().InRequestScope();
            // The drug database's search (static) reads the drug finder's drugs with a finder of the kernel.
            BLL.FDB.DrugSearch.Finder = () => Kernel.Get<IEntityFinder>();
        }
    }
}
