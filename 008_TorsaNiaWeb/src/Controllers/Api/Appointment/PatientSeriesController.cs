/*
 * Manages the patients enrolled in a group appointment series: listing them, adding a patient,
 * editing a patient series note, and removing a patient series. Each action first loads the
 * entities it needs through finder.SafeLoad and answers with a not-found response when the load
 * yields null, before any change is made. Changes are persisted by webApiSaveHelper, which takes a
 * lambda that builds the response model only when invoked.
 */
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Models.Appointment;
using TorsaNia.Web.Util;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using EvmeTra.WebAPI.Common.Models;
using PatientSeriesBLL = SelveMex.Common.BLL.Appointment.PatientSeriesBLL;
using GroupAppointment = SelveMex.Common.BLL.Appointment.GroupAppointmentSeriesBLL;
using SelveMex.Common.BLL;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    [RoutePrefix("api/PatientSeries")]
    public class PatientSeriesController : ApiController
    {
        private readonly WebApiSaveHelper webApiSaveHelper;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder finder;
        private readonly IEntityFactory entityFactory;

        public PatientSeriesController(WebApiSaveHelper webApiSaveHelper, IHTTPResponseMaker responseMaker, IEntityFinder finder, IEntityFactory entityFactory)
        {
            this.webApiSaveHelper = webApiSaveHelper;
            this.responseMaker = responseMaker;
            this.finder = finder;
            this.entityFactory = entityFactory;
        }

        [HttpGet]
        [PrefAccess(PrefName.VIEW_GROUP_APPT_SERIES)]
        [Route("list/{groupApptSeriesId:int}")]
        public HttpResponseMessage GetList(int groupApptSeriesId)
        {
            var groupApptSeries = finder.SafeLoad<GroupAppointment>(groupApptSeriesId);
            if (groupApptSeries == null)
                return responseMaker.CreateNotFoundResponse(Request, "No Group Appt Series found with id: " + groupApptSeriesId);

            // Every patient series of the group series is mapped to a model, so an empty series
            // yields an empty list rather than a not-found response.
            var list = groupApptSeries.AllPatientSeries.Select(x => new PatientSeriesModel(x)).ToList();
            return responseMaker.CreateOkResponse(Request, list);
        }

        [HttpPost]
        [PrefAccess(PrefName.EDIT_GROUP_APPT_SERIES_MED_RECORD_NUM)]
        [Route("{groupApptSeriesId:int}/{patientId:int}")]
        public HttpResponseMessage Post(int groupApptSeriesId, int patientId)
        {
            var groupApptSeries = finder.SafeLoad<GroupAppointment>(groupApptSeriesId);
            if (groupApptSeries == null)
                return responseMaker.CreateNotFoundResponse(Request, string.Format("No Group Appt Series found with id: {0}.", groupApptSeriesId));

            // A patient may appear only once per group series; a second post for the same patient
            // id gets a bad request and nothing is saved.
            if (groupApptSeries.AllPatientSeries.Any(a => a.PatientId == patientId))
                return responseMaker.CreateBadRequestResponse(Request, string.Format("Patient with Id: {0} is already added.", patientId));

            var patientSeries = entityFactory.Create<PatientSeriesBLL>();
            patientSeries.PatientId = patientId;
            // The new patient series is attached to the parent's collection and the parent is
            // saved, so the child is persisted through the group series rather than on its own.
            groupApptSeries.AllPatientSeries.Add(patientSeries);
            // The response model is built from patientSeries inside the lambda, so it reflects the
            // entity as it stands when the helper calls it after saving.
            return webApiSaveHelper.Save(groupApptSeries, Request, () => new PatientSeriesModel(patientSeries));
        }

        [HttpPut]
        [PrefAccess(PrefName.EDIT_GROUP_APPT_SERIES_MED_RECORD_NUM)]
        [Route("")]
        public HttpResponseMessage Put(PatientSeriesModel model)
        {
            // Validation runs first because the next step reads PatientSeriesId.Value, which
            // throws if the id is null.
            if (!model.Validate())
                return responseMaker.CreateBadRequestResponse(Request, model);

            var patSeries = finder.SafeLoad<PatientSeriesBLL>(model.PatientSeriesId.Value);
            if (patSeries == null)
                return responseMaker.CreateNotFoundResponse(Request, string.Format("No Patient Series found with id: {0}.", model.PatientSeriesId));

            // Only the note is copied from the model; all other fields of the stored patient
            // series are left as they are.
            patSeries.Note = model.Note;
            return webApiSaveHelper.Save(patSeries, Request, () => new PatientSeriesModel(patSeries));
        }

        [HttpDelete]
        [PrefAccess(PrefName.EDIT_GROUP_APPT_SERIES_MED_RECORD_NUM)]
        [Route("{groupApptSeriesId:int}/{patSeriesId:int}")]
        public HttpResponseMessage Delete(int groupApptSeriesId, int patSeriesId)
        {
            // The group series is checked first, so a missing series gives its own not-found
            // message before the patient series id is looked up.
            var groupApptSeries = finder.SafeLoad<GroupAppointment>(groupApptSeriesId);
            if (groupApptSeries == null)
                return responseMaker.CreateNotFoundResponse(Request, string.Format("No Group Appt Series found with id: {0}.", groupApptSeriesId));

            var patSeries = finder.SafeLoad<PatientSeriesBLL>(patSeriesId);
            if (patSeries == null)
                return responseMaker.CreateNotFoundResponse(Request, string.Format("No Patient Series found with id: {0}.", patSeriesId));

            // The patient series is deleted on its own, with no save of the parent group series.
            return webApiSaveHelper.Delete(patSeries, Request);
        }
    }
}
