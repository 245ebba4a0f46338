/*
 * Serves the per-division settings of an appointment reason: which divisions show the reason in
 * self check-in and on the patient appointment slip. The GET merges stored division rows for a
 * reason with placeholder rows for active divisions that lack one, so every such division appears
 * once in the list. The two Save actions each either find the stored row for a division and reason
 * pair or build a new entity, change one flag, and persist it through webApiSaveHelper.
 */
using TorsaNia.Web.Models.Appointment;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.SelfCheckIn;
using SelveMex.Common.Shared;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using TorsaNia.Web.Util;
using System.Collections.Generic;
using SelveMex.Common.BLL.Organization;
using DivisionReasonForApptBLL = SelveMex.Common.BLL.SelfCheckIn.DivisionReasonForApptBLL;
using EvmeTra.WebAPI.Common.Util.Http;
using EvmeTra.WebAPI.Common.Data;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    public class DivisionReasonForApptController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder finder;
        private readonly IEntityFactory entityFactory;
        private readonly WebApiSaveHelper webApiSaveHelper;
	    public DivisionReasonForApptController(IHTTPResponseMaker responseMaker, IEntityFinder finder, WebApiSaveHelper webApiSaveHelper, IEntityFactory entityFactory)
	    {
            this.responseMaker = responseMaker;
            this.finder = finder;
            this.webApiSaveHelper = webApiSaveHelper;
            this.entityFactory = entityFactory;
        }
	
        [HttpGet]
        [PrefAccess(PrefName.RA_ALLOW_CHECKIN)]
        [Route("api/DivisionReasonForAppt/DivReasons/{reasonForApptId:int?}")]
        public HttpResponseMessage GetDivReasons([FromUri] int? reasonForApptId = null)
        {
            // With no reason id the list starts empty, so the result is made only of placeholders
            // for active divisions, each with a null reason id.
            var divReasons = reasonForApptId != null ?
                finder.Search<DivisionReasonForApptBLL>("", new Predicate("REASON_FOR_APPOINTMENT_ID", reasonForApptId))
                : new List<DivisionReasonForApptBLL>();
            // Divisions are loaded once and reused both to add placeholders and to find each row's
            // division name.
            var divisions = finder.LoadAll<DivisionBLL>(false);

            // Active is nullable and null counts as inactive, so only divisions explicitly active
            // get a placeholder; stored rows for inactive divisions stay in the list.
            foreach (var div in divisions.Where(x => x.Active ?? false))
            {
                // A placeholder is added only when no row for that division is already present, so
                // an existing stored row wins over a new one.
                if (divReasons.Find(d => d.DivisionId == div.DivisionId.Value) == null)
                    divReasons.Add(new DivisionReasonForApptBLL { DivisionId =  div.DivisionId, ReasonForAppointmentId = reasonForApptId});
            }
            var divs = new List<DivisionReasonForApptModel>();
            foreach (var div in divReasons)
            {
                // This picks the first row in divReasons with the same division id, which for a
                // division with one row is the row itself.
                var dRFA = divReasons.FirstOrDefault(ud => ud.DivisionId == div.DivisionId);
                // A missing flag, whether from a placeholder or a stored null, is sent as false.
                bool showInSelfCheckin = dRFA != null ? dRFA.ShowInSelfCheckin ?? false : false;
                // The division is looked up in the list loaded with LoadAll(false); a stored row
                // whose division is not in that list makes division null and Name throws.
                var division = divisions.Find(x => x.DivisionId == div.DivisionId);
                divs.Add(new DivisionReasonForApptModel(dRFA?.DivisionReasonForApptId, reasonForApptId, div.DivisionId.Value,  division.Name, showInSelfCheckin));
            }
            return responseMaker.CreateOkResponse(Request, divs);
        }

        [HttpPost]
        [HttpPut]
        [PrefAccess(PrefName.RA_SETUP_ALLOW_CHANGES)]
        [Route("api/DivisionReasonForAppt/SetShowOnAppointmentSlip")]
        public HttpResponseMessage Save(ReasonForApptTypeSchedOptionsModel model)
        {
            // An invalid model is echoed back in a bad request response without touching storage.
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }
            // For a new row the slip flag is already set by CreateDivisionReasonForApptBLL; the
            // next line sets it again so an existing row gets the new value too.
            var divReason = GetOrCreateDivisionReasonForApptBLL(model);
            divReason.ShowInPatientApptSlip = model.ShowOnAppointmentSlip;
            var saveResponse = webApiSaveHelper.Save(divReason, Request, () => model);
            // A failed save response is returned unchanged; on success it is replaced by a fresh
            // OK response carrying the saved row and the caller's division name.
            if (!saveResponse.IsSuccessStatusCode)
                return saveResponse;
            return responseMaker.CreateOkResponse(Request, new DivisionReasonForApptModel(divReason, model.DivisionName));
        }

        [HttpPut]
        [PrefAccess(PrefName.RA_SETUP_ALLOW_CHANGES)]
        [Route("api/DivisionReasonForAppt/SetSelfCheckIn")]
        public HttpResponseMessage Save(DivisionReasonForApptModel divisionReasonForAppt)
        {
            // A known row id is loaded directly; otherwise the row is looked up by division and
            // reason, and a null result from either path leads to a new entity.
            var divReason = divisionReasonForAppt.DivisionReasonForApptId != null ?
                finder.SafeLoad<DivisionReasonForApptBLL>((int)divisionReasonForAppt.DivisionReasonForApptId)
                : GetDivReason(divisionReasonForAppt.DivisionId, divisionReasonForAppt.ReasonForApptId);
            if (divReason == null)
            {
                divReason = entityFactory.Create<DivisionReasonForApptBLL>();
                divReason.DivisionId = divisionReasonForAppt.DivisionId;
                divReason.ReasonForAppointmentId = divisionReasonForAppt.ReasonForApptId;
            }
            divReason.ShowInSelfCheckin = divisionReasonForAppt.ShowInSelfCheckIn;
            return webApiSaveHelper.Save(divReason, Request, () => new DivisionReasonForApptModel(divReason, divisionReasonForAppt.DivisionName));
        }

        /// <summary>
        /// When the search finds several rows for the pair, the first one is used.
        /// </summary>
        private DivisionReasonForApptBLL GetOrCreateDivisionReasonForApptBLL(ReasonForApptTypeSchedOptionsModel currentReasonForAppt)
        {
            List<Predicate> predicates = new List<Predicate>();
            predicates.Add(new Predicate("DIVISION_ID", currentReasonForAppt.DivisionId));
            predicates.Add(new Predicate("REASON_FOR_APPOINTMENT_ID", currentReasonForAppt.ReasonForApptId));
            var division = finder.Search<DivisionReasonForApptBLL>("", predicates.ToArray());
            return division.Count != 0 ? division[0] : CreateDivisionReasonForApptBLL(currentReasonForAppt);
        }

        private DivisionReasonForApptBLL CreateDivisionReasonForApptBLL(ReasonForApptTypeSchedOptionsModel currentReasonForAppt)
        {
            var divReason = entityFactory.Create<DivisionReasonForApptBLL>();
            divReason.DivisionId = currentReasonForAppt.DivisionId;
            divReason.ReasonForAppointmentId = currentReasonForAppt.ReasonForApptId;
            // New rows default to hidden in self check-in, since this path only sets the slip
            // flag.
            divReason.ShowInSelfCheckin = false;
            divReason.ShowInPatientApptSlip = currentReasonForAppt.ShowOnAppointmentSlip;
            return divReason;
        }
        private DivisionReasonForApptBLL GetDivReason(int divID, int? reasonForApptId)
        {
            // Without a reason id no search is made, so the caller always creates a new row whose
            // reason id stays null.
            if (reasonForApptId == null)
            {
                return null;
            }
            var divs = finder.Search<DivisionReasonForApptBLL>("",
                    new Predicate("DIVISION_ID", divID),
                    new Predicate("REASON_FOR_APPOINTMENT_ID", reasonForApptId)
                );
            if (divs.Count == 0)
                return null;
            return divs[0];
        }
    }
}
