/*
 * Backs scheduling maintenance for reasons for appointment with three jobs: a text search over
 * active reasons, a per-division grid of scheduling options for one reason, and a save that
 * creates, updates or deletes the link between a reason, a division and an appointment type. The
 * PrefAccess attributes gate reads and saves separately. The grid action pads the stored division
 * rows with blank rows for active divisions, then matches each row against appointment-type links
 * and divisions loaded in memory. Post and Put both delegate to DoSave, where the number of
 * existing link rows and whether a type was sent decide the action.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Appointment;
using TorsaNia.Web.Models.Lookup;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Collections.Generic;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Organization;
using SelveMex.Common.BLL.SelfCheckIn;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    public class ReasonForAppointmentController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder finder;
        private readonly IEntityFactory entityFactory;
        private readonly WebApiSaveHelper webApiSaveHelper;

        public ReasonForAppointmentController(IHTTPResponseMaker responseMaker, IEntityFinder finder, WebApiSaveHelper webApiSaveHelper, IEntityFactory entityFactory)
        {
            this.responseMaker = responseMaker;
            this.finder = finder;
            this.webApiSaveHelper = webApiSaveHelper;
            this.entityFactory = entityFactory;
        }

        [HttpGet]
        [PrefAccess(PrefName.APPT_SCHEDULE_MAINT_ACCESS_ID)]
        [Route("api/ReasonForAppointment/Search/{searchText}")]
        public HttpResponseMessage GetOptionsForReasonForAppt(string searchText)
        {
            List<Predicate> predicates = new List<Predicate>();
            // For example, searchText "flu" becomes "%flu%", matching the text anywhere in
            // DESCRIPTION; the second predicate keeps only rows whose ACTIVE column equals 1.
            predicates.Add(new Predicate("DESCRIPTION", Operator.ILike, "%" + searchText + "%"));
            predicates.Add(new Predicate("ACTIVE", Operator.Equals, 1));
            List<ReasonForAppointmentBLL> reasonsForAppt = finder.Search<ReasonForAppointmentBLL>(predicates: predicates.ToArray());

            return responseMaker.CreateOkResponse(Request, reasonsForAppt.Select(x => new ReasonForAppointmentModel(x)));
        }

        [HttpGet]
        [PrefAccess(PrefName.APPT_SCHEDULE_MAINT_ACCESS_ID)]
        [Route("api/ReasonForAppointment/SchedOptions/{reasonForApptId:int?}")]
        public HttpResponseMessage GetOptionsForReasonForAppt([FromUri] int? reasonForApptId = null)
        {
            List<DivisionReasonForApptBLL> divisionReasonForApptOptions = new List<DivisionReasonForApptBLL>();
            // With no reasonForApptId nothing is fetched, so the list ends up holding only the
            // blank rows added below.
            divisionReasonForApptOptions = reasonForApptId == null ? divisionReasonForApptOptions :
                    finder.Search<DivisionReasonForApptBLL>(predicates: new Predicate("REASON_FOR_APPOINTMENT_ID", Operator.Equals, reasonForApptId));
            // reasonsForAppt stays null without an id; later uses either go through ?. or check
            // the id first.
            ReasonForAppointmentBLL reasonsForAppt = reasonForApptId == null ? null : finder.Load<ReasonForAppointmentBLL>((int)reasonForApptId);
            // All links and all divisions are loaded once and filtered in memory inside the loops,
            // instead of being queried per division.
            List<ReasonApptTypeBLL> reasonApptTypes = finder.LoadAll<ReasonApptTypeBLL>();
            List<DivisionBLL> divisions = finder.LoadAll<DivisionBLL>();

            // create blank rows for any divisons that don't have it
            foreach (var div in divisions.Where(x => x.Active.GetValueOrDefault()))
            {
                // A division already covered by a stored row keeps that row, and every other
                // active division gets one unsaved placeholder. For example, stored rows for
                // divisions 1 and 3 with active divisions 1, 2 and 3 add a single blank row for
                // division 2.
                if (divisionReasonForApptOptions.Find(d => d.DivisionId == div.DivisionId.Value) == null)
                {
                    divisionReasonForApptOptions.Add(new DivisionReasonForApptBLL { DivisionId = div.DivisionId, ReasonForAppointmentId = reasonForApptId });
                }
                   
            }

            List<ReasonForApptTypeSchedOptionsModel> combinationValues = new List<ReasonForApptTypeSchedOptionsModel>();
            // Rows fetched from storage are included whether or not their division is active,
            // followed by the placeholders.
            foreach (var div in divisionReasonForApptOptions) {
                var divisionId = div.DivisionId;

                // The first link matching both the reason and the division supplies the
                // appointment type; with no match the model gets a null type.
                var reasonApptType = reasonApptTypes.FirstOrDefault(reasonApptType => (reasonApptType.ReasonForAppointmentId == reasonForApptId && reasonApptType.DivisionId == divisionId));

                var divisionName = divisions.Find(x => x.DivisionId == div.DivisionId).Name;
                // The && short-circuit skips the per-row search, and the member access on the null
                // reasonsForAppt inside it, whenever no reason id was given.
                var show = reasonForApptId != null && ShouldShowOnAppointmentSlip(divisionId, reasonsForAppt);
                combinationValues.Add(new ReasonForApptTypeSchedOptionsModel(reasonForApptId, reasonsForAppt?.Description, 
                        div.DivisionId, divisionName, reasonApptType?.AppointmentTypeId, show));
            }

            return responseMaker.CreateOkResponse(Request, combinationValues);
        }

        [HttpPost]
        [PrefAccess(PrefName.APPT_SCHEDULE_MAINT_SAVE_ID)]
        [Route("api/ReasonForAppointment/schedulingOptionApptType")]
        public HttpResponseMessage Post(ReasonForApptTypeSchedOptionsModel model)
        {
            return DoSave(model);
        }


        [HttpPut]
        [PrefAccess(PrefName.APPT_SCHEDULE_MAINT_SAVE_ID)]
        [Route("api/ReasonForAppointment/schedulingOptionApptType")]
        public HttpResponseMessage Put(ReasonForApptTypeSchedOptionsModel model)
        {
            return DoSave(model);
        }

        /// <summary>
        /// Loads the existing link rows for the reason and division, then picks insert, update,
        /// delete or no change from the row count and whether AppointmentTypeId is null.
        /// </summary>
        private HttpResponseMessage DoSave(ReasonForApptTypeSchedOptionsModel model)
        {
            List<Predicate> predicates = new List<Predicate>();
            predicates.Add(new Predicate("REASON_FOR_APPOINTMENT_ID", Operator.Equals, model.ReasonForApptId));
            predicates.Add(new Predicate("DIVISION_ID", Operator.Equals, model.DivisionId));
            // Only REASON_APPT_TYPE_ID is requested, which is enough to identify the row that may
            // be updated or deleted below.
            List<ReasonApptTypeBLL> results = finder.Search<ReasonApptTypeBLL>(fieldCsv: "REASON_APPT_TYPE_ID", predicates: predicates.ToArray());

            //Do nothing if it wasn't there and we don't need to change it
            if (results.Count == 0)
            {
                //Create it because it didn't exist but should
                if (model.AppointmentTypeId != null)
                {
                    // Validation runs only on paths that write a type; the delete and no-change
                    // paths skip it.
                    if (!model.Validate())
                    {
                        return responseMaker.CreateBadRequestResponse(Request, model);
                    }
                    ReasonApptTypeBLL typeGivenDivision = entityFactory.Create<ReasonApptTypeBLL>();
                    typeGivenDivision.ReasonForAppointmentId = model.ReasonForApptId;
                    typeGivenDivision.DivisionId = model.DivisionId;
                    typeGivenDivision.AppointmentTypeId = model.AppointmentTypeId;

                    // The lambda hands the submitted model to the save helper for use in its
                    // response.
                    return webApiSaveHelper.Save(typeGivenDivision, Request,
                                () => model
                            );
                }
            }
            
            // A missing row with a null type reaches this point with Count 0 and falls through to
            // the final OK response.
            if (results.Count == 1)
            {
                ReasonApptTypeBLL typeGivenDivision = results[0];
                // Delete it because nothing is there and it shouldn't be
                if (model.AppointmentTypeId == null)
                {
                    // A null type on an existing link means the option was cleared, so the row is
                    // removed.
                    return webApiSaveHelper.Delete(typeGivenDivision, Request);
                } else
                {
                    if (!model.Validate())
                    {
                        return responseMaker.CreateBadRequestResponse(Request, model);
                    }
                        
                    // Only the type changes; the reason and division already match through the
                    // search predicates.
                    typeGivenDivision.AppointmentTypeId = model.AppointmentTypeId;

                    return webApiSaveHelper.Save(typeGivenDivision, Request,
                                () => model
                            );
                }
                    
            }
               
            // Reached when no row exists and no type was sent, or when two or more rows match; the
            // model is echoed back with OK and nothing is written.
            return responseMaker.CreateOkResponse(Request, model);
        }

        /// <summary>
        /// Returns true if any division row for this division and reason has
        /// SHOW_IN_PATIENT_APPT_SLIP set. reasonsForAppt must be non-null, and the caller ensures
        /// this by checking the id first.
        /// </summary>
        private bool ShouldShowOnAppointmentSlip(int? divisionId, ReasonForAppointmentBLL reasonsForAppt)
        {
            List<Predicate> predicates = new List<Predicate>();
            predicates.Add(new Predicate("DIVISION_ID", Operator.Equals, divisionId));
            predicates.Add(new Predicate("REASON_FOR_APPOINTMENT_ID", Operator.Equals, reasonsForAppt.ReasonForAppointmentId));
            predicates.Add(new Predicate("SHOW_IN_PATIENT_APPT_SLIP", Operator.Equals, true));
            return finder.Search<DivisionReasonForApptBLL>(predicates: predicates.ToArray()).Any();
        }
    }
}
