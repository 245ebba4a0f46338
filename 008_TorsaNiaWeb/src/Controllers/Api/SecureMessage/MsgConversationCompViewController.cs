/*
 * Builds the full view of one secure-message conversation, with its patient, an access flag and
 * its messages arranged as a reply tree. Get looks up the conversation views by id and returns not
 * found when there are none. It applies the restricted-access check and takes the patient from the
 * first row. It then loads the threads, orders them by reply structure with SortMessages and
 * AddChildren, and fills a sanitized copy of each message body.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Common.BLL.Util.Html;
using TorsaNia.Web.Models.SecureMessage;
using TorsaNia.Web.Util;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.SecureMessage
{
    [PrefAccess(PrefName.DISABLE_SECURE_MESSAGE)]
    public class MsgConversationCompViewController : ApiController
    {
        private readonly MsgConverstationViewSvc msgSvc;
        private readonly MsgConversationThreadViewSvc threadSvc;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IEntityFinder finder;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly ISanitizer sanitizer;

        public MsgConversationCompViewController(MsgConverstationViewSvc msgSvc,
            MsgConversationThreadViewSvc threadSvc,
            IRestrictedAccessCache restrictedAccessCache,
            IEntityFinder finder, IHTTPResponseMaker responseMaker, ISanitizer sanitizer)
        {
            this.msgSvc = msgSvc;
            this.threadSvc = threadSvc;
            this.restrictedAccessCache = restrictedAccessCache;
            this.finder = finder;
            this.responseMaker = responseMaker;
            this.sanitizer = sanitizer;

        }

        [HttpGet]
        public HttpResponseMessage Get(int id)
        {
            var view = msgSvc.Search(new MsgFinderSearchArgs { ConversationId = id });

            if (view.Count == 0)
                return responseMaker.CreateNotFoundResponse<MsgConversationBLL>(this.Request, id);

            // The restricted check runs before the first row is read, so that row's data already
            // reflects it.
            view.ApplyRestrictedCheck(restrictedAccessCache);

            var first = view[0];

            var accessGranted = restrictedAccessCache.CurrentUserCanAccess2(first.PatientId);

            // Load is given PatientId.Value, so the first view row must carry a patient id.
            var res = new MsgConversationCompViewModel(first, finder.Load<PatientBLL>(first.PatientId.Value), accessGranted);

            res.Threads = SortMessages(threadSvc.GetByConversationId(id).Select(m => new MsgConversationThreadViewModel(m, restrictedAccessCache.CurrentUserCanAccess2(res.PatientId))).OrderBy(t => t.MsgMessageId).ToList());
            // Sanitizing runs after sorting; the raw MessageBody stays on each model next to
            // SanitizedMessageBody.
            res.Threads.ForEach(t => t.SanitizedMessageBody = sanitizer.Sanitize(t.MessageBody));

            return responseMaker.CreateOkResponse(this.Request, res);
        }

        /// <summary>
        /// Roots are messages with no ParentMessageId, taken in id order, and each root is followed
        /// at once by its replies in depth-first order. For example, messages 1 (root), 2 (reply to
        /// 1), 3 (root) and 4 (reply to 2) come out as 1 at Level 0, 2 at Level 1, 4 at Level 2 and
        /// 3 at Level 0. A message whose ParentMessageId matches no message in the list is left
        /// out.
        /// </summary>
        private List<MsgConversationThreadViewModel> SortMessages(IList<MsgConversationThreadViewModel> list)
        {
            var initList = list.OrderBy(t => t.MsgMessageId);
            List<MsgConversationThreadViewModel> res = new List<MsgConversationThreadViewModel>();
            foreach (var parent in initList.Where(t => t.ParentMessageId.HasValue == false))
            {
                parent.Level = 0;
                res.Add(parent);
                AddChildren(parent, initList, res);
            }
            return res;
        }

        private void AddChildren(MsgConversationThreadViewModel parent, IOrderedEnumerable<MsgConversationThreadViewModel> initList, List<MsgConversationThreadViewModel> res)
        {
            // Each call filters the whole ordered list again, so replies at every depth keep
            // ascending id order.
            foreach (var child in initList.Where(t => t.ParentMessageId == parent.MsgMessageId))
            {
                child.Level = parent.Level + 1;
                res.Add(child);
                AddChildren(child, initList, res);
            }
        }

    }
}
