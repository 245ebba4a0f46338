/*
 * Lists the private notes on one patient that the current user may see. The route also requires
 * the PrivateNote preference. After a restricted-access check on the patient, the search arguments
 * are built from the user's own id, the ids of users they act as proxy for, and their division
 * ids. The view service returns the matching notes, which are wrapped in view models.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Patient.PrivateNote;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.PrivateNote;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.PrivateNote
{
	public class PrivateNoteViewController : ApiController
	{
		private readonly IRestrictedAccessCache restrictedAccessCache;
		private readonly IHTTPResponseMaker responseMaker;
		private readonly PrivateNoteViewSvc privateNoteSvc;
		private readonly DravivelUserBLL currentUser;
		private readonly DravivelUserFinderSvc userFinderSvc;
		
		public PrivateNoteViewController(IRestrictedAccessCache restrictedAccessCache,
			IHTTPResponseMaker responseMaker,
			PrivateNoteViewSvc privateNoteSvc,
			[CurrentUser] DravivelUserBLL currentUser,
			DravivelUserFinderSvc userFinderSvc)
		{
			this.restrictedAccessCache = restrictedAccessCache;
			this.responseMaker = responseMaker;
			this.privateNoteSvc = privateNoteSvc;
			this.currentUser = currentUser;
			this.userFinderSvc = userFinderSvc;
		}
		
		[HttpGet, Route("api/PrivateNoteView/patient/{patientId:int?}"), PrefAccess(PrefName.PrivateNote)]
		public HttpResponseMessage GetNotesForPatient(int patientId)
		{
			// Denied access returns forbidden before any user or division lookups run.
			if (!restrictedAccessCache.CurrentUserCanAccess2(patientId))
			{
				return responseMaker.CreateForbiddenResponse(Request, null);
			}
			
			int userId = (int) currentUser.DravivelUserId;
			// The user's own id is added to the proxy list, so the user's own notes are included
			// along with notes from users they act for.
			List<int> proxyUserIdList = userFinderSvc.GetProxyFors(userId, TaskType.PrivateNote).Select(user => (int) user.DravivelUserId).ToList();
			proxyUserIdList.Add(userId);
			// The user's division ids go into the search arguments along with the user ids.
			List<int> userDivisionIdList = currentUser.GetUserDivisionIds().ToList();
			
			var searchArgs = new PrivateNoteViewSearchArgs
			{
				PatientId = patientId,
				UserId = userId,
				DravivelUserIdList = proxyUserIdList,
				DivisionIdList = userDivisionIdList
			};
			// The arguments here are built the same way as in PrivateNoteController's check on a
			// single note.
			List<PrivateNoteView> results = privateNoteSvc.Search(searchArgs);
			
			return responseMaker.CreateOkResponse(Request, results.Select(n => new PrivateNoteViewModel(n)));
		}
	}
}
