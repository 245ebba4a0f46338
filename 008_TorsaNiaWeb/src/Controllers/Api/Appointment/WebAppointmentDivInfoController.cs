/*
 * Lists, creates, updates and deletes per-division web appointment settings tied to a reason for
 * appointment, all behind the Appointment_WebForms_Manage preference. The list call pads the
 * stored rows with unsaved blanks, so each active division without a stored row still appears.
 * Saves and deletes go through WebApiSaveHelper. GetModelFromBLL turns each entity into a model
 * with division and appointment type names filled in.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Organization;
using TorsaNia.Web.Models.Appointment;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Microsoft.Extensions.Logging;
using TorsaNia.Web.Util;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    public class WebAppointmentDivInfoController : ApiController
    {
        private readonly WebApiSaveHelper webApiSaveHelper;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder finder;
        private readonly IEntityFactory entityFactory;

        public WebAppointmentDivInfoController(WebApiSaveHelper webApiSaveHelper,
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
        [Route("api/WebAppointmentDivInfo/list/{reasonForApptId:int?}")]
        public HttpResponseMessage GetForReasonForAppt([FromUri]int? reasonForApptId = null)
        {
            // With no id, or when SafeLoad yields null, the list starts empty and is built only
            // from padding rows.
            var res = reasonForApptId != null
                        ? finder.SafeLoad<ReasonForAppointmentBLL>(reasonForApptId.Value)?.AllWebAppointmentDivisionInformation.ToList()
                        : null;
            res ??= new List<WebAppointmentDivInfoBLL>();

            //add any needed rows
            foreach (var div in finder.LoadAll<DivisionBLL>().Where(x => x.Active == true))
            {
                if (res.Find(d => d.DivisionId == div.DivisionId) == null)
                {
                    // Padding rows are not saved here; ReasonForAppointmentId copies the route
                    // value, which is null when no id was given.
                    res.Add(new WebAppointmentDivInfoBLL
                    {
                        DivisionId = div.DivisionId,
                        ReasonForAppointmentId = reasonForApptId
                    });
                }
            }

            return responseMaker.CreateOkResponse(Request, res
                .Select(GetModelFromBLL).ToList());
        }

        [HttpPost]
        [PrefAccess(PrefName.Appointment_WebForms_Manage)]
        [Route("api/WebAppointmentDivInfo")]
        public HttpResponseMessage Save(WebAppointmentDivInfoModel model)
        {
            // A failed Validate returns the model with its errors, and no entity is created.
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            var divInfo = entityFactory.Create<WebAppointmentDivInfoBLL>();
            model.MapToEntity(divInfo);
            // The response model is passed as a lambda, so it is built only if and when the save
            // helper invokes it.
            return webApiSaveHelper.Save(divInfo, Request, () => GetModelFromBLL(divInfo));
        }

        [HttpPut]
        [PrefAccess(PrefName.Appointment_WebForms_Manage)]
        [Route("api/WebAppointmentDivInfo")]
        public HttpResponseMessage Update(WebAppointmentDivInfoModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            // Requires WebAppointmentDivInfoId to be set; .Value throws when it is null.
            var divInfo = finder.SafeLoad<WebAppointmentDivInfoBLL>(model.WebAppointmentDivInfoId!.Value);
            model.MapToEntity(divInfo);
            return webApiSaveHelper.Save(divInfo, Request, () => GetModelFromBLL(divInfo));
        }

        [HttpDelete]
        [PrefAccess(PrefName.Appointment_WebForms_Manage)]
        [Route("api/WebAppointmentDivInfo/{divInfoId:int}")]
        public HttpResponseMessage Delete(int divInfoId)
        {
            // Loads by the route id and leaves deletion and the response to the helper.
            var divInfo = finder.SafeLoad<WebAppointmentDivInfoBLL>(divInfoId);
            return webApiSaveHelper.Delete(divInfo, Request);
        }

        /// <summary>
        /// Adds display names by loading the division and the appointment type, each only when its
        /// id is set. An entity with neither keeps the names as the model constructor set them.
        /// Each call costs at most two loads, so the list route does up to two per row.
        /// </summary>
        private WebAppointmentDivInfoModel GetModelFromBLL(WebAppointmentDivInfoBLL entity)
        {
            var model = new WebAppointmentDivInfoModel(entity);
            if (entity.DivisionId.HasValue)
            {
                model.DivisionName = this.finder.SafeLoad<DivisionBLL>(model.DivisionId!.Value).Name;
            }
            if (entity.AppointmentTypeId.HasValue)
            {
                model.ApptTypeName = this.finder.SafeLoad<AppointmentTypeBLL>(model.AppointmentTypeId!.Value).Name;
            }
            return model;
        }
    }
}
