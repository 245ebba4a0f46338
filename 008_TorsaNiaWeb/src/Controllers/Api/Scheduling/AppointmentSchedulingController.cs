/*
 * Feeds the appointment calendar. It validates the search arguments and selects appointments that
 * are not part of a group and start within a date range. The upper bound is EndDate plus one day,
 * exclusive, so an EndDate at midnight includes that whole day. When UpdateDate is supplied, it
 * returns only appointments changed since then, together with the keys of appointments deleted
 * since then, so a client can refresh incrementally. Results go out wrapped with the color and
 * label services.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Appointment.Label;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Scheduling;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Scheduling
{
    public class AppointmentSchedulingController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder finder;
        private readonly IPrefMgr prefMgr;
        private readonly AppointmentColorService colorSvc;
        private readonly DataAuditSvc dataAuditSvc;
        private readonly AppointmentLabelSvc labelSvc;

        public AppointmentSchedulingController (
    IHTTPResponseMaker responseMaker,
    IEntityFinder finder,
    IPrefMgr prefMgr,
    AppointmentColorService colorSvc,
    DataAuditSvc dataAuditSvc,
    AppointmentLabelSvc labelSvc)
        {
            this.responseMaker = responseMaker;
            this.finder = finder;
            this.prefMgr = prefMgr;
            this.colorSvc = colorSvc;
            this.dataAuditSvc = dataAuditSvc;
            this.labelSvc = labelSvc;
        }

        [HttpGet]
        [PrefAccess(PrefName.APPT_CalendarEnableUse)]
        [Route("api/AppointmentScheduling")]
        public HttpResponseMessage Scheduling([FromUri] ApptSchedulingSearchArgs args)
        {
            // Validate runs before ModelState is checked. Either failure returns a bad request
            // that echoes the arguments back.
            if (!args.Validate() || !ModelState.IsValid)
            {
                return responseMaker.CreateBadRequestResponse(Request, args);
            }

            // Establish date range parameters
            var appointmentPreds = new List<Predicate>
            {
                new Predicate("GROUP_APPOINTMENT_ID", Operator.DoesNotExist),
                new Predicate("START_DATE", Operator.EqualOrGreater, args.StartDate.Value.Date),
                new Predicate("START_DATE", Operator.LessThan, args.EndDate.Value.AddDays(1))
            };
            // On a full load no UpdateDate is given, so deletedKeys stays empty and the response
            // carries no deletions.
            var deletedKeys = new List<int>();
            if (args.UpdateDate.HasValue)
            {
                appointmentPreds.Add(new Predicate("UPDATE_DATE", Operator.EqualOrGreater, args.UpdateDate));
                // Deleted keys are read from one minute before UpdateDate, while the update filter
                // uses UpdateDate exactly. The wider window catches deletions near the boundary.
                deletedKeys = dataAuditSvc.GetDeletedKeys(args.UpdateDate.Value.AddMinutes(-1), "APPOINTMENT").ToList();
            }
            // StartDate and EndDate are read with .Value in the predicates above, so a missing
            // value throws there.
            var appointments = finder.Search<AppointmentBLL>("START_DATE", true, appointmentPreds.ToArray());

            return responseMaker.CreateOkResponse(Request, new AppointmentSchedulingResultModel(appointments, deletedKeys, colorSvc, labelSvc));
        }

    }
}
