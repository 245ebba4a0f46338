/*
 * Ninject provider that returns the MachineBLL record for the host this process runs on, found by
 * NAME equal to Environment.MachineName. When no record exists it creates, names and saves one, so
 * the first resolution on a new host writes a record.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using Ninject.Activation;

namespace TorsaNia.Web.Util.Providers
{
    public class MachineBllProvider : Provider<MachineBLL>
    {
        private readonly IEntityFinder finder;
        private readonly IEntityFactory entityFactory;

        public MachineBllProvider(IEntityFinder finder, IEntityFactory entityFactory)
        {
            this.finder = finder;
            this.entityFactory = entityFactory;
        }

        protected override MachineBLL CreateInstance(IContext context)
        {
            if (context.Request.Target == null)
            {
                throw new Exception("Target cannot be null");
            }

            List<MachineBLL> res = this.finder.Search<MachineBLL>("", new Predicate("NAME", Operator.Equal, Environment.MachineName));
            // If several records share the name, the first one returned by Search is used.
            if (res.Count != 0)
            {
                return res[0];
            }

            MachineBLL machineBLL = this.entityFactory.Create<MachineBLL>();
            machineBLL.Name = Environment.MachineName;
            machineBLL.Save();

            return machineBLL;
        }
    }
}
