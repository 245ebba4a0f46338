using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Lookup;
using EvmeTra.WebAPI.Common.Util.Http;
using static SelveMex.Common.BLL.TaskType;

namespace TorsaNia.Web.Controllers.Api.User
{
    public class ProxyController : ApiController
    {
        private readonly DravivelUserBLL currentUser;
        private readonly ITransFactory transFactory;
        private readonly IHTTPResponseMaker responseMaker;

        public ProxyController(
            [CurrentUser] DravivelUserBLL currentUser,
            ITransFactory transFactory,
            IHTTPResponseMaker responseMaker
        )
        {
            this.currentUser = currentUser;
            this.transFactory = transFactory;
            this.responseMaker = responseMaker;
        }

        /// <summary>
        /// A list of the current user and proxies for whom this user can perform this task type.
        /// The list is in the following format:
        /// Id: DravivelUserBLL's UniqueNumber.
        /// Description: DravivelUserBLL's DisplayName.
        /// Active: DravivelUserBLL's Active flag. If null, defaults to true.
        /// </summary>
        [HttpGet, Route("api/proxy/MeAndMyProxies/{taskType}")]
        public HttpResponseMessage MeAndMyProxies(TaskType taskType)
        {
            var result = new List<LookupItem>();

            // The users are loaded through this transaction, so the list is fully built before it
            // is disposed. The response holds only plain lookup items.
            using (TransBLL trans = transFactory.CreateTrans())
            {
                // Order is kept as GetMeAndMyProxyFors returns it, with one item per user.
                foreach (DravivelUserBLL user in currentUser.GetMeAndMyProxyFors(trans, taskType))
                {
                    LookupItem item = new LookupItem
                    {
                        Id = user.UniqueNumber.Value,
                        Description = user.DisplayName,
                        Active = user.Active ?? true
                    };
                    result.Add(item);
                }

                return responseMaker.CreateOkResponse(Request, result);
            }
        }
    }
}
