/*
 * Empty Ninject module, so loading it registers nothing with the kernel.
 */
using Ninject.Extensions.Factory;
using Ninject.Modules;

namespace TorsaNia.Web.Reg
{
    public class CommonDalReg : NinjectModule
    {
    }
}
