using SelveMex.Common.DAL.LabDataExchange;
using SelveMex.Common.DAL.Lab.ProcessFile;
using SelveMex.Common.DAL.LabReporting.BuildMessages;
using SelveMex.Common.DAL.Medication;
using Ninject.Extensions.Factory;
using Ninject.Modules;

namespace TorsaNia.Web.Reg
{
    /// <summary>
    /// No bindings are added, so loading this module changes nothing in the kernel.
    /// </summary>
    public class CommonDalReg : NinjectModule
    {
    }
}
