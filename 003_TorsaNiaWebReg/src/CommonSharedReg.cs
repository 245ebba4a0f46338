/*
 * Makes Ninject recognize InjectableAttribute in place of its own Inject attribute as the
 * injection marker.
 */
using SelveMex.Common.Shared.DI;
using Ninject.Modules;

namespace TorsaNia.Web.Reg
{
    public class CommonSharedReg : NinjectModule
    {
        public override void Load()
        {
            Kernel.Settings.Set("InjectAttribute", typeof(InjectableAttribute));
        }
    }
}
