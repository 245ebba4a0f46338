/*
 * Ninject provider that supplies an institution id by loading all InstBLL entities and returning
 * the InstId of the first one. As in the other providers, a null request target is rejected.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Organization;
using Ninject.Activation;

namespace TorsaNia.Web.Util.Providers
{
    public class InstitutionIdProvider : Provider<int>
    {
        private readonly IEntityFinder finder;

        public InstitutionIdProvider(IEntityFinder finder)
        {
            this.finder = finder;
        }

        protected override int CreateInstance(IContext context)
        {
            if (context.Request.Target == null)
            {
                throw new Exception("Target cannot be null");
            }

            return this.finder.LoadAll<InstBLL>(false)[0].InstId.Value;
        }
    }
}
