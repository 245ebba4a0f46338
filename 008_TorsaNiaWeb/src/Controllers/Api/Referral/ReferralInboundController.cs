/*
 * Serves inbound referral records through the shared entity controller base. It attaches a
 * separate preference requirement to each of Get, Post, Put and Delete, and adds a patient or
 * appointment access check. CheckEntityAccess picks an appointment-level check or a
 * restricted-patient check, depending on whether the referral carries an appointment id.
 * BeforeMapToEntity confirms that a referenced appointment exists and belongs to the same patient
 * before deferring to the base. Models are built from entities through the model's own
 * constructor.
 */
using System.Net.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.BLL.User;
using TorsaNia.Web.Models.Referral;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Referral
{
    public class ReferralInboundController : ApiEntityControllerBase<ReferralInboundBLL, ReferralInboundModel>
    {
        private readonly IAccessCheck accessCheck;
        private readonly DravivelUserBLL currentUser;

        public ReferralInboundController(IEntityFinder finder, IEntityFactory entityFactory,
            WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker,
            IAccessCheck accessCheck, [SelveMex.Common.Shared.DI.CurrentUser]DravivelUserBLL currentUser)
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.accessCheck = accessCheck;
            this.currentUser = currentUser;
        }
        
        /// <summary>
        /// These four overrides only attach distinct preference requirements and then call the base
        /// behaviour unchanged.
        /// </summary>
        [PrefAccess(PrefName.ReferralInboundAccess)]
        public override HttpResponseMessage Get(int id)
        {
            return base.Get(id);
        }

        [PrefAccess(PrefName.ReferralInboundCreate)]
        public override HttpResponseMessage Post(ReferralInboundModel model)
        {
            return base.Post(model);
        }

        [PrefAccess(PrefName.ReferralInboundEdit)]
        public override HttpResponseMessage Put(ReferralInboundModel model)
        {
            return base.Put(model);
        }

        [PrefAccess(PrefName.ReferralInboundDelete)]
        public override HttpResponseMessage Delete(int id)
        {
            return base.Delete(id);
        }

        protected override HttpResponseMessage CheckEntityAccess(ReferralInboundBLL entity)
        {
            // Both branches read PatientId.Value and DravivelUserId.Value, so both must have
            // values. When an appointment id is set, the appointment check alone decides access
            // and the restricted-patient check is skipped.
            if (entity.AppointmentId != null)
            {
                if (!accessCheck.Appointment(entity.PatientId.Value, entity.AppointmentId.Value, currentUser.DravivelUserId.Value, true))
                    return responseMaker.CreateForbiddenResponse<AppointmentBLL>(Request, entity.AppointmentId.Value);
            }
            else if (!accessCheck.RestrictedCheck(entity.PatientId.Value, currentUser.DravivelUserId.Value))
                return responseMaker.CreateForbiddenResponse<PatientBLL>(Request, entity.PatientId.Value);

            return null;
        }

        protected override HttpResponseMessage BeforeMapToEntity(ReferralInboundModel model, ReferralInboundBLL entity)
        {
            // Example: a model with PatientId 5 whose appointment has PatientId 7 is rejected as a
            // bad request. Without an appointment id, no lookup happens and the base runs
            // directly.
            if (model.AppointmentId != null)
            {
                var appt = finder.SafeLoad<PatientApptBLL>(model.AppointmentId.Value);
                if (appt == null)
                    return responseMaker.CreateNotFoundResponse<PatientApptBLL>(Request, model.AppointmentId.Value);
                if (model.PatientId != appt.PatientId)
                    return responseMaker.CreateBadRequestResponse(Request, "The Referral PatientId doesn't match the Appointment PatientId");
            }

            return base.BeforeMapToEntity(model, entity);
        }

        protected override ReferralInboundModel NewModel(ReferralInboundBLL entity)
        {
            return new ReferralInboundModel(entity);
        }
    }
}
