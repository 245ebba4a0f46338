/*
 * Provides create, read, update and delete for private notes by extending the generic entity
 * controller base. Each action is overridden only so it can carry the PrivateNote preference
 * attribute; the work itself stays in the base class. AfterMapToEntity stamps the author on new
 * notes and checks that a linked encounter matches the note's patient and division.
 * CheckEntityAccess gates access through the encounter or the patient. For existing notes, it also
 * asks the view service whether the note is visible to the user, to the users they act as proxy
 * for, or within their divisions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Patient.PrivateNote;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.PrivateNote;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.PrivateNote
{
	public class PrivateNoteController : ApiEntityControllerBase<PrivateNoteBLL, PrivateNoteModel>
	{
		private readonly DravivelUserBLL currentUser;
		private readonly IAccessCheck accessCheck;
		private readonly PrivateNoteViewSvc privateNoteViewSvc;
		private readonly DravivelUserFinderSvc userFinderSvc;
		
		public PrivateNoteController(IEntityFinder finder,
			IEntityFactory entityFactory,
			WebApiSaveHelper saveHelper,
			IHTTPResponseMaker responseMaker,
			[CurrentUser] DravivelUserBLL currentUser,
			IAccessCheck accessCheck,
			PrivateNoteViewSvc privateNoteViewSvc,
			DravivelUserFinderSvc userFinderSvc)
			: base(finder, entityFactory, saveHelper, responseMaker)
		{
			this.currentUser = currentUser;
			this.accessCheck = accessCheck;
			this.privateNoteViewSvc = privateNoteViewSvc;
			this.userFinderSvc = userFinderSvc;
		}
		
		/// <summary>
		/// These overrides only add the preference attribute and then call the base implementation
		/// unchanged.
		/// </summary>
		[PrefAccess(PrefName.PrivateNote)]
		public override HttpResponseMessage Get(int id)
		{
			return base.Get(id);
		}

		[PrefAccess(PrefName.PrivateNote)]
		public override HttpResponseMessage Post(PrivateNoteModel model)
		{
			return base.Post(model);
		}

		[PrefAccess(PrefName.PrivateNote)]
		public override HttpResponseMessage Put(PrivateNoteModel model)
		{
			return base.Put(model);
		}

		[PrefAccess(PrefName.PrivateNote)]
		public override HttpResponseMessage Delete(int id)
		{
			return base.Delete(id);
		}
		
		protected override HttpResponseMessage AfterMapToEntity(PrivateNoteModel model, PrivateNoteBLL entity)
		{
			// The author is stamped only on creation, so an update never changes who owns the
			// note.
			if (entity.IsNew)
			{
				entity.DravivelUserId = currentUser?.DravivelUserId;
			}
			
			// A note that has an encounter must agree with that encounter on both patient and
			// division. A note without an encounter skips these checks.
			if (entity.EncounterId != null)
			{
				var encounter = finder.SafeLoad<EncounterBLL>((int) entity.EncounterId);
				if (encounter == null)
				{
					return responseMaker.CreateNotFoundResponse<EncounterBLL>(Request, (int) entity.EncounterId);
				}
				
				// For example, a note for patient 10 that is linked to an encounter for patient 12
				// is rejected here.
				if (encounter.PatientId != entity.PatientId)
				{
					return responseMaker.CreateBadRequestResponse(Request, "The PrivateNote PatientId doesn't match the Encounter PatientId");
				}
				
				if (encounter.DivisionId != entity.DivisionId)
				{
					return responseMaker.CreateBadRequestResponse(Request, "The PrivateNote DivisionId doesn't match the Encounter DivisionId");
				}
			}
			return null;
		}
		
		protected override HttpResponseMessage CheckEntityAccess(PrivateNoteBLL entity)
		{
			// An encounter link takes priority, so the patient-and-division check runs only for
			// notes that have no encounter.
			if (entity.EncounterId != null)
			{
				if (!accessCheck.Encounter((int) entity.EncounterId, (int) currentUser.DravivelUserId, true, true))
				{
					return responseMaker.CreateForbiddenResponse<PrivateNoteBLL>(Request, (int) entity.PrivateNoteId);
				}
			}
			else if (entity.PatientId != null)
			{
				if (!accessCheck.RestrictedAndDivCheck((int) entity.PatientId, (int) currentUser.DravivelUserId, (int) entity.DivisionId))
				{
					return responseMaker.CreateForbiddenResponse(Request, null);
				}
			}
			
			// New notes skip the view check. Existing notes must pass it even when the encounter
			// or patient check above has already passed.
			if (!entity.IsNew)
			{
				int userId = (int) currentUser.DravivelUserId;
				// Builds the ids of the users whose private notes the current user handles as a
				// proxy, and then adds the user. For example, user 7 acting for users 3 and 5
				// gives [3, 5, 7].
				List<int> proxyUserIdList = userFinderSvc.GetProxyFors(userId, TaskType.PrivateNote).Select(user => (int) user.DravivelUserId).ToList();
				proxyUserIdList.Add(userId);
				List<int> userDivisionIdList = currentUser.GetUserDivisionIds().ToList();
				var searchArgs = new PrivateNoteViewSearchArgs
				{
					PatientId = (int) entity.PatientId,
					UserId = userId,
					DravivelUserIdList = proxyUserIdList,
					DivisionIdList = userDivisionIdList
				};
				// The view service checks this single note id against the same arguments that the
				// list endpoint uses.
				if (!privateNoteViewSvc.AccessCheck(searchArgs, (int) entity.PrivateNoteId))
				{
					return responseMaker.CreateForbiddenResponse<PrivateNoteBLL>(Request, (int) entity.PrivateNoteId);
				}
			}
			return null;
		}
		
		protected override PrivateNoteModel NewModel(PrivateNoteBLL entity)
		{
			return new PrivateNoteModel(entity);
		}
	}
}
