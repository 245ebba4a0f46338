using System.Configuration;

namespace TorsaNia.Web.Tests
{
    /// <summary>The MariaDB the test run starts (App.config).</summary>
    internal static class TestDb
    {
        public static string ConnectionString => ConfigurationManager.AppSettings["ConnectionString"];
    }
}
