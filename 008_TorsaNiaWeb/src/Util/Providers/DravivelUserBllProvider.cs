/*
 * Ninject provider that resolves the signed-in user as a DravivelUserBLL. It checks, in order,
 * that the request has a target, that the injected principal is authenticated and is a
 * ClaimsPrincipal, and that the principal carries a PrivateClaims.Id claim holding an integer. It
 * then loads the user with that id. Any failed check throws rather than returning null, so a
 * consumer never receives an empty user.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.Exceptions;
using Ninject.Activation;
using TorsaNia.Web.Util.Jwt;

namespace TorsaNia.Web.Util.Providers
{
    public class DravivelUserBLLProvider : Provider<DravivelUserBLL>
    {
        private readonly IPrincipal principal;
        private readonly IEntityFinder finder;

        public DravivelUserBLLProvider(IPrincipal principal, IEntityFinder finder)
        {
            this.principal = principal;
            this.finder = finder;
        }

        protected override DravivelUserBLL CreateInstance(IContext context)
        {
            // A null target means the value was requested straight from the kernel rather than
            // injected into a member, and such requests are rejected.
            if (context.Request.Target == null)
            {
                throw new Exception("Target cannot be null");
            }

            if(!this.principal.Identity.IsAuthenticated)
            {
                throw new DravivelException("Not Authenticated");
            }

            if (!(this.principal is ClaimsPrincipal claimsPrincipal))
            {
                throw new DravivelException("Principal with name " + this.principal.Identity.Name + " is not a ClaimsPrincipal.");
            }

            // Only the first claim of the Id type is used; for example "42" gives id 42, while
            // "abc" or a number beyond int range fails the parse below.
            Claim claim = claimsPrincipal.Claims.FirstOrDefault(c => c.Type == PrivateClaims.Id);
            if (claim == null)
            {
                throw new DravivelException("Could not find Id claim for Principal with name " + this.principal.Identity.Name + ".");
            }

            if (!int.TryParse(claim.Value, out int id))
            {
                throw new DravivelException("Could not convert Id claim with value " + claim.Value + " for Principal with name " + this.principal.Identity.Name + ".");
            }

            // A null result from SafeLoad for an unknown id becomes an exception here.
            DravivelUserBLL user = this.finder.SafeLoad<DravivelUserBLL>(id);
            if (user == null)
            {
                throw new DravivelException($"Could not find user with Id {id}.");
            }

            return user;
        }
    }
}
