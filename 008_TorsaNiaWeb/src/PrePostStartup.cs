/*
 * Runs before the application starts and sets up logging first, so a failure in Ninject setup can
 * be logged as fatal before it is rethrown. Stop tears things down in reverse order.
 */
using System;
using Serilog;

[assembly: System.Web.PreApplicationStartMethod(typeof(TorsaNia.Web.PrePostStartup), nameof(TorsaNia.Web.PrePostStartup.Start))]

namespace TorsaNia.Web;

public static class PrePostStartup
{
    public static void Start()
    {
        try
        {
            LoggingSetup.Start();
            NinjectWebCommon.Start();
        }
        catch (Exception ex)
        {
            Log.Logger?.Fatal(ex, "Fatal Error");
            throw;
        }
    }

    public static void Stop()
    {
        NinjectWebCommon.Stop();
        LoggingSetup.Stop();
    }
}
