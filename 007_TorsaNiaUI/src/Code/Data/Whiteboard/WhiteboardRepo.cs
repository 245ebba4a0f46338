/*
 * Loads whiteboard rows from the Whiteboard endpoint, either filtered by search arguments sent as
 * a query string or as the unroomed list.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Net.Http;

using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Whiteboard
{
    public class WhiteboardRepo : RepoBase, IWhiteboardRepo
    {
        private readonly RepoUtil repoUtil;


        public WhiteboardRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;

            ServiceEndpoint = "Whiteboard";
        }


        public Task<RepoServiceResult<List<WhiteboardModel>>> Get(WhiteboardSearchArgsModel argsModel, bool skipActivityNotifier = false)
        {
            string uri = (ServiceEndpoint ?? "");
            // Options are always created, and SkipNotification is set only on request, so the
            // activity notifier fires unless skipActivityNotifier is true.
            RepoOptions options = new RepoOptions();
            if (skipActivityNotifier)
            {
                options.SkipNotification = true;
            }
            return repoUtil.Get<List<WhiteboardModel>, WhiteboardSearchArgsModel>(uri, argsModel, options);
        }


        public Task<RepoServiceResult<List<WhiteboardModel>>> GetUnroomed()
        {
            string uri = (ServiceEndpoint + "/unroomed");
            
            // Null options mean the activity notifier fires, and errors reach the handler with no
            // options.
            return repoUtil.Get<List<WhiteboardModel>>(uri, null);
        }
    }
}
