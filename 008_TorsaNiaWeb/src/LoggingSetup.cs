/*
 * Wraps the static Serilog logger's lifecycle. Start builds the logger from appSettings and logs
 * startup, Stop logs shutdown, and LogFatal records an exception and then flushes and closes the
 * logger.
 */
using System;
using Serilog;
using Serilog.Events;

namespace TorsaNia.Web;

public static class LoggingSetup
{
    public static void Start()
    {
        SetupLogger();
        Log.Logger?.Information("Application starting");
    }

    private static void SetupLogger()
    {
        Log.Logger = new LoggerConfiguration()
            .ReadFrom.AppSettings()
            .CreateLogger();
    }

    public static void Stop()
    {
        Log.Logger?.Information("Application stopping");
    }

    public static void LogFatal(Exception ex)
    {
        Log.Logger?.Fatal(ex, "Fatal Exception");
        Log.CloseAndFlush();
    }
}
