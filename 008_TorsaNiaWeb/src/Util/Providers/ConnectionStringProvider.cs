/*
 * Ninject provider that builds a connection string whenever Ninject asks it for an instance. It
 * passes the configured connection string, user name and password to
 * ConnectionStringBuilder.Build, with null as the fourth argument.
 */
using SelveMex.Common.Shared.Util;
using Ninject.Activation;
using TorsaNia.Web.Util.Config;

namespace TorsaNia.Web.Util.Providers
{
    public class ConnectionStringProvider : Provider<string>
    {
        private readonly IConfigOptions configOptions;

        public ConnectionStringProvider(IConfigOptions configOptions)
        {
            this.configOptions = configOptions;
        }

        protected override string CreateInstance(IContext context)
        {
            return ConnectionStringBuilder.Build(
                this.configOptions.ConnectionString,
                this.configOptions.UserName,
                this.configOptions.Password,
                null);
        }
    }
}
