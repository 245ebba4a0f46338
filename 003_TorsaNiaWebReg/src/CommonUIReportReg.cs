/*
 * Binds report and label factory interfaces to Ninject-generated proxies whose methods resolve
 * their results from the kernel.
 */
using SelveMex.Common.UI.Labels;
using SelveMex.Common.UI.Report;
using Ninject.Extensions.Factory;
using Ninject.Modules;

namespace TorsaNia.Web.Reg
{
    public class CommonUIReportReg : NinjectModule
    {
        public override void Load()
        {
            Bind<IReportFactory>().ToFactory();
            Bind<ILabelFactory>().ToFactory();
        }
    }
}
