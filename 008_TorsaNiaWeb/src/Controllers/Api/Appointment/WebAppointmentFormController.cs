/*
 * Manages the web appointment forms of one reason for appointment: a list by reason id, plus
 * create, update and delete, each requiring the Appointment_WebForms_Manage preference. Create and
 * update run the model's Validate before touching any entity. They then map the model onto a new
 * or loaded entity and leave persistence and the response to WebApiSaveHelper. Unlike the
 * division-info list, this list adds no padding rows.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Lookup;
using TorsaNia.Web.Models.Appointment;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Microsoft.Extensions.Logging;
using TorsaNia.Web.Util;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    public class WebAppointmentFormController : ApiController
    {
        private readonly WebApiSaveHelper webApiSaveHelper;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder finder;
        private readonly IEntityFactory entityFactory;

        public WebAppointmentFormController(WebApiSaveHelper webApiSaveHelper,
                                            IHTTPResponseMaker responseMaker,
                                            IEntityFinder finder,
                                            IEntityFactory entityFactory)
        {
            this.webApiSaveHelper = webApiSaveHelper;
            this.responseMaker = responseMaker;
            this.finder = finder;
            this.entityFactory = entityFactory;
        }

        [HttpGet]
        [PrefAccess(PrefName.Appointment_WebForms_Manage)]
        [Route("api/WebAppointmentForm/list/{reasonForApptId:int}")]
        public HttpResponseMessage GetForReasonForAppt(int reasonForApptId)
        {
            // The route accepts only an integer id, and the loaded reason supplies the forms, one
            // model per form.
            var rfa = finder.SafeLoad<ReasonForAppointmentBLL>(reasonForApptId);
            // Select is deferred, so each form becomes a model only when the sequence is
            // enumerated.
            var res = rfa.AllWebAppointmentForms.Select(x => new WebAppointmentFormModel(x));
            return responseMaker.CreateOkResponse(Request, res);
        }

        [HttpPost]
        [PrefAccess(PrefName.Appointment_WebForms_Manage)]
        [Route("api/WebAppointmentForm")]
        public HttpResponseMessage Save(WebAppointmentFormModel model)
        {
            if (!model.Validate())
            {
                // Returns the model with its validation errors and saves nothing.
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            // A fresh entity is created here, while Update maps onto the one loaded by id.
            var form = entityFactory.Create<WebAppointmentFormBLL>();
            model.MapToEntity(form);
            // The lambda builds the response model from the entity only when the save helper calls
            // it.
            return webApiSaveHelper.Save(form, Request, () => new WebAppointmentFormModel(form));
        }

        [HttpPut]
        [PrefAccess(PrefName.Appointment_WebForms_Manage)]
        [Route("api/WebAppointmentForm")]
        public HttpResponseMessage Update(WebAppointmentFormModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            // Requires WebAppointmentFormId to be set; .Value throws when it is null.
            var form = finder.SafeLoad<WebAppointmentFormBLL>(model.WebAppointmentFormId!.Value);
            model.MapToEntity(form);
            return webApiSaveHelper.Save(form, Request, () => new WebAppointmentFormModel(form));
        }

        [HttpDelete]
        [PrefAccess(PrefName.Appointment_WebForms_Manage)]
        [Route("api/WebAppointmentForm/{formId:int}")]
        public HttpResponseMessage Delete(int formId)
        {
            // Loads by the route id and lets the helper delete the entity and shape the response.
            var form = finder.SafeLoad<WebAppointmentFormBLL>(formId);
            return webApiSaveHelper.Delete(form, Request);
        }
    }
}
